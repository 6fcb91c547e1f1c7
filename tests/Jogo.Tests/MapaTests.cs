/*
 * Scene tests for the map screen's state. They cover the bank's coins and points and the
 * conversion of points to coins, the difficulty switch, achievements that unlock cars, eras and
 * the final trophy, and the map's panels, transitions, keyboard hint and scaling. Each test
 * attaches components to bare objects, sets their references and PlayerPrefs keys, and advances
 * frames. It then asserts on texts, colours, active flags and saved keys.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MapaTests : Cena
{
    [Fact]
    public void J16_moedas_e_pontos_guardados_pagos_convertidos_e_zerados()
    {
        var gc = ControleDoJogo();
        var banco = gc.GetComponent<Banco>();
        var jogo = gc.GetComponent<GerenciadorDoJogo>();
        var moedas = Com<Text>("MoedaTotal");
        moedas.gameObject.AddComponent<UI_MoedaTotal>();
        var pontos = Com<Text>("PontosTotal");
        pontos.gameObject.AddComponent<UI_Pontos_Total>();
        Host.Frame();
        // Both counters pad their value to four digits.
        Assert.Equal("0000", moedas.text);
        Assert.Equal("0000", pontos.text);

        jogo.RecebeMoedaganhou(75);
        // With 75 coins, paying 50 succeeds and leaves 25. A second payment of 30 is then refused
        // and the balance stays at 25.
        Assert.True(banco.Pagar(50));
        Assert.False(banco.Pagar(30));
        Host.Frame();
        Assert.Equal("0025", moedas.text);

        // 250 points: two steps of 100 points become 200 coins, one step a frame.
        jogo.RecebePontosganhou(250);
        Host.Frame();
        // After one frame: 25 + 100 = 125. Three more frames add the second step to reach 225,
        // while the points counter already shows the full 250.
        Assert.Equal("0125", moedas.text);
        Host.Frame(3);
        Assert.Equal("0225", moedas.text);
        Assert.Equal("0250", pontos.text);

        banco.zeraBanco();
        banco.zeraBancoPonto();
        Host.Frame();
        Assert.Equal("0000", moedas.text);
        Assert.Equal("0000", pontos.text);

        // The next session, with 200 of its 350 points converted before: only 100 more coins.
        PlayerPrefs.SetInt("meusPontos", 350);
        PlayerPrefs.SetInt("Upontos01", 200);
        // Unloading the scene and fetching the controller again starts a fresh session that reads
        // these saved keys.
        Host.UnloadScene();
        banco = ControleDoJogo().GetComponent<Banco>();
        Host.Frame(4);
        // 350 − 200 = 150 unconverted points, which is one step of 100. That gives 100 coins and
        // raises the saved marker to 300.
        Assert.Equal(100, banco.InformaValorNoBanco());
        Assert.Equal(300, PlayerPrefs.GetInt("Upontos01"));
    }

    [Fact]
    public void J12_dificuldade_normal_e_facil()
    {
        var modo = Com<ModoDoJogo>();
        modo.MostraDificuldade = Com<Text>();
        modo.fundoFeedback = Varios<Image>(2).ToArray();
        modo.bt_Feedback = Varios<Image>(2).ToArray();
        modo.OcultaModoObjetosFacil = Objetos(3).ToArray();

        // Easy mode saves 1 as Dificuldade and tints background 1 green and background 0 white,
        // both at alpha 100. It also switches off every object listed as hidden in easy mode.
        modo.ModoFacil(1);
        Host.Frame();
        Assert.Equal("Fácil", modo.MostraDificuldade.text);
        Assert.Equal(1, PlayerPrefs.GetInt("Dificuldade"));
        Assert.Equal((Color)new Color32(0, 255, 0, 100), modo.fundoFeedback[1].color);
        Assert.Equal((Color)new Color32(255, 255, 255, 100), modo.fundoFeedback[0].color);
        Assert.All(modo.OcultaModoObjetosFacil, o => Assert.False(o.activeSelf));

        // Normal mode tints button 0 green at full alpha and switches the hidden objects back on.
        modo.ModoNormal(0);
        Host.Frame();
        Assert.Equal("Normal", modo.MostraDificuldade.text);
        Assert.Equal((Color)new Color32(130, 255, 0, 255), modo.bt_Feedback[0].color);
        Assert.All(modo.OcultaModoObjetosFacil, o => Assert.True(o.activeSelf));
    }

    [Fact]
    public void J14_conquistas_niveis_dos_carros_estrelas_eras_e_trofeu_final()
    {
        var conquistas = Ligar(Desligado<Conquistas_Eras>());
        conquistas.BloqueioEras = Objetos(3);
        conquistas.chegada = Desligado<Chegada>();
        conquistas.BloqueioSelecaoCarro = Varios<Image>(13);
        conquistas.CadeadoBloqueio = Objetos(13);
        conquistas.EstrelaQuizCorCarros = Objetos(13);
        conquistas.LevelCarro = new List<int>(new int[13]);
        conquistas.EstrelaQuizCor = Objetos(6);
        conquistas.EstrelaQuizCorPatentes2 = Objetos(5);
        conquistas.EstrelaQuizCorPatentes3 = Objetos(5);
        foreach (var estrela in conquistas.EstrelaQuizCorCarros.Concat(conquistas.EstrelaQuizCor)
                     .Concat(conquistas.EstrelaQuizCorPatentes2).Concat(conquistas.EstrelaQuizCorPatentes3))
            estrela.SetActive(false);
        conquistas.FolhaRosto1 = Desligado<GerenciaPergunta>();
        conquistas.Classificacao = Desligado<Quiz_Teste>();
        conquistas.FolhaRosto2 = Desligado<GerenciaPergunta2>();
        conquistas.Gerais = Desligado<Quiz_Gerais>();
        conquistas.FolhaRosto3 = Desligado<GerenciaPergunta3>();
        conquistas.Buscas = Desligado<Quiz_Buscas>();
        var trofeu = Desligado<TroFeu_Final>();
        trofeu.Completoujogo = conquistas;
        trofeu.PainelTrofeu = new GameObject("PainelTrofeu");
        trofeu.PainelTrofeu.SetActive(false);
        conquistas.gameObject.SetActive(true);
        trofeu.gameObject.SetActive(true);
        Host.Frame(2);
        // At start only the first car's padlock is open and the first two era locks are on.
        Assert.Equal(new[] { false, true, true }, conquistas.CadeadoBloqueio.Take(3).Select(c => c.activeSelf));
        Assert.True(conquistas.BloqueioEras[0].activeSelf && conquistas.BloqueioEras[1].activeSelf);
        Assert.False(trofeu.PainelTrofeu.activeSelf);

        // Car 2 picked for a race; reaching the line unlocks car 3.
        conquistas.CarroLevel_2();
        Host.Frame();
        conquistas.chegada.chegou = true;
        // After the finish flag is set, the game saves level 3 for car 3 and clears the flag. The
        // padlocks of cars 1 to 3 then open, car 2's star lights and car 3's selection blocker
        // image is disabled.
        Host.Frame(2);
        Assert.Equal(3, PlayerPrefs.GetInt("levelSalvoCarro3"));
        Assert.False(conquistas.chegada.chegou);
        Assert.Equal(new[] { false, false, false, true }, conquistas.CadeadoBloqueio.Take(4).Select(c => c.activeSelf));
        Assert.True(conquistas.EstrelaQuizCorCarros[1].activeSelf);
        Assert.False(conquistas.BloqueioSelecaoCarro[2].enabled);

        // Era 1: car 6 and both of its quizzes.
        PlayerPrefs.SetInt("levelSalvoCarro6", 6);
        conquistas.Classificacao.EstrelaClassificacao = 1;
        conquistas.FolhaRosto1.EstrelaRosto1 = 1;
        Host.Frame(2);
        Assert.False(conquistas.BloqueioEras[0].activeSelf);
        Assert.True(conquistas.BloqueioEras[1].activeSelf);
        Assert.True(conquistas.EstrelaQuizCor[0].activeSelf && conquistas.EstrelaQuizCor[1].activeSelf);

        // Every goal of the three eras: the final trophy, shown once.
        PlayerPrefs.SetInt("levelSalvoCarro10", 10);
        PlayerPrefs.SetInt("levelSalvoCarro14", 14);
        PlayerPrefs.SetInt("2", 15);
        PlayerPrefs.SetInt("3", 15);
        conquistas.Gerais.EstrelaGerais = 1;
        conquistas.FolhaRosto2.EstrelaRosto2 = 1;
        conquistas.Buscas.EstrelaBuscas = 1;
        conquistas.FolhaRosto3.EstrelaRosto3 = 1;
        Host.Frame(2);
        Assert.False(conquistas.BloqueioEras[1].activeSelf);
        Assert.True(conquistas.BloqueioEras[2].activeSelf);
        Assert.All(conquistas.EstrelaQuizCorPatentes2.Concat(conquistas.EstrelaQuizCorPatentes3), e => Assert.True(e.activeSelf));
        // The trophy panel shows once every goal is met. TrofeuAnimaDesativado hides it, and
        // Bt_ResetTrofeu shows it again.
        Assert.True(trofeu.PainelTrofeu.activeSelf);
        trofeu.TrofeuAnimaDesativado();
        Host.Frame(2);
        Assert.False(trofeu.PainelTrofeu.activeSelf);
        trofeu.Bt_ResetTrofeu();
        Host.Frame();
        Assert.True(trofeu.PainelTrofeu.activeSelf);

        // Resetting the cars locks them and era 1 again.
        conquistas.ResetarCarrosSelecao();
        Host.Frame(2);
        Assert.True(conquistas.CadeadoBloqueio[2].activeSelf);
        Assert.True(conquistas.BloqueioEras[0].activeSelf);
        Assert.False(conquistas.BloqueioEras[2].activeSelf);

        // The map's era locks follow the saved race count: 5 opens era 1, 9 era 2.
        var cenas = Desligado<GerenciarCenas>();
        cenas.carroliberado = Desligado<AlterarCarroMaquina>();
        cenas.BloqueioEras = Objetos(2);
        // A count of 6 is past the first threshold, so lock 0 opens and lock 1 stays on. At 9,
        // lock 1 opens as well.
        PlayerPrefs.SetInt("DesbloqueioCorridaSave", 6);
        cenas.DesbloqueioEras();
        Assert.Equal(new[] { false, true }, cenas.BloqueioEras.Select(b => b.activeSelf));
        PlayerPrefs.SetInt("DesbloqueioCorridaSave", 9);
        cenas.DesbloqueioEras();
        Assert.False(cenas.BloqueioEras[1].activeSelf);
    }

    [Fact]
    public void J15_paineis_das_eras_telas_de_login_transicao_teclado_e_layout()
    {
        var cenas = Ligar(Desligado<GerenciarCenas>());
        cenas.PaineisEras = Objetos(3);
        cenas.PaineisEras.ForEach(p => p.SetActive(false));
        cenas.TelasLogin = Objetos(4);
        cenas.TelasLogin.Take(3).ToList().ForEach(t => t.SetActive(false));
        cenas.PainelCorridaSelecao = Objetos(4);
        cenas.PainelCorridaSelecao.ForEach(p => p.SetActive(false));
        cenas.gameObject.SetActive(true);
        Host.Frame();
        // With no era panel active the title is 'Escolha a Era'. Activating panel 1 turns it into
        // 'Segunda Era'.
        Assert.Equal("Escolha a Era", cenas.Text_Temporadas.text);
        cenas.PaineisEras[1].SetActive(true);
        cenas.TelasLogin[2].SetActive(true);
        Host.Frame();
        Assert.Equal("Segunda Era", cenas.Text_Temporadas.text);
        // The fourth login screen stays hidden while the third is open, and it appears one frame
        // after the third closes.
        Assert.False(cenas.TelasLogin[3].activeSelf);
        cenas.TelasLogin[2].SetActive(false);
        Host.Frame();
        Assert.True(cenas.TelasLogin[3].activeSelf);

        cenas.AreaSelecaoCorrida(3);
        cenas.VerificaSelecaoEra();
        // After area 3 is chosen and the era is checked, panels 0 and 3 are on and the others are
        // off.
        Assert.Equal(new[] { true, false, false, true }, cenas.PainelCorridaSelecao.Select(p => p.activeSelf));

        var transicao = Ligar(Com<Transicao>());
        transicao.Efeito = transicao.gameObject.AddComponent<Animator>();
        transicao.Tela_Transicao.SetActive(false);
        transicao.AtivarTransicao();
        Assert.True(transicao.Tela_Transicao.activeSelf);
        transicao.DesativarTransicao();
        Assert.False(transicao.Tela_Transicao.activeSelf);
        transicao.ClarearTransicao();
        transicao.ClarearTransicao3();
        // The Animator in these tests records the triggers it receives, so the two calls must fire
        // 'Clarea' and then 'Clarear3', in that order.
        Assert.Equal(new[] { "Clarea", "Clarear3" }, transicao.Efeito.triggers);
        transicao.DesativarMapa();
        Assert.False(transicao.Mapas.activeSelf);

        var teclado = Ligar(Com<ImagemTeclado>());
        teclado.CientistaCorrida.SetActive(false);
        Host.Frame();
        // The keyboard image follows the scientist object's active state, checked on each frame.
        Assert.False(teclado.ImageTeclado.activeSelf);
        teclado.CientistaCorrida.SetActive(true);
        Host.Frame();
        Assert.True(teclado.ImageTeclado.activeSelf);

        var proporcao = Ligar(Com<Proporcao_Mapa>());
        proporcao.Canvas.sizeDelta = new Vector2(960, 540);
        proporcao.dvX = 1920;
        proporcao.dvY = 1080;
        var pai = (RectTransform)new GameObject("Barra").transform;
        pai.sizeDelta = new Vector2(950, 40);
        var barra = Com<AjustaBarra>("Desenho", pai);
        Host.Frame();
        // A 960×540 canvas against the 1920×1080 design size gives 960/1920 = 0.5 on x and y. The
        // map and the bar both get that scale, and the bar's width is set to its parent's 950.
        Assert.Equal(new Vector3(0.5f, 0.5f, 1), proporcao.Mapa.localScale);
        Assert.Equal(new Vector3(0.5f, 0.5f, 1), barra.transform.localScale);
        Assert.Equal(950, ((RectTransform)barra.transform).sizeDelta.x);
    }
}
