/*
 * Workshop tests. A car is bought with the bank's coins, and a refused purchase leaves everything
 * unchanged. A car is repainted, with its sprite copied onto the workshop copy. The carousel steps
 * through the cars with left and right buttons, firing animator triggers on the car row, the name
 * row, the centre buttons and every wheel.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class OficinaTests : Cena
{
    [Fact]
    public void J27_comprar_carro_tira_o_bloqueio_e_sem_moedas_nada_muda()
    {
        var banco = ControleDoJogo().GetComponent<Banco>();
        var loja = Com<Comprar_Carro>();
        loja.DesetivarBloqueioCarro = Objetos(12);
        loja.DesetivaImageFundo = Objetos(12);
        loja.DesetivarBt_Comprar = Objetos(12);
        loja.TelaCompraCarroOficina = new GameObject("TelaCompra");
        loja.TelaCompraCarroOficina.SetActive(false);
        loja.ProtegeBt = new GameObject("ProtegeBt");
        banco.GuardarBanco(20);
        Host.Frame();

        loja.ComprarCarro(2);
        Host.Frame();
        // With only 20 coins car 2 is refused: the balance, the purchase screen, its lock and the
        // button guard all stay as they were.
        Assert.Equal(20, banco.InformaValorNoBanco());
        Assert.False(loja.TelaCompraCarroOficina.activeSelf);
        Assert.True(loja.DesetivarBloqueioCarro[1].activeSelf);
        Assert.False(loja.ProtegeBt.activeSelf);

        loja.ComprarCarro(1);
        Host.Frame();
        // Car 1 is bought: 20 − 15 = 5 coins left. Only index 0 of each list loses its lock,
        // background and buy button, and the purchase screen and button guard turn on.
        Assert.Equal(5, banco.InformaValorNoBanco());
        Assert.True(loja.TelaCompraCarroOficina.activeSelf);
        Assert.True(loja.ProtegeBt.activeSelf);
        Assert.False(loja.DesetivarBloqueioCarro[0].activeSelf);
        Assert.False(loja.DesetivaImageFundo[0].activeSelf);
        Assert.False(loja.DesetivarBt_Comprar[0].activeSelf);
        Assert.True(loja.DesetivarBloqueioCarro.Skip(1).All(o => o.activeSelf));
    }

    [Fact]
    public void J28_pintar_o_carro()
    {
        var cores = Enumerable.Range(0, 3).Select(i => new Sprite { name = "cor" + i }).ToArray();
        var carro = Com<SpriteRenderer>("Carro");
        var pintura = carro.gameObject.AddComponent<MudarCorCarro>();
        pintura.SpriteCoresCarro = cores;
        var copia = Com<SpriteRenderer>("CarroOficina");
        copia.gameObject.AddComponent<RecebeSpriteCorCarro>().CarroPintura = carro;
        var botoes = Com<BotoesCores>();
        botoes.Bt_Ligado = Objetos(3);
        botoes.Bt_Desligado = Objetos(3);
        Host.Frame();
        Assert.Same(cores[0], carro.sprite);

        pintura.MudarCorDoCarro(2);
        botoes.AtivaDesativaCor(2);
        Host.Frame(2);
        // Index 2 selects the third sprite. It is saved as CordoCarro and copied to the workshop
        // car, and only button 2 shows as on.
        Assert.Same(cores[2], carro.sprite);
        Assert.Same(cores[2], copia.sprite);
        Assert.Equal(2, PlayerPrefs.GetInt("CordoCarro"));
        Assert.Equal(new[] { false, false, true }, botoes.Bt_Ligado.Select(o => o.activeSelf));
        Assert.Equal(new[] { true, true, false }, botoes.Bt_Desligado.Select(o => o.activeSelf));
    }

    [Fact]
    public void J29_carrossel_da_oficina_e_rodas()
    {
        var oficina = Ligar(Desligado<MoverCarroOficina>());
        oficina.FileiraOficina = Com<MovimentarRodaOficina>();
        oficina.FileiraOficina.RodasDosCarros = Varios<Animator>(29);
        oficina.FileiraCarro = Com<Animator>("FileiraCarro");
        oficina.FileiraNomeCarro = Com<Animator>("FileiraNomeCarro");
        oficina.FileiraBtCentro = Com<Animator>("FileiraBtCentro");
        oficina.CenarioDasEpocas = Objetos(3);
        oficina.CenarioDasEpocas[1].SetActive(false);
        oficina.CenarioDasEpocas[2].SetActive(false);
        oficina.FichaCarro = Objetos(13);
        oficina.FichaCarroAnima = Varios<Animator>(13);
        oficina.gameObject.SetActive(true);
        Host.Frame();
        // At position 0 the button blocker is on, and a right press there does not move the row.
        Assert.True(oficina.BloqueadorBtao.activeSelf);
        oficina.BotaoDireita();
        Assert.Equal(0, oficina.NumeroPosicao);

        // In the first era the row goes up to the fifth car.
        for (int i = 0; i < 5; i++) oficina.BotaoEsquerda();
        Host.Frame();
        // Five left presses stop at index 4, so only four moves fire: carro1e2 through carro4e5,
        // four GiraEsquerda triggers on each of the 29 wheels, and only the sheet for index 4 is
        // shown.
        Assert.Equal(4, oficina.NumeroPosicao);
        Assert.Equal(new[] { "carro1e2", "carro2e3", "carro3e4", "carro4e5" }, oficina.FileiraCarro.triggers);
        Assert.Equal(oficina.FileiraCarro.triggers, oficina.FileiraBtCentro.triggers);
        Assert.All(oficina.FileiraOficina.RodasDosCarros, r => Assert.Equal(Enumerable.Repeat("GiraEsquerda", 4), r.triggers));
        Assert.Equal(new[] { 4 }, Enumerable.Range(0, 13).Where(i => oficina.FichaCarro[i].activeSelf));
        Assert.Equal("VisorAtivo", oficina.FichaCarroAnima[4].triggers.Single());
        Assert.False(oficina.BloqueadorBtao.activeSelf);

        for (int i = 0; i < 4; i++) oficina.BotaoDireita();
        Host.Frame();
        // Four right presses bring the row back to 0. The name row ends on carro2v1 and then
        // carro1parado, the last wheel turns right and the blocker comes back on.
        Assert.Equal(0, oficina.NumeroPosicao);
        Assert.Equal(new[] { "carro2v1", "carro1parado" }, oficina.FileiraNomeCarro.triggers.TakeLast(2));
        Assert.Equal("GiraDireita", oficina.FileiraOficina.RodasDosCarros[28].triggers.Last());
        Assert.True(oficina.FichaCarro[0].activeSelf);
        Assert.True(oficina.BloqueadorBtao.activeSelf);
    }
}
