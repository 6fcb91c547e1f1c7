using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Holds the game-on flag and the era choice, and passes coins and points to the Banco on the same
/// GameObject.
/// </summary>
public class GerenciadorDoJogo : MonoBehaviour
{
    private Banco meuBanco;

    //inicia e finaliza o jogo
    public bool jogoOn = false;

    // Start is called before the first frame update
    void Start()
    {
        //pega o componente Banco para poder chamar os métodos dele
        meuBanco = GetComponent<Banco>();
    }

    // Update is called once per frame
    void Update()
    {
    }

    public bool EstadoDoJogo()
    {
        return jogoOn;
    }

    public void PausarJogo()
    {
        jogoOn = false;
        // A time scale of 0 stops scaled time and physics until VoltarJogo sets it back to 1.
        Time.timeScale = 0;
    }

    public void VoltarJogo()
    {
        jogoOn = true;
        Time.timeScale = 1f;
    }

    /// <summary>
    /// Stays 10 until EscolhaEpocaFabrica is called.
    /// </summary>
    public int EpocaFabrica = 10;

    public void EscolhaEpocaFabrica(int NumeroEpoca)
    {
        EpocaFabrica = NumeroEpoca;
    }

    public void GuardNumeroEpFabrica()
    {
        // GerenciarFabrica reads the era in the factory scene, build index 1.
        PlayerPrefs.SetInt("EpocaFabrica", EpocaFabrica);
        SceneManager.LoadScene(1);
    }

    //gerencial se ganhar ou perdeu o jogo guarda e aumenta o valor do banco do jogador
    public void RecebeMoedaganhou(int numero_moedas)
    {
        // meuBanco is fetched in Start, so this needs a Banco on this GameObject and must not run
        // before Start.
        meuBanco.GuardarBanco(numero_moedas);
    }

    //mostra os pontos o jogador pegou no final do jogo

    public void RecebePontosganhou(int numero_pontos)
    {
        meuBanco.GuardarBancoPonto(numero_pontos);
    }

    //público por que esta no botão voltar ao menu principal
    public void Sair()
    {
        Application.Quit();
    }
}
