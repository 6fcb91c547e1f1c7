/*
 * Tests the security-era screens: enlarging technology and era cards onto other images, the timed
 * door and the panel swap, the device carousel, and dragging document cards onto connectors.
 * Parede builds either card wall, Cards_Eras or Cards_Era3, from one generic helper by setting
 * their like-named fields through dynamic. Patentes gives both walls the same three named sprites,
 * so Assert.Same can tell which one was shown.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class SegurancaTests : Cena
{
    // A security era's card wall: three patent cards, its door, its first part and card view.
    static T Parede<T>(Lista_ImagensCards lista) where T : MonoBehaviour, new()
    {
        var parede = Ligar(Desligado<T>());
        // dynamic binds each member by name at run time, so the two wall types share one setup. A
        // member missing on either type throws RuntimeBinderException only when that line runs.
        dynamic d = parede;
        d.BancoListaCards = lista;
        // TempoDaPorta 2 s and ControlaTempoTroca 0.5 s are the waits that the frame counts in the
        // second test outlast.
        d.TempoDaPorta = 2f;
        d.ControlaTempoTroca = 0.5f;
        d.ImageProtecao.SetActive(false);
        d.Image_Cards.SetActive(false);
        parede.gameObject.SetActive(true);
        return parede;
    }

    static Lista_ImagensCards Patentes()
    {
        var lista = Com<Lista_ImagensCards>();
        lista.ImagensCardEra = Enumerable.Range(0, 3).Select(i => new Sprite { name = "patente" + i }).ToList();
        return lista;
    }

    [Fact]
    public void J23_ampliar_uma_carta_e_um_documento()
    {
        var cartas = Ligar(Desligado<Lista_Cards_Tecnologia>());
        cartas.Card_davez = new List<int> { 4, 2, 7, 0, 1 };
        cartas.ImagensCardTecnologia = Enumerable.Range(0, 8).Select(i => new Sprite { name = "carta" + i }).ToList();
        cartas.gameObject.SetActive(true);
        var ampliada = Com<Image>("CartaAmpliada").gameObject.AddComponent<Card_Ampliado>();
        ampliada.Cards = cartas;
        // Position 3 yields carta7, the value at Card_davez[2], so positions count from 1 into the
        // drawn list.
        cartas.Bt_Ampliar(3);
        Host.Frame();
        Assert.Same(cartas.ImagensCardTecnologia[7], cartas.Card_Ampliado.sprite);
        ampliada.MudaImage_Patente();
        Assert.Same(cartas.ImagensCardTecnologia[7], ampliada.GetComponent<Image>().sprite);

        var lista = Patentes();
        var era2 = Parede<Cards_Eras>(lista);
        era2.porta = era2.gameObject.AddComponent<Animator>();
        var era3 = Parede<Cards_Era3>(lista);
        era3.porta2 = era3.gameObject.AddComponent<Animator>();
        var documento = Com<Image>("Documento").gameObject.AddComponent<AmpliarDocumento>();
        documento.Cards = era2;
        // The era walls index ImagensCardEra directly: 2 gives patente2 and 1 gives patente1.
        era2.Bt_Ampliar(2);
        era3.Bt_Ampliar(1);
        Host.Frame();
        documento.MudaImage_Patente();
        Assert.Same(lista.ImagensCardEra[2], documento.GetComponent<Image>().sprite);
        Assert.Same(lista.ImagensCardEra[1], era3.imagem.sprite);
    }

    [Fact]
    public void J24_portas_troca_de_partes_paineis_carrossel_protecao_e_arrastar()
    {
        var lista = Patentes();
        var era2 = Parede<Cards_Eras>(lista);
        era2.porta = era2.gameObject.AddComponent<Animator>();
        var era3 = Parede<Cards_Era3>(lista);
        era3.porta2 = era3.gameObject.AddComponent<Animator>();
        var paineis = Desligado<AtivaDesativa>();
        paineis.listaDispositivos = Objetos(3).ToArray();
        paineis.listaTituloDispositivos = Objetos(3).ToArray();
        paineis.Porta = era2;
        paineis.Porta3 = era3;
        paineis.tempoTrocaCards = 1.5f;
        paineis.gameObject.SetActive(true);
        Host.Frame();

        // The era-2 door opens once its tutorial panel was closed (6 saved); era 3's is held open.
        Assert.False(era2.porta.GetBool("AbrirPorta"));
        Assert.True(era3.porta2.GetBool("AbrirPorta"));
        PlayerPrefs.SetInt("painelsalvo06", 6);
        Host.Frame();
        Assert.True(era2.porta.GetBool("AbrirPorta"));
        Assert.False(era2.porta.GetBool("FecharPorta"));

        // A device chosen while the door closes: its panel swaps in late in the cycle.
        paineis.Bt_Dispositivos(2);
        era2.FechaPorta();
        // At 0.02 s a frame, as the zoom test's scroll figure implies, 50 frames are 1 s. The door
        // is closing and the protection image is up, but tempoTrocaCards 1.5 s has not passed, so
        // panel 0 stays.
        Host.Frame(50);
        Assert.True(era2.porta.GetBool("FecharPorta"));
        Assert.False(era2.porta.GetBool("AbrirPorta"));
        Assert.True(era2.ImageProtecao.activeSelf);
        Assert.True(paineis.listaDispositivos[0].activeSelf);
        Host.Frame(40);
        // By 90 frames, 1.8 s, panel 2 and its title have replaced panel 0.
        Assert.Equal(new[] { false, false, true }, paineis.listaDispositivos.Select(p => p.activeSelf));
        Assert.True(paineis.listaTituloDispositivos[2].activeSelf);
        Host.Frame(20);
        // After 110 frames, past TempoDaPorta 2 s, PortaVerificada is cleared and the door timer
        // is back at 0.
        Assert.False(era2.PortaVerificada);
        Assert.Equal(0, era2.ContagemTempoPorta);
        var protecao = Com<Protecao_Painel>();
        protecao.ImageProtecao = era2.ImageProtecao;
        protecao.Protecao();
        // Protecao hides the protection image that it shares with the wall.
        Assert.False(era2.ImageProtecao.activeSelf);

        // Part 1 gives way to the cards after half a second, and back.
        era3.Ativa_Cards();
        // 30 frames outlast ControlaTempoTroca 0.5 s in each direction.
        Host.Frame(30);
        Assert.False(era3.Parte_1.activeSelf);
        Assert.True(era3.Image_Cards.activeSelf);
        era3.Desativa_Cards();
        Host.Frame(30);
        Assert.True(era3.Parte_1.activeSelf);
        Assert.False(era3.Image_Cards.activeSelf);

        // The device carousel: left steps to the next position, wraps past the last; right wraps
        // from the first to the last.
        var carrossel = Com<Categorias_Seguranca>();
        carrossel.Content = (RectTransform)new GameObject("Content").transform;
        carrossel.NumeroPosicao = new float[] { 0, 400, 800 };
        // Left from index 0 moves to 400. Two more steps reach 800 and then wrap to 0, with
        // MoverDispositivo back at 0.
        carrossel.Bt_Esquerda();
        Host.Frame();
        Assert.Equal(400, carrossel.Content.localPosition.x);
        carrossel.Bt_Esquerda();
        carrossel.Bt_Esquerda();
        Host.Frame(2);
        Assert.Equal(0, carrossel.Content.localPosition.x);
        Assert.Equal(0, carrossel.MoverDispositivo);
        // Right from index 0 wraps to the last position, 800, then steps back to 400.
        carrossel.Bt_Direita();
        Host.Frame(3);
        Assert.Equal(800, carrossel.Content.localPosition.x);
        carrossel.Bt_Direita();
        Host.Frame();
        Assert.Equal(400, carrossel.Content.localPosition.x);

        // A document card dragged onto the third connector seats there, smaller; dragged home, it
        // seats at home at full size.
        new GameObject("Camera") { tag = "MainCamera" }.AddComponent<Camera>();
        var carta = Desligado<Movimentar_Cards>();
        carta.corpo = carta.gameObject.AddComponent<Rigidbody2D>();
        carta.TamanhoCard = (RectTransform)carta.transform;
        carta.conectorOriginal = new GameObject("Casa").transform;
        var conectores = Enumerable.Range(0, 5).Select(k => new GameObject("Conector" + k).transform).ToList();
        // Connectors lie at x = 0, 3, 6, 9 and 12 on y = 5. The drop at (6.2, 4.8) is closest to
        // conector3 at (6, 5).
        for (int k = 0; k < 5; k++) conectores[k].position = new Vector3(3 * k, 5);
        carta.conector1 = conectores[0];
        carta.conector2 = conectores[1];
        carta.conector3 = conectores[2];
        carta.conector4 = conectores[3];
        carta.conector5 = conectores[4];
        carta.velocidadeDeMovimento = 10;
        carta.MoverAproximacao = 0.05f;
        carta.gameObject.SetActive(true);
        Host.Frame();
        Arrastar(carta, new Vector3(6.2f, 4.8f));
        Assert.Equal(new Vector3(6, 5), carta.transform.position);
        // On a connector the card is scaled to 0.7 × 0.68, with a z scale of 0.
        Assert.Equal(new Vector3(0.7f, 0.68f, 0), carta.transform.localScale);
        Arrastar(carta, new Vector3(0.2f, 0));
        // Dropped at (0.2, 0), the card seats on conectorOriginal at the origin and returns to 1 ×
        // 1.
        Assert.Equal(Vector3.zero, carta.transform.position);
        Assert.Equal(new Vector3(1, 1, 0), carta.transform.localScale);
    }
}
