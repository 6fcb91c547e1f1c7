/*
 * Covers the typed-answer quizzes of the three factory eras and the multiple-choice quizzes
 * Quiz_Teste, Quiz_Buscas and Quiz_Gerais. The tests check scene entry and exit, right and wrong
 * answers, rewards, hints, completion and reset, with coins and points read back from Banco. Each
 * quiz is built from the shared Perguntas bank and driven by calling its button methods.
 * Host.Frame then lets its updates and timers run before the texts and panels are checked. The
 * reward scale seen throughout is 10 coins and 4 points in full, 5 and 2 after a hint or one miss,
 * and 1 and 1 after two misses.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class QuizTests : Cena
{
    [Fact]
    public void J17_entrar_na_fabrica_da_era_escolhida_e_voltar_ao_mapa()
    {
        var jogo = ControleDoJogo().GetComponent<GerenciadorDoJogo>();
        Host.Frame();
        // Choosing era 3 and storing it asks for scene 1. The scene is then unloaded, and the
        // factory's objects are built by hand.
        jogo.EscolhaEpocaFabrica(3);
        jogo.GuardNumeroEpFabrica();
        Assert.Equal(1, Host.RequestedScene);

        // The factory scene: its eras closed, each with its quiz inside.
        Host.UnloadScene();
        ControleDoJogo();
        var lista = Perguntas();
        var fabrica = Desligado<GerenciarFabrica>();
        fabrica.FabricaEpocas = Objetos(3);
        // All three eras start inactive, so any era that becomes active was switched on by
        // GerenciarFabrica itself.
        fabrica.FabricaEpocas.ForEach(e => e.SetActive(false));
        fabrica.GPergunta1 = Quiz<GerenciaPergunta>(lista, fabrica.FabricaEpocas[0].transform);
        fabrica.GPergunta2 = Quiz<GerenciaPergunta2>(lista, fabrica.FabricaEpocas[1].transform);
        fabrica.GPergunta3 = Quiz<GerenciaPergunta3>(lista, fabrica.FabricaEpocas[2].transform);
        fabrica.gameObject.SetActive(true);
        Host.Frame();
        // Only the stored era, 3, at index 2, is switched on. Its quiz shows its first question,
        // note the two spaces after the colon. The era-1 quiz, under an inactive parent, leaves
        // its text empty.
        Assert.Equal(new[] { false, false, true }, fabrica.FabricaEpocas.Select(e => e.activeSelf));
        Assert.Equal("Pergunta:  Perguntas3 0", fabrica.GPergunta3.MinhaPerguta3.text);
        Assert.Equal("", fabrica.GPergunta1.MinhaPerguta.text);

        fabrica.BtVoltarMapa3();
        // Leaving era 3 asks for scene 0 and stores 5 under CenaEpoca.
        Assert.Equal(0, Host.RequestedScene);
        Assert.Equal(5, PlayerPrefs.GetInt("CenaEpoca"));
    }

    [Fact]
    public void J18_resposta_digitada_certa_errada_dica_completo_e_reset()
    {
        var banco = ControleDoJogo().GetComponent<Banco>();
        var lista = Perguntas();
        var quiz = Quiz<GerenciaPergunta>(lista);
        Host.Frame();
        Assert.Equal("Pergunta:  Perguntas 0", quiz.MinhaPerguta.text);

        quiz.RespostaJogador.text = "errada";
        quiz.Respondeu();
        Host.Frame();
        // A wrong typed answer opens the red panel with the "Resposta errada!" text.
        Assert.True(quiz.PainelResultadoVermelho.activeSelf);
        Assert.Equal("Resposta errada!", quiz.AcertouErrou.text);
        quiz.BtQuizVoltarP();

        // Right, by the Enter key: green panel, the note, the full reward.
        quiz.RespostaJogador.text = "RESPOSTAS 0";
        // The Return key submits without a call to Respondeu. Three frames let the green panel and
        // the reward appear.
        Host.Press(KeyCode.Return);
        Host.Frame(3);
        Assert.True(quiz.PainelResultadoVerde.activeSelf);
        Assert.Equal("Ganhou 10 Moedas Ganhou 4 Pontos", quiz.MoedaGanha.text);
        // After a right answer, MinhaPerguta switches to the note of the same question.
        Assert.Equal("Informativo:  Informativo 0", quiz.MinhaPerguta.text);
        // The full reward is credited to the bank: 10 coins and 4 points.
        Assert.Equal(10, banco.InformaValorNoBanco());
        Assert.Equal(4, banco.InformaValorNoBancoPonto());
        quiz.BtQuizProximaP();
        Host.Frame();
        Assert.Equal("Pergunta:  Perguntas 1", quiz.MinhaPerguta.text);

        // With the hint the reward is halved; after the last note the quiz is complete.
        quiz.ExibeDica();
        Assert.Same(lista.DicasImagem[1], quiz.imagem.sprite);
        // Lower case here and upper case above both count as right.
        quiz.RespostaJogador.text = "Respostas 1";
        quiz.Respondeu();
        Host.Frame(3);
        Assert.Equal("Ganhou 5 Moedas Ganhou 2 Pontos", quiz.MoedaGanha.text);
        // 10 + 5 = 15 coins.
        Assert.Equal(15, banco.InformaValorNoBanco());
        quiz.BtQuizProximaP();
        Host.Frame(2);
        // Moving on past question 1 shows Quiz_Completo instead of another question.
        Assert.True(quiz.Quiz_Completo.activeSelf);

        // After a reset the first right answer leads to the second question, not past it.
        quiz.ResetarRosto_1();
        Host.Frame();
        quiz.RespostaJogador.text = "Respostas 0";
        quiz.Respondeu();
        Host.Frame();
        quiz.BtQuizProximaP();
        Host.Frame();
        // Reset starts again at question 0, and moving on after its right answer reaches question
        // 1, not beyond.
        Assert.Equal("Pergunta:  Perguntas 1", quiz.MinhaPerguta.text);
    }

    [Fact]
    public void J18_apos_o_reset_a_resposta_certa_vai_a_pergunta_2_e_a_dica_vale_so_na_sua()
    {
        ControleDoJogo();
        var lista = Perguntas();
        var quiz2 = Quiz<GerenciaPergunta2>(lista);
        var quiz3 = Quiz<GerenciaPergunta3>(lista);
        Host.Frame();
        // Run twice so the second pass checks the state left by the first reset. Each pass must
        // still go from question 0 to 1 with the full reward, in both era quizzes.
        for (int vez = 0; vez < 2; vez++)
        {
            quiz2.RespostaJogador2.text = "Respostas2 0";
            quiz2.Respondeu2();
            quiz3.RespostaJogador3.text = "Respostas3 0";
            quiz3.Respondeu3();
            Host.Frame();
            Assert.Equal("Ganhou 10 Moedas Ganhou 4 Pontos", quiz2.MoedaGanha2.text);
            Assert.Equal("Ganhou 10 Moedas Ganhou 4 Pontos", quiz3.MoedaGanha3.text);
            quiz2.BtQuizProximaP2();
            quiz3.BtQuizProximaP3();
            Host.Frame();
            Assert.Equal("Pergunta:  Perguntas2 1", quiz2.MinhaPerguta2.text);
            Assert.Equal("Pergunta:  Perguntas3 1", quiz3.MinhaPerguta3.text);
            quiz2.ResetarRosto_2();
            quiz3.ResetarRosto_3();
            Host.Frame();
        }

        // A hint halves the reward of its question only: not of the next one after going back to
        // the map from the green panel, nor of the first one after a reset.
        var quiz1 = Quiz<GerenciaPergunta>(lista);
        Host.Frame();
        // Answers question pergunta correctly in all three era quizzes and expects the same reward
        // text from each.
        void Responder(int pergunta, string premio)
        {
            quiz1.RespostaJogador.text = "Respostas " + pergunta;
            quiz1.Respondeu();
            quiz2.RespostaJogador2.text = "Respostas2 " + pergunta;
            quiz2.Respondeu2();
            quiz3.RespostaJogador3.text = "Respostas3 " + pergunta;
            quiz3.Respondeu3();
            Host.Frame();
            Assert.Equal(new[] { premio, premio, premio }, new[] { quiz1.MoedaGanha.text, quiz2.MoedaGanha2.text, quiz3.MoedaGanha3.text });
        }
        // Pass 0: a hint, then answer 0 pays half, and question 1 pays in full after leaving from
        // the green panel. Pass 1: a hint is shown, but reset clears it before answer 0, which
        // pays in full.
        for (int vez = 0; vez < 2; vez++)
        {
            quiz1.ExibeDica();
            quiz2.ExibeDica2();
            quiz3.ExibeDica3();
            if (vez == 1)
            {
                quiz1.ResetarRosto_1();
                quiz2.ResetarRosto_2();
                quiz3.ResetarRosto_3();
                Host.Frame();
            }
            Responder(0, vez == 0 ? "Ganhou 5 Moedas Ganhou 2 Pontos" : "Ganhou 10 Moedas Ganhou 4 Pontos");
            // Leaving from the green panel must drop the hint. It also moves on to question 1,
            // which Responder(1) answers next.
            quiz1.BtVoltarMapaVerificaVerde();
            quiz2.BtVoltarMapaVerificaVerde();
            quiz3.BtVoltarMapaVerificaVerde();
            Host.Frame();
            Responder(1, "Ganhou 10 Moedas Ganhou 4 Pontos");
            quiz1.BtQuizProximaP();
            quiz2.BtQuizProximaP2();
            quiz3.BtQuizProximaP3();
            Host.Frame();
        }
    }

    [Fact]
    public void J18_J19_quiz_terminado_ao_voltar_a_cena_so_mostra_o_completo()
    {
        // A stored 2 for both keys of each quiz marks it as finished. EpocaFabrica 3 makes the
        // factory open era 3.
        foreach (string chave in new[] { "P01", "P02", "P03", "Class01", "Buscas01", "Gerais01" })
        {
            PlayerPrefs.SetInt("pergunta" + chave, 2);
            PlayerPrefs.SetInt("inForma" + chave, 2);
        }
        PlayerPrefs.SetInt("EpocaFabrica", 3);
        ControleDoJogo();
        var lista = Perguntas();
        var quiz1 = Quiz<GerenciaPergunta>(lista);
        var quiz2 = Quiz<GerenciaPergunta2>(lista);
        // Era 3 through the factory, which shows its question before the quiz starts.
        var fabrica = Desligado<GerenciarFabrica>();
        fabrica.FabricaEpocas = Objetos(3);
        fabrica.FabricaEpocas[2].SetActive(false);
        // Era 3's quiz sits under an inactive era object, so it is the factory that switches it
        // on.
        var quiz3 = fabrica.GPergunta3 = Quiz<GerenciaPergunta3>(lista, fabrica.FabricaEpocas[2].transform);
        fabrica.gameObject.SetActive(true);
        var teste = Quiz<Quiz_Teste>(lista);
        var buscas = Quiz<Quiz_Buscas>(lista);
        var gerais = Quiz<Quiz_Gerais>(lista);
        Host.Frame();
        // Every finished quiz leaves its question text empty and shows Quiz_Completo.
        Assert.Equal(new[] { "", "", "", "", "", "" }, new[] { quiz1.MinhaPerguta, quiz2.MinhaPerguta2,
            quiz3.MinhaPerguta3, teste.MinhaPerguta4, buscas.MinhaPerguta5, gerais.MinhaPerguta6 }.Select(t => t.text));
        Assert.All(new[] { quiz1.Quiz_Completo, quiz2.Quiz_Completo, quiz3.Quiz_Completo, teste.Quiz_Completo,
            buscas.Quiz_Completo, gerais.Quiz_Completo }, completo => Assert.True(completo.activeSelf));
    }
}

public class QuizEscolhaTests : Cena
{
    // The letter of the button that shows the answer.
    static string Letra(Text a, Text b, Text c, string resposta) =>
        a.text == resposta ? "A" : b.text == resposta ? "B" : c.text == resposta ? "C" : "?";

    /// <summary>
    /// Any letter other than the right one: A, unless A is right, then B.
    /// </summary>
    static string Errada(string certa) => certa == "A" ? "B" : "A";

    [Fact]
    public void J19_escolha_a_b_c_premio_por_erros_completo_e_reset()
    {
        var banco = ControleDoJogo().GetComponent<Banco>();
        var quiz = Quiz<Quiz_Teste>(Perguntas());
        Host.Frame();
        Assert.Equal("Pergunta:  Perguntas4 0", quiz.MinhaPerguta4.text);
        // OrderBy compares the three texts whatever button holds each.
        Assert.Equal(new[] { "RespostaErrada2 0", "RespostaErrada3 0", "Respostas4 0" },
            new[] { quiz.A.text, quiz.B.text, quiz.C.text }.OrderBy(t => t));

        // Right at the first try: the whole reward.
        quiz.Resposta4(Letra(quiz.A, quiz.B, quiz.C, "Respostas4 0"));
        Host.Frame(3);
        Assert.True(quiz.PainelResultadoVerde.activeSelf);
        Assert.Equal("Ganhou 10 Moedas Ganhou 4 Pontos", quiz.MoedaGanha4.text);
        Assert.Equal("Informativo:  Informativo4 0", quiz.Informativo4.text);
        Assert.Equal(10, banco.InformaValorNoBanco());
        quiz.BtQuizProximaP4();
        Host.Frame();
        Assert.Equal("Pergunta:  Perguntas4 1", quiz.MinhaPerguta4.text);

        // A miss, back to the map from the red panel: it stays closed. Then right: half.
        string certa = Letra(quiz.A, quiz.B, quiz.C, "Respostas4 1");
        // One miss before the right answer below: the reward halves to 5, for 15 in all.
        quiz.Resposta4(Errada(certa));
        Host.Frame();
        Assert.True(quiz.PainelResultadoVermelho.activeSelf);
        quiz.BtVoltarMapaVerificaVermelho();
        Host.Frame();
        // Leaving from the red panel keeps the question open for another try.
        Assert.False(quiz.PainelResultadoVermelho.activeSelf);
        quiz.Resposta4(certa);
        Host.Frame(3);
        Assert.Equal("Ganhou 5 Moedas Ganhou 2 Pontos", quiz.MoedaGanha4.text);
        Assert.Equal(15, banco.InformaValorNoBanco());
        quiz.BtVoltarMapaVerificaVerde();
        Host.Frame(2);
        Assert.False(quiz.PainelResultadoVerde.activeSelf);
        // Leaving from the green panel after the last question shows completion rather than a next
        // question.
        Assert.True(quiz.Quiz_Completo.activeSelf);

        // Back to the map from the green panel and a reset: the first right answer pays in full
        // and leads to the second question.
        quiz.ResetarClassifica();
        Host.Frame();
        // After the reset, the question is shown again with ExibePergunta4 before it is answered.
        quiz.ExibePergunta4();
        quiz.Resposta4(Letra(quiz.A, quiz.B, quiz.C, "Respostas4 0"));
        Host.Frame();
        Assert.Equal("Ganhou 10 Moedas Ganhou 4 Pontos", quiz.MoedaGanha4.text);
        quiz.BtQuizProximaP4();
        Host.Frame();
        Assert.Equal("Pergunta:  Perguntas4 1", quiz.MinhaPerguta4.text);
        quiz.Resposta4(Letra(quiz.A, quiz.B, quiz.C, "Respostas4 1"));
        Host.Frame();
        // Note 1 follows question 1, so the note index moves with the question after a reset.
        Assert.Equal("Informativo:  Informativo4 1", quiz.Informativo4.text);
    }

    [Fact]
    public void J19_buscas_e_gerais_dois_erros_pagam_1_o_vermelho_fica_fechado_e_reset()
    {
        ControleDoJogo();
        var lista = Perguntas();
        var buscas = Quiz<Quiz_Buscas>(lista);
        var gerais = Quiz<Quiz_Gerais>(lista);
        Host.Frame();
        // Two misses, each closed from the red panel, which must stay shut each time.
        for (int erro = 0; erro < 2; erro++)
        {
            buscas.Resposta5(Errada(Letra(buscas.A, buscas.B, buscas.C, "Respostas5 0")));
            gerais.Resposta6(Errada(Letra(gerais.A, gerais.B, gerais.C, "Respostas6 0")));
            Host.Frame();
            Assert.True(buscas.PainelResultadoVermelho.activeSelf);
            Assert.True(gerais.PainelResultadoVermelho.activeSelf);
            buscas.BtVoltarMapaVerificaVermelho();
            gerais.BtVoltarMapaVerificaVermelho();
            Host.Frame();
            Assert.False(buscas.PainelResultadoVermelho.activeSelf);
            Assert.False(gerais.PainelResultadoVermelho.activeSelf);
        }
        buscas.Resposta5(Letra(buscas.A, buscas.B, buscas.C, "Respostas5 0"));
        gerais.Resposta6(Letra(gerais.A, gerais.B, gerais.C, "Respostas6 0"));
        Host.Frame();
        // Two misses drop the reward to 1 coin and 1 point.
        Assert.Equal("Ganhou 1 Moedas Ganhou 1 Pontos", buscas.MoedaGanha5.text);
        Assert.Equal("Ganhou 1 Moedas Ganhou 1 Pontos", gerais.MoedaGanha6.text);

        // Back to the map from the green panel and a reset: the next right answer pays in full.
        buscas.BtVoltarMapaVerificaVerde();
        gerais.BtVoltarMapaVerificaVerde();
        buscas.ResetarBuscas();
        gerais.ResetarGerais();
        Host.Frame();
        buscas.ExibePergunta5();
        gerais.ExibePergunta6();
        buscas.Resposta5(Letra(buscas.A, buscas.B, buscas.C, "Respostas5 0"));
        gerais.Resposta6(Letra(gerais.A, gerais.B, gerais.C, "Respostas6 0"));
        Host.Frame();
        // The reset clears the miss count, so the reward is full again.
        Assert.Equal("Ganhou 10 Moedas Ganhou 4 Pontos", buscas.MoedaGanha5.text);
        Assert.Equal("Ganhou 10 Moedas Ganhou 4 Pontos", gerais.MoedaGanha6.text);
        buscas.BtQuizProximaP5();
        gerais.BtQuizProximaP6();
        Host.Frame(2);
        Assert.Equal("Pergunta:  Perguntas5 1", buscas.MinhaPerguta5.text);
        Assert.Equal("Pergunta:  Perguntas6 1", gerais.MinhaPerguta6.text);
        // Question 1 is showing and neither quiz counts as complete.
        Assert.False(buscas.Quiz_Completo.activeSelf);
        Assert.False(gerais.Quiz_Completo.activeSelf);
    }
}
