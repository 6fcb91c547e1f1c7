/*
 * Exercises the patent screens: the zoom panel's timed growth and shrink and its scroll input, the
 * copying of a quiz's patent picture and hint onto an enlarged image, the typed answer of
 * Pergunta01, and the era-2 and era-3 card shops that spend bank coins and fill star images. Each
 * test builds its components disabled, wires their fields by hand, enables them, and only then
 * advances frames before asserting. The order of wiring, then SetActive, then Host.Frame is what
 * lets the first update see a complete setup.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PatenteTests : Cena
{
    [Fact]
    public void J20_zoom_da_patente_copia_da_imagem_e_resposta_da_pergunta01()
    {
        ControleDoJogo();
        var zoom = Desligado<ZoomQuizPatente>();
        zoom.TelaZoomm = (RectTransform)new GameObject("TelaZoom").transform;
        zoom.Vidro = Com<Image>("Vidro").gameObject;
        // LimitadorMin 100 is the resting size asserted below: the panel starts at 100 × 100 and
        // returns there.
        zoom.LimitadorMin = 100;
        zoom.LimitadorMax = 400;
        zoom.speed1 = 300;
        zoom.speed2 = 100;
        zoom.velocidade = 200;
        zoom.controle1 = zoom.controle2 = 1;
        zoom.ValorReguladorDoTempo = 0.5f;
        // Enabled only after every field is set, so the first frames run against the full
        // configuration.
        zoom.gameObject.SetActive(true);
        Host.Frame(2);
        Assert.Equal(new Vector2(100, 100), zoom.TelaZoomm.sizeDelta);
        Assert.True(zoom.Vidro.GetComponent<Image>().raycastTarget);

        // The + button grows the picture for half a second; the glass lets the clicks through.
        zoom.Mais();
        Host.Frame(40);
        // Expected about 200, that is 100 + velocidade 200 × ValorReguladorDoTempo 0.5. The
        // 196–208 window leaves room for the step of the last frame, and width equals height
        // because both sides grow together.
        Assert.InRange(zoom.TelaZoomm.sizeDelta.x, 196, 208);
        Assert.Equal(zoom.TelaZoomm.sizeDelta.x, zoom.TelaZoomm.sizeDelta.y);
        Assert.False(zoom.Vidro.GetComponent<Image>().raycastTarget);
        // Menos brings the panel back to the minimum exactly, and the glass blocks raycasts again.
        zoom.Menos();
        Host.Frame(40);
        Assert.Equal(new Vector2(100, 100), zoom.TelaZoomm.sizeDelta);
        Assert.True(zoom.Vidro.GetComponent<Image>().raycastTarget);

        // The scroll wheel moves the scroll zoom by (speed1 - speed2) a unit turned per second.
        Host.Scroll(0.1f);
        Host.Frame();
        // 100 + (speed1 300 − speed2 100) × 0.1 × frame time = 100.4 holds for a frame of 0.02 s.
        // At that step the 40 frames above span 0.8 s, well past the half-second of growth.
        Assert.Equal(100.4f, zoom.alteracao, 3);

        // The patent and its hint copied onto the enlarged image.
        var lista = Perguntas();
        var quiz = Quiz<GerenciaPergunta>(lista);
        var copia = Com<Image>("PatenteAmpliada").gameObject.AddComponent<MudaImagePatente>();
        copia.GP = quiz;
        // One frame lets the quiz show question 0 before its picture is copied, so the copy gets
        // ImagensQuiz[0].
        Host.Frame();
        copia.MudaImage_Patente();
        Assert.Same(lista.ImagensQuiz[0], copia.GetComponent<Image>().sprite);
        quiz.ExibeDica();
        // The hint copy follows ExibeDica on the same quiz, giving DicasImagem[0].
        copia.ExibeImageDica();
        Assert.Same(lista.DicasImagem[0], copia.GetComponent<Image>().sprite);

        var pergunta = Com<Pergunta01>();
        pergunta.BancoPerguntas = lista;
        pergunta.RespostaJogador = Com<InputField>();
        pergunta.RespostaJogador.text = "outra";
        // A wrong answer leaves pdavez at 0. The upper-case right answer advances it to 1, so the
        // match ignores case.
        pergunta.Respondeu();
        Assert.Equal(0, pergunta.pdavez);
        pergunta.RespostaJogador.text = "RESPOSTAS 0";
        pergunta.Respondeu();
        Assert.Equal(1, pergunta.pdavez);
    }

    [Fact]
    public void J21_lojas_de_cartas_das_eras_2_e_3_estrelas_e_dialogo()
    {
        var banco = ControleDoJogo().GetComponent<Banco>();
        // 500 coins in the bank; every price below is checked against this balance.
        banco.GuardarBanco(500);
        var loja2 = Listas(Com<Comprar_Patente>(), 15);
        var loja3 = Listas(Com<Comprar_Patente_3>(), 15);
        var estrelas = Com<Estrlas_cards>();
        estrelas.NumEstrelas = loja2;
        estrelas.NumEstrelas3 = loja3;
        estrelas.Estrelas = Varios<Image>(5);
        estrelas.Estrelas3 = Varios<Image>(5);
        estrelas.Estrelas.Concat(estrelas.Estrelas3).ToList().ForEach(e => e.fillAmount = 0);
        estrelas.velocidadeEncher = estrelas.velocidadeEncher2 = 2;
        estrelas.dialogoInforma2 = Com<Text>();
        estrelas.DialogoSeguranca_2 = Enumerable.Range(0, 6).Select(i => "fala " + i).ToList();
        Host.Frame();

        // One era-2 card: 50 coins, its button swapped, the first star filled to 0.3.
        loja2.ComprarPatente(1);
        Host.Frame();
        estrelas.EstrelaAtivo2();
        Host.Frame(20);
        // One era-2 card: 500 − 50 = 450. Its buy button is hidden and its price text reads 0.
        Assert.Equal(450, banco.InformaValorNoBanco());
        Assert.False(loja2.DesetivaBt_Comprar_Cards[0].activeSelf);
        Assert.Equal("0", loja2.ValorDosCards[0].text);
        Assert.Equal(0.3f, estrelas.Estrelas[0].fillAmount);

        // Three cards fill the star, yellow.
        loja2.ComprarPatente(2);
        loja2.ComprarPatente(3);
        Host.Frame();
        estrelas.EstrelaAtivo2();
        Host.Frame(40);
        // Cards 2 and 3 together take 250 more, leaving 200. Three cards give QtdEstrelasEra2 3
        // and a full yellow first star.
        Assert.Equal(200, banco.InformaValorNoBanco());
        Assert.Equal(3, estrelas.QtdEstrelasEra2);
        Assert.Equal(1f, estrelas.Estrelas[0].fillAmount);
        Assert.Equal(Color.yellow, estrelas.Estrelas[0].color);
        estrelas.SegurancaTextoDialogo2();
        Assert.Equal("fala 0", estrelas.dialogoInforma2.text);

        // Era 3: 200 coins a card; then too few coins buy nothing.
        loja3.ComprarPatente3(1);
        Host.Frame();
        // The era-3 card takes the last 200, leaving 0 and counting one era-3 star.
        Assert.Equal(0, banco.InformaValorNoBanco());
        Assert.Equal(1, estrelas.QtdEstrelasEra3);
        Assert.True(loja3.AtivaBtAdquirido[0].activeSelf);
        loja2.ComprarPatente(4);
        Host.Frame();
        // With 0 coins card 4 is refused: its saved key stays 0 and the era-2 count stays 3.
        Assert.Equal(0, PlayerPrefs.GetInt("04"));
        Assert.Equal(3, estrelas.QtdEstrelasEra2);
    }
}
