using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class CartasTests : ComServidor
{
    // The technology cards scene: eight cards (ids in year order), five dealt; each of the five
    // draggable cards rests at home (x = 3i, y 0); the five slots wait at (3k, 5).
    Banco banco;
    Lista_Cards_Tecnologia lista;
    Tecnologia_Era3 tecnologia;
    MonoBehaviour[] cartas;

    void Mesa()
    {
        banco = ControleDoJogo().GetComponent<Banco>();
        new GameObject("Camera") { tag = "MainCamera" }.AddComponent<Camera>();
        lista = Ligar(Desligado<Lista_Cards_Tecnologia>());
        // Five zeros for now; once the cards are dealt, the tests read this list as the five ids,
        // which must come out distinct.
        lista.Card_davez = new List<int>(new int[5]);
        lista.Imagem_Card_Fundo_Cena = Varios<Image>(5);
        lista.Imagem_Card_Movimento = Varios<Image>(5);
        lista.LimiteDaLista = 8;
        lista.ImagensCardTecnologia = Enumerable.Range(0, 8).Select(i => new Sprite { name = "carta" + i }).ToList();
        // The years 1886, 1896 … 1956 rise with the id, so sorting ids, as VagaCerta does, gives
        // the same order as sorting by year.
        lista.AnoDaCarta = Enumerable.Range(0, 8).Select(i => 1886 + 10 * i).ToList();

        tecnologia = Ligar(Desligado<Tecnologia_Era3>());
        tecnologia.BancoListaCards = lista;
        tecnologia.porta3 = tecnologia.gameObject.AddComponent<Animator>();
        tecnologia.valores = new int[5];
        tecnologia.Conectores = new List<int>(new int[5]);
        tecnologia.Cards_Verde = Objetos(5);
        tecnologia.Cards_Vermelho = Objetos(5);
        tecnologia.Ano_Carta = Objetos(5);
        // The green, red and year marks all start hidden, so each later activeSelf assertion sees
        // only what a check switched on.
        foreach (var o in tecnologia.Cards_Verde.Concat(tecnologia.Cards_Vermelho).Concat(tecnologia.Ano_Carta)) o.SetActive(false);
        tecnologia.AnoDaCarta = Varios<Text>(5);
        tecnologia.InformaResultadoFalta.SetActive(false);
        tecnologia.ProtecaoRevelar.SetActive(false);

        var vagas = Enumerable.Range(1, 5).Select(k => new GameObject("Vaga" + k).transform).ToArray();
        for (int k = 0; k < 5; k++)
        {
            // Slot k sits at (3k, 5): slot 1 at (0, 5), slot 5 at (12, 5), each 5 above the card
            // resting at the same x.
            vagas[k].position = new Vector3(3 * k, 5);
            var destino = Adicionar(vagas[k].gameObject, "DestinoConector" + (k + 1));
            // The DestinoConector classes are only found by name at run time, so the link back to
            // the puzzle is set through the first public field whose type is Tecnologia_Era3.
            destino.GetType().GetFields().First(c => c.FieldType == typeof(Tecnologia_Era3)).SetValue(destino, tecnologia);
            typeof(Tecnologia_Era3).GetField("conector" + (k + 1)).SetValue(tecnologia, destino);
        }
        cartas = new MonoBehaviour[5];
        for (int i = 0; i < 5; i++)
        {
            var casa = new GameObject("Casa" + i).transform;
            casa.position = new Vector3(3 * i, 0);
            var objeto = new GameObject("Carta" + (i + 1));
            // Switched off before the mover is added, so no OnEnable reaches it until every field
            // below is set.
            objeto.SetActive(false);
            objeto.transform.position = casa.position;
            // dynamic because each movimentaN type is resolved by name, so its fields can be set
            // without a compile-time type.
            dynamic carta = cartas[i] = Adicionar(objeto, "movimenta" + (i + 1));
            carta.tecnologia3 = tecnologia;
            carta.BancoListaCards = lista;
            carta.corpo = objeto.AddComponent<Rigidbody2D>();
            carta.TamanhoCard = (RectTransform)objeto.transform;
            carta.conectorOriginal = casa;
            carta.conector1 = vagas[0];
            carta.conector2 = vagas[1];
            carta.conector3 = vagas[2];
            carta.conector4 = vagas[3];
            carta.conector5 = vagas[4];
            carta.ComCarta = new List<bool>(new bool[5]);
            carta.MoverAproximacao = 0.05f;
            carta.velocidadeDeMovimento = 10f;
            // Card N hands the puzzle its collider in cartaN and its mover in movercardN.
            typeof(Tecnologia_Era3).GetField("carta" + (i + 1)).SetValue(tecnologia, objeto.AddComponent<BoxCollider2D>());
            typeof(Tecnologia_Era3).GetField("movercard" + (i + 1)).SetValue(tecnologia, carta);
        }
        lista.gameObject.SetActive(true);
        tecnologia.gameObject.SetActive(true);
        foreach (var carta in cartas) carta.gameObject.SetActive(true);
        Host.Frame();
    }

    // The numbered twins (movimenta1..5, DestinoConector1..5) by name.
    static MonoBehaviour Adicionar(GameObject objeto, string classe) =>
        (MonoBehaviour)typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(Type.GetType(classe + ", Jogo")).Invoke(objeto, null);

    // The slot (1 to 5) that the card dealt at position i belongs in: the cards go by year.
    int VagaCerta(int i) => lista.Card_davez.OrderBy(id => id).ToList().IndexOf(lista.Card_davez[i]) + 1;

    void Verificar()
    {
        foreach (var carta in cartas)
            typeof(Tecnologia_Era3).GetMethod("VerificaResposta" + carta.GetType().Name.Last()).Invoke(tecnologia, null);
    }

    [Fact]
    public void J22_cartas_em_ordem_pelo_mouse_conferidas_reveladas_100_pontos_uma_vez()
    {
        Mesa();
        ServidorJogo.Instancia.EntrarVisitante("Zé", "Escola Norte", erro => { });
        Host.Settle();
        lista.AtivaTrocaCards();
        Host.Frame(130);
        Assert.Equal(5, lista.Card_davez.Distinct().Count());
        // Each moving card must show the sprite indexed by the id dealt at its position.
        Assert.Equal(Enumerable.Range(0, 5).Select(i => lista.ImagensCardTecnologia[lista.Card_davez[i]]),
            lista.Imagem_Card_Movimento.Select(m => m.sprite));

        // A card missing: the notice.
        tecnologia.VerificaResposta1();
        Assert.True(tecnologia.InformaResultadoFalta.activeSelf);

        for (int i = 0; i < 5; i++)
        {
            int vaga = VagaCerta(i);
            // Dropped 0.2 right of and 0.2 below its proper slot; the next asserts require it to
            // snap exactly onto the slot and shrink to 0.7 by 0.68.
            Arrastar(cartas[i], new Vector3(3 * (vaga - 1) + 0.2f, 4.8f));
            Assert.Equal(new Vector3(3 * (vaga - 1), 5), cartas[i].transform.position);
            Assert.Equal(new Vector3(0.7f, 0.68f, 0), cartas[i].transform.localScale);
        }
        // ok_nao reads 1 only after all five cards sit in their slots.
        Assert.Equal(1, tecnologia.ok_nao);

        // Each card in turn: let go by a slot another card holds, it stays out and frees its own;
        // let go a little off its own slot, it goes back in; let go at home, full size again.
        for (int i = 0; i < 5; i++)
        {
            var vaga = new Vector3(3 * (VagaCerta(i) - 1), 5);
            // (i + 1) % 5 wraps around, so the last card is tried on the first card's slot.
            var outra = new Vector3(3 * (VagaCerta((i + 1) % 5) - 1), 5);
            Arrastar(cartas[i], outra + new Vector3(0.05f, 0));
            Assert.NotEqual(outra, cartas[i].transform.position);
            Assert.Equal(outra, cartas[(i + 1) % 5].transform.position);
            Assert.Equal(0, tecnologia.ok_nao);
            Arrastar(cartas[i], vaga);
            Arrastar(cartas[i], vaga + new Vector3(0.3f, 0));
            Assert.Equal(vaga, cartas[i].transform.position);
            Assert.Equal(1, tecnologia.ok_nao);
            // Home for card i is (3i, 0); the card is dropped 0.05 off it.
            Arrastar(cartas[i], new Vector3(3 * i + 0.05f, 0));
            Assert.Equal(new Vector3(1, 1, 0), cartas[i].transform.localScale);
            // Put back in its slot, so the next round starts with all five placed.
            Arrastar(cartas[i], vaga);
        }
        Assert.Equal(1, tecnologia.ok_nao);
        Verificar();
        Assert.All(tecnologia.Cards_Verde, v => Assert.True(v.activeSelf));
        Assert.All(tecnologia.Cards_Vermelho, v => Assert.False(v.activeSelf));
        // The year text at index 2 must match the year of the id dealt at position 2.
        Assert.Equal(lista.AnoDaCarta[lista.Card_davez[2]].ToString(), tecnologia.AnoDaCarta[2].text);

        tecnologia.Revelar_GanharPontosCartas();
        Host.Frame(5);
        Assert.True(tecnologia.ProtecaoRevelar.activeSelf);
        Assert.Equal(100, banco.InformaValorNoBancoPonto());
        Host.Frame(5);
        // Five more frames add nothing: the 100 points are paid once.
        Assert.Equal(100, banco.InformaValorNoBancoPonto());
        Host.Settle();
        // Settle lets the pending request finish, so the server holds exactly one "tecnologia"
        // record.
        Assert.Single(servidor.Registros, r => r.caminho == "tecnologia");
    }

    [Fact]
    public void J22_carta_na_vaga_errada_fica_vermelha_e_nao_ha_pontos()
    {
        Mesa();
        lista.ExibeImagensCards();
        Host.Frame();
        // Cards 1 and 2 swapped, the others in place.
        for (int i = 0; i < 5; i++)
        {
            // Card 0 goes to card 1's slot and card 1 to card 0's; asking VagaCerta for the other
            // index gives the swap.
            int vaga = VagaCerta(i == 0 ? 1 : i == 1 ? 0 : i);
            Arrastar(cartas[i], new Vector3(3 * (vaga - 1), 5));
        }
        Verificar();
        // Zero-based slot indexes: the first card lies in the slot that belongs to card 1, and the
        // second in the slot that belongs to card 0.
        int vagaDaPrimeira = VagaCerta(1) - 1, vagaDaSegunda = VagaCerta(0) - 1;
        Assert.True(tecnologia.Cards_Vermelho[vagaDaPrimeira].activeSelf);
        Assert.True(tecnologia.Cards_Vermelho[vagaDaSegunda].activeSelf);
        Assert.Equal(3, tecnologia.Cards_Verde.Count(v => v.activeSelf));
        tecnologia.Revelar_GanharPontosCartas();
        Host.Frame(5);
        // With a wrong card, the reveal shows no ProtecaoRevelar and adds no points.
        Assert.False(tecnologia.ProtecaoRevelar.activeSelf);
        Assert.Equal(0, banco.InformaValorNoBancoPonto());
    }
}
