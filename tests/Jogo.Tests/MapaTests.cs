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
        Assert.Equal("0000", moedas.text);
        Assert.Equal("0000", pontos.text);

        jogo.RecebeMoedaganhou(75);
        Assert.True(banco.Pagar(50));
        Assert.False(banco.Pagar(30));
        Host.Frame();
        Assert.Equal("0025", moedas.text);

        // 250 points: two steps of 100 points become 200 coins, one step a frame.
        jogo.RecebePontosganhou(250);
        Host.Frame();
        Assert.Equal("0125", moedas.text);
        Host.Frame(3);
        Assert.Equal("0225", moedas.text);
        Assert.Equal("0250", pontos.text);

        banco.zeraBanco();
        banco.zeraBancoPonto();
        Host.Frame();
        Assert.Equal("0000", moedas.text);
        Assert.Equal("0000", pontos.text);
    }

    [Fact]
    public void J12_dificuldade_normal_e_facil()
    {
        var modo = Com<ModoDoJogo>();
        modo.MostraDificuldade = Com<Text>();
        modo.fundoFeedback = Varios<Image>(2).ToArray();
        modo.bt_Feedback = Varios<Image>(2).ToArray();
        modo.OcultaModoObjetosFacil = Objetos(3).ToArray();

        modo.ModoFacil(1);
        Host.Frame();
        Assert.Equal("Fácil", modo.MostraDificuldade.text);
        Assert.Equal(1, PlayerPrefs.GetInt("Dificuldade"));
        Assert.Equal((Color)new Color32(0, 255, 0, 100), modo.fundoFeedback[1].color);
        Assert.Equal((Color)new Color32(255, 255, 255, 100), modo.fundoFeedback[0].color);
        Assert.All(modo.OcultaModoObjetosFacil, o => Assert.False(o.activeSelf));

        modo.ModoNormal(0);
        Host.Frame();
        Assert.Equal("Normal", modo.MostraDificuldade.text);
        Assert.Equal((Color)new Color32(130, 255, 0, 255), modo.bt_Feedback[0].color);
        Assert.All(modo.OcultaModoObjetosFacil, o => Assert.True(o.activeSelf));
    }
}
