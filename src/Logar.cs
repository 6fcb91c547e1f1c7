/*
 * Handles the sign-in screens. It validates input, calls ServidorJogo, shows progress or errors in
 * both message labels, and keeps its buttons in step with the player-change event while enabled.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Telas de entrada: conta com e-mail e senha ou visitante com apelido
/// e escola, pelo ServidorJogo.
/// </summary>
public class Logar : MonoBehaviour
{
    [Header("Visitante")]
    public InputField Apelido, Escola;
    [Header("Conta")]
    public InputField Email, Senha;

    [Header("Tela")]
    public Text ErrorMessage, ErrorMessage2;
    public GameObject BTLogar, BTPlacar, FechaTela;
    public GameObject TelaEntrar, TelaPlacar;
    public Text TextoTrocar;

    void Start()
    {
        FechaTela.SetActive(false);
        Mensagem("");
        AtualizarBotoes();
    }

    void OnEnable() { ServidorJogo.AoMudarJogador += AtualizarBotoes; }
    /// <summary>
    /// Unsubscribing stops the static event from calling this component once it is disabled.
    /// </summary>
    void OnDisable() { ServidorJogo.AoMudarJogador -= AtualizarBotoes; }

    void Mensagem(string texto)
    {
        ErrorMessage.text = texto;
        ErrorMessage2.text = texto;
    }

    void AtualizarBotoes()
    {
        // The login button hides once an account is signed in, and the scoreboard button stays
        // visible.
        BTLogar.SetActive(!ServidorJogo.TemConta);
        BTPlacar.SetActive(true);
        TextoTrocar.text = ServidorJogo.TemConta ? "Trocar jogador" : "Entrar";
    }

    public void LoginClick()
    {
        // The email is trimmed before the blank check but the password is not, so a password made
        // of spaces is accepted.
        if (Email.text.Trim() == "" || Senha.text == "")
        {
            Mensagem("Digite o e-mail e a senha.");
            return;
        }
        Mensagem("Entrando...");
        ServidorJogo.Instancia.Entrar(Email.text.Trim(), Senha.text, Terminar);
    }

    public void VisitanteClick()
    {
        Mensagem("Entrando...");
        ServidorJogo.Instancia.EntrarVisitante(Apelido.text.Trim(), Escola.text.Trim(), Terminar);
    }

    public void CriarContaClick()
    {
        Application.OpenURL(ServidorJogo.EnderecoSite("conta.html#criar"));
    }

    public void SairClick()
    {
        if (ServidorJogo.TemConta) ServidorJogo.Instancia.Sair();
        else { TelaPlacar.SetActive(false); TelaEntrar.SetActive(true); }
    }

    void Terminar(string erro)
    {
        // Unity reports a destroyed component as null, so a reply that arrives after the screen is
        // gone is ignored. A null erro means success.
        if (this == null) return;
        Mensagem(erro ?? "");
        if (erro != null) return;
        Senha.text = "";
        FechaTela.SetActive(true);
    }
}
