/*
 * Drives car selection, the race camera and the pause state from the scene's UI objects. Each
 * frame Update runs VerificaSelecionado, SeguirCarro, VerificarResultadoCorrida and
 * VerificaEstadoMotor in that order. The lists are parallel and indexed by car slot. A slot counts
 * as chosen when its Ok button is active and its choose button is not. VerificaSelecionado turns
 * that button state into active painting, race and profile objects, the camera index and a saved
 * PlayerPrefs entry, while UI buttons change the button state through AtivarButtonUsado.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class GerenciadorCarros : MonoBehaviour
{
    /*Quando clicar no botão escolher carro desativa os botões carro pegados e escolher carro*/
    [Header("Quando Ativado desativa Bt_Escolher_Carro")]
    public List<GameObject> Bt_Escolher_Carro;

    [Header("Quando desativado Bt_Escolher_Carro Ativado Ok")]
    public List<GameObject> Bt_Carro_Ok;

    /*lista dos carros para exibir na tela */
    [Header("Lista nome carros deletar")]
    public List<string> NomeCarroDeletar;
    public List<string> ListaNomeDosCarros;

    /*Mostro o nome do carro na tela  */
    public Text MostrarNomeDoCarro;

    [Header("Lista dos Carros do Setor da Pintura")]
    public List<GameObject> CarroPinturaAtivo;

    [Header("Lista dos Paineis da Pintura dos Carros")]
    public List<GameObject> Painel_Pintura_Ativo;

    public GameObject InfomacaoPintura;

    [Header("Lista dos Carros do Jogador que estará ativa")]
    public List<GameObject> CarroJogadorCorrida;
    public GameObject CarroCorridaAtivo;

    [Header("Mostra o Carro do jogador que estara ativa na corrida")]
    public List<GameObject> CarroPerfil_Selecao;

    /*faz com que o carro selecionado fique no meio da corrida*/
    [Space(20)]
    public GameObject Camera;
    public int carroCamera;

    public GameObject PistaCorrida;
    public GameObject Semaforo;

    [Header("Pega o Mapa referente a época e faz a verificação")]
    public List<GameObject> Mapas;

    [Header("Pega os paineis Vitória e Derrota Para o jogo")]
    public List<GameObject> PainelResultadoCorrida;
    public GameObject PainelPausar;

    //controla a escolha do carro
    int CarroEscolhido;

    //se o carro da corrida foi selecionado
    public bool CarroSelecionado = false;

    [Header("Lista jogador Carro parado chama Painel Perdeu")]
    public List<Carro_Jogador> carros;
    public GameObject Painel_corrida;

