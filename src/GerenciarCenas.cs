/*
 * Updates the menu each frame. The era title follows whichever era panel is active, and
 * TelasLogin[3] shows only while TelasLogin 0 to 2 are all hidden. Buttons call DesbloqueioEras to
 * lift era locks based on progress, and call AreaSelecaoCorrida and then VerificaSelecaoEra to
 * reopen the race panels of the chosen era.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class GerenciarCenas : MonoBehaviour
{
    public List<GameObject> PaineisEras;
    public Text Text_Temporadas;
    public AlterarCarroMaquina carroliberado;

    [Header("Verifica e ativa ou desativa a tela login, cadastro e placar e desativa ou ativa painel principal")]
    public List<GameObject> TelasLogin;

    [Header("Recebe o Bloqueio das Eras")]
    public List<GameObject> BloqueioEras;

    [Header("Depois da Corrida Voltar para seleção de cenas")]
    public List<GameObject> PainelCorridaSelecao;

    //número de cada corrida para se manter durante a jogabilidade
    public int NumeroEraSelecao;

    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        VerificarEras();
        AtivarDesativarLogin();
    }

    public void VerificarEras()
    {
        // The checks run in order, so if several era panels are active, the later one's title
        // wins.
        if (PaineisEras[0].activeSelf)
        {
            Text_Temporadas.text = "Primeira Era";
        }
        if (PaineisEras[1].activeSelf)
        {
            Text_Temporadas.text = "Segunda Era";
        }
        if (PaineisEras[2].activeSelf)
        {
            Text_Temporadas.text = "Terceira Era";
        }
        if (!PaineisEras[0].activeSelf && !PaineisEras[1].activeSelf && !PaineisEras[2].activeSelf)
        {
            Text_Temporadas.text = "Escolha a Era";
        }
    }

    public void AtivarDesativarLogin()
    {
        if (TelasLogin[0].activeSelf || TelasLogin[1].activeSelf || TelasLogin[2].activeSelf)
        {
            TelasLogin[3].SetActive(false);
        }
        else
        {
            TelasLogin[3].SetActive(true);
        }
    }

    public void DesbloqueioEras()
    {
        // Uses the larger of the live unlock count and the saved one. For example, live 6 and
        // saved 10 gives 10, which lifts both locks. Locks are only removed here and never put
        // back.
        int NumeroResult = carroliberado.NumeroDesbloqueioToral;
        if (PlayerPrefs.HasKey("DesbloqueioCorridaSave"))
        {
            int salvo = PlayerPrefs.GetInt("DesbloqueioCorridaSave");

            if (NumeroResult < salvo)
            { NumeroResult = salvo; }
        }

        if (NumeroResult >= 5)
        {
            BloqueioEras[0].SetActive(false);
        }

        if (NumeroResult >= 9)
        {
            BloqueioEras[1].SetActive(false);
        }
    }

    public void AreaSelecaoCorrida(int numeroSelecao)
    {
        NumeroEraSelecao = numeroSelecao;
    }

    public void VerificaSelecaoEra()
    {
        // Panel 0 opens for each of eras 1 to 3, together with that era's own panel. Other values
        // do nothing, and no panel is closed here.
        switch (NumeroEraSelecao)
        {
            default:

                break;

            case 1:
                PainelCorridaSelecao[0].SetActive(true);
                PainelCorridaSelecao[1].SetActive(true);
                break;

            case 2:
                PainelCorridaSelecao[0].SetActive(true);
                PainelCorridaSelecao[2].SetActive(true);
                break;

            case 3:
                PainelCorridaSelecao[0].SetActive(true);
                PainelCorridaSelecao[3].SetActive(true);
                break;
        }
    }
}
