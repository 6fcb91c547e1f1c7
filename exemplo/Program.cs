using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The start: plays the engine's part for the opening scene. It builds the objects that scene holds,
/// wires them as the scene does, enters as a guest, shows the leaderboard and prints what the
/// screens show.
///   dotnet run --project exemplo -- SERVER_ADDRESS NICKNAME SCHOOL
/// </summary>
public static class Program
{
    public static void Main(string[] args)
    {
        if (args.Length > 0) ServidorJogo.Endereco = args[0].EndsWith("/") ? args[0] : args[0] + "/";

        // GameController, coin and point counters.
        var controle = new GameObject("GameController") { tag = "GameController" };
        controle.AddComponent<GerenciadorDoJogo>();
        controle.AddComponent<Banco>();
        var moedas = Texto("UI_MoedaTotal");
        moedas.gameObject.AddComponent<UI_MoedaTotal>();
        var pontos = Texto("UI_Pontos_Total");
        pontos.gameObject.AddComponent<UI_Pontos_Total>();

        // The sign-in screen and the player's name; the scene holds them wired before they wake.
        var tela = new GameObject("TelaEntrar") { tag = "TelaLogin" };
        tela.SetActive(false);
        var logar = tela.AddComponent<Logar>();
        logar.Apelido = Campo("Apelido", args.Length > 1 ? args[1] : "");
        logar.Escola = Campo("Escola", args.Length > 2 ? args[2] : "");
        logar.Email = Campo("Email", "");
        logar.Senha = Campo("Senha", "");
        logar.ErrorMessage = Texto("ErrorMessage");
        logar.ErrorMessage2 = Texto("ErrorMessage2");
        logar.BTLogar = new GameObject("BTLogar");
        logar.BTPlacar = new GameObject("BTPlacar");
        logar.FechaTela = new GameObject("FechaTela");
        logar.TelaEntrar = tela;
        logar.TelaPlacar = new GameObject("TelaPlacar");
        logar.TextoTrocar = Texto("TextoTrocar");
        var nomeObjeto = new GameObject("NomeJogador");
        nomeObjeto.SetActive(false);
        var nome = nomeObjeto.AddComponent<NomeJogador>();
        nome.Prefixo = "Jogador: ";
        nome.Texto = Texto("Nome");
        tela.SetActive(true);
        nomeObjeto.SetActive(true);

        // The leaderboard: a row of four texts and the list it fills.
        var score = logar.TelaPlacar.AddComponent<Score>();
        score.Linha = new GameObject("Linha");
        for (int i = 0; i < 4; i++) Texto("Campo" + i).transform.parent = score.Linha.transform;
        score.parenteLinha = new GameObject("Linhas").transform;
        Host.Frame();
        Console.WriteLine(nome.Texto.text);
        Console.WriteLine("Moedas: " + moedas.text + "  Pontos: " + pontos.text);

        logar.VisitanteClick();
        Host.Settle();
        Console.WriteLine(nome.Texto.text + (logar.ErrorMessage.text == "" ? "" : "  (" + logar.ErrorMessage.text + ")"));

        score.MostrarPlacar();
        Host.Settle();
        Host.Frame();
        Console.WriteLine("Placar:");
        for (int i = 0; i < score.parenteLinha.childCount; i++)
        {
            Text[] campos = score.parenteLinha.GetChild(i).gameObject.GetComponentsInChildren<Text>();
            Console.WriteLine("  " + string.Join(" | ", Array.ConvertAll(campos, c => c.text)));
        }
    }

    static Text Texto(string nome) => new GameObject(nome).AddComponent<Text>();

    static InputField Campo(string nome, string texto)
    {
        var campo = new GameObject(nome).AddComponent<InputField>();
        campo.text = texto;
        return campo;
    }
}