// Start is called before the first frame update
void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        VerificaSelecionado();
        SeguirCarro();
        VerificarResultadoCorrida();
        VerificaEstadoMotor();
    }

    /// <summary>
    /// Clears every ParouMotor flag while Painel_corrida is hidden. Because it runs after
    /// VerificaSelecionado in Update, a flag set there is cleared in the same frame unless that
    /// panel is active.
    /// </summary>
    public void VerificaEstadoMotor()
    {
        if (!Painel_corrida.activeSelf)
        {
            for (int i = 0; i < carros.Count; i++)
            {
                if (carros[i].ParouMotor)
                {
                    carros[i].ParouMotor = false;
                }
            }
        }
    }

    /// <summary>
    /// Freezes time when either result panel (index 0 or 1) or the pause panel is active and sets
    /// it back to 1 otherwise, reapplied every frame.
    /// </summary>
    public void VerificarResultadoCorrida()
    {
        if (PainelResultadoCorrida[0].activeSelf || PainelResultadoCorrida[1].activeSelf || PainelPausar.activeSelf)
        {
            Time.timeScale = 0;
        }

        if (!PainelResultadoCorrida[0].activeSelf && !PainelResultadoCorrida[1].activeSelf && !PainelPausar.activeSelf)
        {
            Time.timeScale = 1;
        }
    }

    /// <summary>
    /// CarroEscolhido is only stored and read back here, and it starts at 0.
    /// </summary>
    public void EscolhaCarro(int numCar)
    {
        CarroEscolhido = numCar;
    }

    public int InformaCarro()
    {
        return CarroEscolhido;
    }

    /// <summary>
    /// Refreshes the selection first, then shows the Ok button only for slot ButtonAtivo and the
    /// choose button for every other slot. The next VerificaSelecionado pass turns this into active
    /// cars. Bt_Carro_Ok must be at least as long as Bt_Escolher_Carro.
    /// </summary>
    public void AtivarButtonUsado(int ButtonAtivo)
    {
        VerificaSelecionado();
        for (int i = 0; i < Bt_Escolher_Carro.Count; i++)
        {
            if (i == ButtonAtivo)
            {
                Bt_Escolher_Carro[i].SetActive(false);
                Bt_Carro_Ok[i].SetActive(true);
            }
            else
            {
                Bt_Escolher_Carro[i].SetActive(true);
                Bt_Carro_Ok[i].SetActive(false);
            }
        }
    }

    public void VerificaSelecionado()
    {
        int NumeroSave = -5;
        // NaoSelecionado drops by one for each unselected slot, so the saved-selection branch
        // below fires only after more than twelve unselected slots have been counted. With
        // thirteen unselected slots it first fires at i = 12.
        int NaoSelecionado = 12;

        for (int i = 0; i < Bt_Carro_Ok.Count; i++)
        {
            if (Bt_Carro_Ok[i].activeSelf && !Bt_Escolher_Carro[i].activeSelf)
            {
                MostrarNomeDoCarro.text = NomeCarroDeletar[i];
                CarroPinturaAtivo[i].SetActive(true);
                Painel_Pintura_Ativo[i].SetActive(true);

                CarroJogadorCorrida[i].SetActive(true);
                carroCamera = i;
                CarroCorridaAtivo = CarroJogadorCorrida[i];

                CarroPerfil_Selecao[i].SetActive(true);
                // The chosen index is kept in PlayerPrefs so the branch below can restore it
                // later.
                PlayerPrefs.SetInt("CarroSelecionado", i);
            }
            else
            {
                CarroPinturaAtivo[i].SetActive(false);
                Painel_Pintura_Ativo[i].SetActive(false);

                CarroJogadorCorrida[i].SetActive(false);

                CarroPerfil_Selecao[i].SetActive(false);

                NaoSelecionado -= 1;
            }

            //chama o save do carro para aparecer na tela
            if (PlayerPrefs.HasKey("CarroSelecionado"))
            {
                NumeroSave = PlayerPrefs.GetInt("CarroSelecionado");
                // NumeroSave > -1 keeps a negative stored value from being used as a list index.
                if (NumeroSave > -1 && NaoSelecionado < 0)
                {
                    Bt_Carro_Ok[NumeroSave].SetActive(true);
                    Bt_Escolher_Carro[NumeroSave].SetActive(false);

                    if (Bt_Carro_Ok[NumeroSave].activeSelf && !Bt_Escolher_Carro[NumeroSave].activeSelf)
                    {
                        MostrarNomeDoCarro.text = NomeCarroDeletar[NumeroSave];
                        CarroPinturaAtivo[NumeroSave].SetActive(true);
                        Painel_Pintura_Ativo[NumeroSave].SetActive(true);

                        CarroJogadorCorrida[NumeroSave].SetActive(true);
                        carroCamera = NumeroSave;
                        CarroCorridaAtivo = CarroJogadorCorrida[NumeroSave];

                        carros[NumeroSave].ParouMotor = true;

                        CarroPerfil_Selecao[NumeroSave].SetActive(true);
                    }
                }
            }
        }

        // Nothing in this class sets CarroSelecionado back to false once any painting car has been
        // active.
        for (int i = 0; i < CarroPinturaAtivo.Count; i++)
        {
            if (CarroPinturaAtivo[i].activeSelf)
            {
                InfomacaoPintura.SetActive(false);
                CarroSelecionado = true;
            }
        }
    }

    public void SeguirCarro()
    {
        if (PistaCorrida.activeSelf)
        {
            // The camera follows only the x of the car at carroCamera, 4.5 units ahead. It keeps
            // this manager's own y and sits at z -100.
            Camera.transform.position = new Vector3(CarroJogadorCorrida[carroCamera].transform.position.x + 4.5f, transform.position.y, -100);
        }
    }
}
