/*
 * Tests for the sign-in screen and the game records, run against the server fixture that the base
 * class provides. Each test builds the sign-in screen and its name label, then drives account
 * sign-in, guest sign-in, sign-out and the leaderboard. It settles the host after each server
 * call, then checks on-screen texts, active panels, open sessions and the records the server
 * received. The registration test posts a race finish, a quiz answer and a card reveal, then
 * checks that the leaderboard picks up the points those events pay.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class EntradaTests : ComServidor
{
    Logar logar;
    NomeJogador nome;

    // The sign-in screen with its name label, as the opening scene holds them.
    void TelaDeEntrada()
    {
        logar = Ligar(Desligado<Logar>());
        logar.gameObject.SetActive(true);
        nome = Desligado<NomeJogador>();
        nome.Texto = Com<Text>("Nome");
        nome.gameObject.SetActive(true);
        // One frame lets the newly activated components start up before the first click.
        Host.Frame();
    }

    /// <summary>
    /// Fills the account form and clicks sign-in, then settles so the server reply has been applied
    /// before any assertion. The default password is the one that succeeds: the first test's third
    /// attempt signs in as Ana.
    /// </summary>
    void EntrarComConta(string senha = "carro1908")
    {
        logar.Email.text = "ana@escola.br";
        logar.Senha.text = senha;
        logar.LoginClick();
        Host.Settle();
    }

    /// <summary>
    /// The default school is the one that appears beside Zé on the leaderboard in J05.
    /// </summary>
    void EntrarComoVisitante(string apelido, string escola = "Escola Norte")
    {
        logar.Apelido.text = apelido;
        logar.Escola.text = escola;
        logar.VisitanteClick();
        Host.Settle();
    }

    [Fact]
    public void J01_entrar_com_conta_senha_errada_e_campo_vazio()
    {
        TelaDeEntrada();
        // An empty password is caught with a prompt, and no current session is set.
        EntrarComConta("");
        Assert.Equal("Digite o e-mail e a senha.", logar.ErrorMessage.text);
        Assert.Null(ServidorJogo.Atual);

        // A wrong password shows the same message in both error labels and leaves the close
        // control off.
        EntrarComConta("errada");
        Assert.Equal("E-mail ou senha incorretos.", logar.ErrorMessage.text);
        Assert.Equal("E-mail ou senha incorretos.", logar.ErrorMessage2.text);
        Assert.False(logar.FechaTela.activeSelf);

        // After a success the password and error are cleared, the sign-in button hides, the switch
        // text changes and the close control turns on.
        EntrarComConta();
        Assert.Equal("Ana", nome.Texto.text);
        Assert.False(logar.BTLogar.activeSelf);
        Assert.Equal("Trocar jogador", logar.TextoTrocar.text);
        Assert.Equal("", logar.Senha.text);
        Assert.Equal("", logar.ErrorMessage.text);
        Assert.True(logar.FechaTela.activeSelf);
    }

    [Fact]
    public void J02_entrar_como_visitante_e_apelido_vazio()
    {
        TelaDeEntrada();
        // An empty nickname is refused and the label keeps its default 'Visitante'.
        EntrarComoVisitante("");
        Assert.Equal("Digite o apelido.", logar.ErrorMessage.text);
        Assert.Equal("Visitante", nome.Texto.text);

        // The nickname is trimmed. Unlike an account, a guest still sees the sign-in button
        // labelled 'Entrar'.
        EntrarComoVisitante(" Zé ");
        Assert.Equal("Zé", nome.Texto.text);
        Assert.Equal("Entrar", logar.TextoTrocar.text);
        Assert.True(logar.BTLogar.activeSelf);
    }

    [Fact]
    public void J03_criar_conta_abre_a_pagina_do_servidor()
    {
        TelaDeEntrada();
        logar.CriarContaClick();
        // The link is the server base address followed by the account page and its fragment.
        Assert.Equal(ServidorJogo.Endereco + "conta.html#criar", Host.OpenedUrl);
    }

    [Fact]
    public void J04_sair_e_trocar_jogador()
    {
        TelaDeEntrada();
        EntrarComConta();
        // The token is read before sign-out so the test can still check that session afterwards.
        string token = ServidorJogo.Atual.token;
        Assert.True(servidor.SessaoAberta(token));

        // Signing out closes that session on the server and puts the screen back to its guest
        // defaults.
        logar.SairClick();
        Host.Settle();
        Assert.False(servidor.SessaoAberta(token));
        Assert.Equal("Visitante", nome.Texto.text);
        Assert.True(logar.BTLogar.activeSelf);
        Assert.Equal("Entrar", logar.TextoTrocar.text);

        // A guest signing out with the entry screen hidden closes the leaderboard, reopens the
        // entry screen and keeps the nickname.
        EntrarComoVisitante("Zé");
        logar.TelaEntrar.SetActive(false);
        logar.SairClick();
        Assert.False(logar.TelaPlacar.activeSelf);
        Assert.True(logar.TelaEntrar.activeSelf);
        Assert.Equal("Zé", nome.Texto.text);

        // The object is created with the TelaLogin tag first, so it exists when Desligar is
        // expected to switch it off.
        var tela = new GameObject("TelaLogin") { tag = "TelaLogin" };
        Com<FecharTela>().Desligar();
        Assert.False(tela.activeSelf);
    }

    [Fact]
    public void J05_placar_por_pontos_e_servidor_fora()
    {
        TelaDeEntrada();
        EntrarComoVisitante("Zé");
        // Points are saved before each registration so each player sends their own total: 40 for
        // Zé, then 90 for Ana.
        PlayerPrefs.SetInt("meusPontos", 40);
        ServidorJogo.RegistrarTecnologia();
        EntrarComConta();
        PlayerPrefs.SetInt("meusPontos", 90);
        ServidorJogo.RegistrarTecnologia();
        Host.Settle();

        var placar = Placar();
        // Showing the board twice must still produce only the two rows below, with no duplicates.
        placar.MostrarPlacar();
        placar.MostrarPlacar();
        Host.Settle();
        Host.Frame();
        // Rows are ranked by points, 90 before 40. A guest's name carries the '(visitante)'
        // suffix.
        Assert.Equal(new[]
        {
            new[] { "1", "Ana", "Escola Centro", "90" },
            new[] { "2", "Zé (visitante)", "Escola Norte", "40" },
        }, Linhas(placar));

        // With the server gone, the board falls back to one row whose second column holds the
        // connection error.
        servidor.Dispose();
        placar.MostrarPlacar();
        Host.Settle();
        Host.Frame();
        var linhas = Linhas(placar);
        Assert.Single(linhas);
        Assert.StartsWith("Não foi possível falar com o servidor", linhas[0][1]);
    }
}

public class RegistroTests : ComServidor
{
    [Fact]
    public void J06_corrida_resposta_e_cartas_registradas_com_os_pontos()
    {
        var banco = ControleDoJogo().GetComponent<Banco>();
        ServidorJogo.Instancia.EntrarVisitante("Zé", "Escola Norte", erro => Assert.Null(erro));
        Host.Settle();
        // These 30 banked points are what the race record reports as pontos.
        banco.GuardarBancoPonto(30);

        // The player's car crosses the finish line.
        var chegada = Ligar(Desligado<Chegada>());
        chegada.gameObject.AddComponent<PolygonCollider2D>();
        chegada.GJ = GameObject.FindGameObjectWithTag("GameController").GetComponent<GerenciadorDoJogo>();
        chegada.GC = Desligado<GerenciadorCarros>();
        // This value is what the race record reports as carro.
        chegada.GC.carroCamera = 3;
        chegada.TempoIniciado = Ligar(Desligado<LuzSemaforo>());
        chegada.carros = new List<Carro_Jogador>();
        chegada.Vitoria.SetActive(false);
        chegada.Perdeu.SetActive(false);
        chegada.gameObject.SetActive(true);
        var carro = new GameObject("Carro") { tag = "CarroJogador" }.AddComponent<BoxCollider2D>();
        // The finish is triggered by hand with the collider of an object tagged CarroJogador.
        chegada.SendMessage("OnTriggerEnter2D", carro);

        // A quiz answer, then the card order revealed.
        var quiz = Quiz<GerenciaPergunta>(Perguntas());
        Host.Frame();
        // The answer differs from the stored correct one, 'Respostas 0', only in case. Both
        // strings are sent exactly as given.
        quiz.RespostaJogador.text = "respostas 0";
        quiz.Respondeu();
        var cartas = Desligado<Tecnologia_Era3>();
        cartas.Cards_Verde = Objetos(5);
        cartas.ProtecaoRevelar = new GameObject("ProtecaoRevelar");
        cartas.Revelar_GanharPontosCartas();
        Host.Settle();

        // Sent at once, they may arrive in any order.
        var registros = servidor.Registros.ToDictionary(r => r.caminho, r => r.corpo);
        Assert.Equal(new[] { "corrida", "quiz", "tecnologia" }, registros.Keys.OrderBy(c => c));
        var corrida = registros["corrida"];
        Assert.True(corrida.GetProperty("venceu").GetBoolean());
        Assert.Equal(3, corrida.GetProperty("carro").GetInt32());
        Assert.Equal(30, corrida.GetProperty("pontos").GetInt32());
        var resposta = registros["quiz"];
        Assert.Equal("p01", resposta.GetProperty("quiz").GetString());
        Assert.Equal("respostas 0", resposta.GetProperty("resposta").GetString());
        Assert.Equal("Respostas 0", resposta.GetProperty("correta").GetString());

        // The answer's 4 points, paid after its record, go on their own: the leaderboard shows
        // the new total.
        Host.Frame(3);
        Host.Settle();
        var placar = Placar();
        placar.MostrarPlacar();
        Host.Settle();
        Host.Frame();
        // 34 = the 30 banked before the race + the answer's 4 points.
        Assert.Equal(new[] { new[] { "1", "Zé (visitante)", "Escola Norte", "34" } }, Linhas(placar));
    }
}
