/*
 * Tests the race: the countdown, the computer car, the gauges and gears, the engine stall, the
 * results and rewards, the car choice and the pause. Pista builds one scene with most scripts
 * created inactive, wired field by field, then switched on together; car 0 is then chosen through
 * AtivarButtonUsado(0), and one frame settles it. Correr stands in for the physics trigger: after
 * each frame, the first time a car reaches x 30 it sends OnTriggerEnter2D to the finish line, once
 * per car thanks to jogadorChegou and maquinaChegou. Tests hold or press keys through Host, count
 * frames, and read texts, colours, positions, PlayerPrefs and the Banco totals.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class CorridaTests : ComServidor
{
    // The race scene: the light, the finish line at x 30, the car manager with 13 cars (car 0 is
    // the player's, a one-gear car), the computer cars (0 drives), the mini map, the results.
    GerenciadorDoJogo jogo;
    Banco banco;
    LuzSemaforo luz;
    Chegada chegada;
    GerenciadorCarros gc;
    Carro_Jogador carro;
    Carro_Maquina maquina;
    MiniMapa mapa;
    InformaResultado resultado;
    /// <summary>
    /// Reset with each test instance; they keep each car's finish trigger from being sent twice.
    /// </summary>
    bool jogadorChegou, maquinaChegou;

    // The car manager with 13 cars, none chosen yet, the track shown, no panel open.
    static GerenciadorCarros Garagem()
    {
        // Listas with 13 gives every still-empty list field (objects, images, texts) 13 new items,
        // one per car.
        var gc = Listas(Ligar(Desligado<GerenciadorCarros>()), 13);
        // Every OK mark starts off, so a later assertion sees only the chosen car's.
        gc.Bt_Carro_Ok.ForEach(b => b.SetActive(false));
        gc.NomeCarroDeletar = Enumerable.Range(0, 13).Select(i => "Carro " + i).ToList();
        gc.PainelPausar.SetActive(false);
        gc.PainelResultadoCorrida = Objetos(2);
        // Two closed panels for now; Pista swaps in the finish line's Vitoria and Perdeu.
        gc.PainelResultadoCorrida.ForEach(p => p.SetActive(false));
        return gc;
    }

    // The opponent cars and the race slots, 13 each, all off and locked.
    static AlterarCarroMaquina Adversarios(Chegada chegada, EscolhaCarro escolha)
    {
        // Inactive, so chegada, the choice screen and the slot lists are all set before it is
        // switched on.
        var alterar = Desligado<AlterarCarroMaquina>();
        alterar.chegada = chegada;
        alterar.carroescolhido = escolha;
        alterar.CarroMaquinas = Objetos(13);
        alterar.BloqueioSelecaoCarro = Varios<Image>(13);
        alterar.CadeadoBloqueio = Objetos(13);
        return alterar;
    }

    void Pista(int dificuldade, float aceleracaoMaquina)
    {
        // The difficulty comes from PlayerPrefs: the tests use 0 for the geared race and 1 for the
        // easy one.
        PlayerPrefs.SetInt("Dificuldade", dificuldade);
        var controle = ControleDoJogo();
        jogo = controle.GetComponent<GerenciadorDoJogo>();
        banco = controle.GetComponent<Banco>();
        luz = Ligar(Desligado<LuzSemaforo>());
        luz.PersonagemTutorial.SetActive(false);
        luz.Luz = Objetos(6);
        luz.Luz.ForEach(l => l.SetActive(false));

        chegada = Ligar(Desligado<Chegada>());
        chegada.tag = "chegada1";
        chegada.gameObject.AddComponent<PolygonCollider2D>();
        // The finish line stands at x 30, the value Correr compares against.
        chegada.transform.position = new Vector3(30, 0);
        chegada.GJ = jogo;
        chegada.TempoIniciado = luz;
        chegada.Vitoria.SetActive(false);
        chegada.Perdeu.SetActive(false);
        chegada.MotorPara.SetActive(false);
        chegada.TempoCarroParou = 0;

        gc = Garagem();
        // The manager's result panels are the finish line's own objects, so both scripts switch
        // the same two panels.
        gc.PainelResultadoCorrida = new List<GameObject> { chegada.Vitoria, chegada.Perdeu };
        chegada.GC = gc;

        carro = Ligar(Desligado<Carro_Jogador>("CarroJogador"));
        carro.tag = "CarroJogador";
        carro.gameObject.AddComponent<BoxCollider2D>();
        // One Rigidbody2D serves both body fields.
        carro.CorpoCarro = carro.Corpo = carro.gameObject.AddComponent<Rigidbody2D>();
        carro.chegada = chegada;
        carro.luz = luz;
        carro.PainelCarros = new List<GameObject>();
        carro.NumeroDoCarro_J = 1;
        carro.ListaVelocidade_RPM_Ponteiro = new List<float> { 100, 20 };
        carro.ListaVelocidadeKmhPonteiro = new List<float> { 1 };
        carro.VelocidadeCorpoPorMarcha = new List<float> { 1 };
        // One entry in each per-gear list makes a one-gear car; the test for touching bands adds a
        // second entry to each.
        carro.LimitevelocidadePorMacha = new List<int> { 10 };
        carro.DivideVelocidade_Rpm = 200;
        carro.Angulo_RPM_Maximo = 160;
        carro.DivideVelocidade_Kmh = 1;
        carro.Angulo_KMH_Maximo = 180;
        carro.VelocidadeForcaDiminui_RPM = 300;
        carro.VantagemVerde_Antes = 2;
        carro.DivideDigital = carro.DivideDigitalCarroFacil = 0.04f;
        carro.Velo_Roda_Carro = 0.2f;
        carro.VelocPonteiroKM_carrosMoveFacil = 1;
        carro.AnguloMaximoPonteiroFacil = 0.8f;
        carro.MoverCarroFacil = 10;
        carro.AddVeloc_PadraoKmFacil = 2;
        carro.VelocPonteiroRPM_carrosFacil = carro.RPM_AntesLargadaFacil = 50;
        // Slot 0 of the manager's cars, which AtivarButtonUsado(0) later chooses.
        gc.CarroJogadorCorrida[0] = carro.gameObject;
        gc.carros = new List<Carro_Jogador> { carro };
        chegada.carros = new List<Carro_Jogador> { carro };

        var escolha = Ligar(Desligado<EscolhaCarro>());
        escolha.Bt_Carro = new List<Button>();
        escolha.TamanhoCorrida = Varios<Text>(3);
        var alterar = Adversarios(chegada, escolha);
        var objetoMaquina = alterar.CarroMaquinas[0];
        objetoMaquina.tag = "CarroMaquina";
        objetoMaquina.SetActive(false);
        // The computer car starts inactive at (0, 2), tagged, with a collider for the finish
        // trigger.
        objetoMaquina.transform.position = new Vector3(0, 2);
        objetoMaquina.AddComponent<BoxCollider2D>();
        maquina = objetoMaquina.AddComponent<Carro_Maquina>();
        maquina.CorpoMaquina = objetoMaquina.AddComponent<Rigidbody2D>();
        maquina.luz = luz;
        maquina.VelocidadeMaquina = aceleracaoMaquina;
        // Its limit is twice its acceleration: 20 when Pista gets 10, 0.4 when it gets 0.2.
        maquina.LimitadorAccMaquina = aceleracaoMaquina * 2;

        mapa = Ligar(Desligado<MiniMapa>());
        mapa.chegada = chegada;
        mapa.LinhaChegada = chegada.transform;
        mapa.CarroMaquina = alterar;
        mapa.CarroJogador = gc;

        resultado = Ligar(Desligado<InformaResultado>());
        resultado.GC = gc;
        resultado.chegada = chegada;
        resultado.minimapa = mapa;

        var rodaJogador = Desligado<roda_Carro>();
        rodaJogador.gameObject.AddComponent<Animator>();
        rodaJogador.Carro = carro;
        // The wheels are children, so the car's GetComponentsInChildren<Animator>()[0] finds the
        // wheel's animator, since the car itself has none.
        rodaJogador.transform.parent = carro.transform;
        var rodaMaquina = Desligado<RodaMaquina>();
        rodaMaquina.gameObject.AddComponent<Animator>();
        rodaMaquina.Carro = maquina;
        rodaMaquina.transform.parent = maquina.transform;

        // Switched on together in this order; the player's car is not in the list, and the car
        // choice that follows handles it.
        foreach (Component c in new Component[] { luz, chegada, gc, escolha, alterar, mapa, resultado, rodaJogador, rodaMaquina })
            c.gameObject.SetActive(true);
        gc.AtivarButtonUsado(0);
        Host.Frame();
    }

    // Runs frames as the engine does; a car reaching the line sends the finish line its trigger.
    void Correr(int frames)
    {
        for (int i = 0; i < frames; i++)
        {
            Host.Frame();
            // The player's car only counts while it is active in the hierarchy and the finish line
            // is on.
            if (!jogadorChegou && chegada.gameObject.activeSelf && carro.gameObject.activeInHierarchy && carro.transform.position.x >= 30)
            {
                jogadorChegou = true;
                chegada.SendMessage("OnTriggerEnter2D", carro.GetComponent<Collider2D>());
            }
            // The computer car is checked by position alone.
            if (!maquinaChegou && chegada.gameObject.activeSelf && maquina.transform.position.x >= 30)
            {
                maquinaChegou = true;
                chegada.SendMessage("OnTriggerEnter2D", maquina.GetComponent<Collider2D>());
            }
        }
    }

    [Fact]
    public void J07_contagem_semaforo_carro_do_computador_relogio_minimapa_e_derrota()
    {
        // Geared mode with a fast computer car (acceleration 10), so the idle player loses.
        Pista(0, 10);
        luz.PersonagemTutorial.SetActive(true);
        float parado = luz.tempo;
        Correr(150);
        // While the tutorial character is shown, the light's clock does not advance.
        Assert.Equal(parado, luz.tempo);
        luz.PersonagemTutorial.SetActive(false);

        // Worked, in frames after the tutorial closes: at 95 no light yet; at 105 lights 0 and 1;
        // at 155 lights 2 and 3, with 0 off; at 205 lights 4 and 5 with the Semaforo; at 245 the
        // start.
        Correr(95);
        Assert.False(luz.Luz[0].activeSelf);
        Correr(10);
        Assert.True(luz.Luz[0].activeSelf && luz.Luz[1].activeSelf);
        Correr(50);
        Assert.False(luz.Luz[0].activeSelf);
        Assert.True(luz.Luz[2].activeSelf && luz.Luz[3].activeSelf);
        Correr(50);
        Assert.True(luz.Luz[4].activeSelf && luz.Luz[5].activeSelf);
        Assert.True(luz.Semaforo.activeSelf);
        Assert.False(luz.GetLargada());
        // Before the start the computer car has not moved from x 0, and the race clock text is
        // still empty.
        Assert.Equal(0, maquina.transform.position.x);
        Assert.Equal("", chegada.Tempo.text);

        // At 4.7 s the light goes out and the computer drives.
        Correr(40);
        Assert.False(luz.Semaforo.activeSelf);
        Assert.True(luz.GetLargada());
        Assert.True(maquina.transform.position.x > 0);
        Assert.True(maquina.GetComponentsInChildren<Animator>()[0].GetBool("RodaMaquinaGira"));
        Assert.True(mapa.mapa1Maquina.fillAmount > 0.01f);
        // The player has not moved, so its mini-map fill stays at 0.01, to three decimals.
        Assert.Equal(0.01f, mapa.mapa2Jogador.fillAmount, 3);

        Correr(200);
        Assert.True(maquinaChegou);
        Assert.True(chegada.Perdeu.activeSelf);
        Assert.False(chegada.Vitoria.activeSelf);
        Assert.Equal(0, Time.timeScale);
        // The finish time is shown as "00.00", for example 3.456 as "03.46".
        Assert.Equal(chegada.contagem.ToString("00.00"), chegada.Tempo.text);
        Assert.True(chegada.contagem > 2);
    }

    // Runs the countdown out (4.7 s).
    void Largada()
    {
        // 240 frames are enough to reach the start from the scene's first frame.
        Correr(240);
        Assert.True(luz.GetLargada());
    }

    [Fact]
    public void J08_modo_facil_segurando_A_o_jogador_vence_e_a_corrida_e_registrada()
    {
        Pista(1, 0.2f);
        // A logged-in visitor makes the finish send a race record; Settle waits for the login
        // reply.
        ServidorJogo.Instancia.EntrarVisitante("Zé", "Escola Norte", erro => { });
        Host.Settle();
        Largada();
        Assert.Equal("0", carro.KMH_Digital.text);

        Host.Hold(KeyCode.A);
        Correr(50);
        // 1 a second up to 0.8 (one step over at most): "20" on the 0.04 divisor; the body at
        // that speed x (10 + 2).
        Assert.Equal("20", carro.KMH_Digital.text);
        // Worked: 0.8 times (MoverCarroFacil 10 + AddVeloc_PadraoKmFacil 2) is 9.6, and the upper
        // bound 9.9 allows one step over.
        Assert.InRange(carro.CorpoCarro.linearVelocity.x, 9.6f, 9.9f);
        Assert.Equal(Color.green, carro.A.image.color);
        Assert.True(carro.transform.position.x > 3);
        var roda = carro.GetComponentsInChildren<Animator>()[0];
        Assert.True(roda.GetBool("RodaJogadorGira"));
        // The wheel's speed is VelocidadePadrao_KMH divided by Velo_Roda_Carro, 0.2.
        Assert.Equal(carro.VelocidadePadrao_KMH / 0.2f, roda.speed, 3);

        Correr(300);
        Assert.True(jogadorChegou);
        Assert.True(chegada.Vitoria.activeSelf);
        Assert.False(chegada.Perdeu.activeSelf);
        Host.Settle();
        // Exactly one "corrida" record, marked as won and naming car 0.
        var corrida = servidor.Registros.Single(r => r.caminho == "corrida").corpo;
        Assert.True(corrida.GetProperty("venceu").GetBoolean());
        Assert.Equal(0, corrida.GetProperty("carro").GetInt32());
    }

    [Fact]
    public void J08_com_marchas_A_e_M_na_faixa_do_ponteiro_o_jogador_vence()
    {
        Pista(0, 0.2f);
        Largada();
        Host.Hold(KeyCode.A);
        Correr(20);
        // In neutral only the engine revs: no speed.
        Assert.Equal(0, carro.VelocidadePadrao_KMH);
        Assert.Equal("0", carro.MostraMarcha.text);

        // M while the needle is in the band before the yellow one: first gear, with the advantage.
        int espera = 0;
        while (carro.Ponteiro_Rpm.localEulerAngles.z <= 86 && espera++ < 200) Correr(1);
        Assert.True(carro.Ponteiro_Rpm.localEulerAngles.z < 104);
        Host.Press(KeyCode.M);
        Correr(1);
        // ModificaVelocidade 2 equals VantagemVerde_Antes, the advantage for shifting before the
        // yellow band.
        Assert.Equal(2, carro.ModificaVelocidade);
        Correr(60);
        Assert.Equal("1", carro.MostraMarcha.text);
        Assert.Equal("20", carro.KMH_Digital.text);
        Assert.True(carro.transform.position.x > 3);

        Correr(300);
        Assert.True(jogadorChegou);
        Assert.False(carro.ParouMotor);
        Assert.True(chegada.Vitoria.activeSelf);
        Assert.Equal(0, Time.timeScale);
    }

    [Fact]
    public void J08_M_onde_duas_faixas_do_ponteiro_se_tocam_sobe_uma_marcha_so()
    {
        Pista(0, 0.2f);
        carro.NumeroDoCarro_J = 2;
        carro.ListaVelocidadeKmhPonteiro.Add(1);
        carro.VelocidadeCorpoPorMarcha.Add(1);
        carro.LimitevelocidadePorMacha.Add(10);
        carro.ListaVelocidade_RPM_Ponteiro.Add(20);
        // A yellow penalty of 1 makes it possible to tell which band was applied.
        carro.PenallidadeAmarela_Certo = 1;
        Largada();
        Host.Hold(KeyCode.A);
        // RPM 128.5 + 2 this step: the needle at 104.4, in the yellow band and the one before it.
        carro.velocidadePadrao_RPM = 128.5f;
        Host.Press(KeyCode.M);
        Correr(1);
        // Only one gear up, with ModificaVelocidade equal to PenallidadeAmarela_Certo rather than
        // the advantage of 2.
        Assert.Equal(1, carro.Marcha);
        Assert.Equal(1, carro.ModificaVelocidade);
    }

    [Fact]
    public void J09_motor_tempo_demais_no_vermelho_para_e_perde_depois_de_2_5_s()
    {
        Pista(0, 0.2f);
        // With the first RPM entry at 300 instead of 100, holding A turns Luz_Perigo red within 40
        // frames.
        carro.ListaVelocidade_RPM_Ponteiro[0] = 300;
        Largada();
        Host.Hold(KeyCode.A);
        Correr(40);
        Assert.Equal((Color)new Color32(255, 0, 0, 255), carro.Luz_Perigo.color);
        Assert.False(carro.ParouMotor);
        Correr(20);
        Assert.True(carro.ParouMotor);
        // The engine has stopped, but the warning does not show yet.
        Assert.False(chegada.MotorPara.activeSelf);

        // The warning shows from 1 s stalled, the loss comes after 2.5 s.
        Correr(70);
        Assert.True(chegada.MotorPara.activeSelf);
        Assert.False(chegada.Perdeu.activeSelf);
        Correr(60);
        Assert.True(chegada.Perdeu.activeSelf);
        Assert.False(chegada.MotorPara.activeSelf);
        Assert.Equal(0, Time.timeScale);
    }

    [Fact]
    public void J10_resultado_da_corrida_e_premio_no_banco()
    {
        Pista(1, 0.2f);
        // The era's reward script, with 5 coins and 2 points of its own, tied to the victory
        // panel.
        var premio = Ligar(Desligado<Pontos_Moedas>());
        premio.GJ = jogo;
        premio.PainelVitoria = chegada.Vitoria;
        premio.valor_moeda_Carro = 5;
        premio.valor_Pontos_epc1 = 2;
        Largada();
        Host.Hold(KeyCode.A);
        Correr(400);
        Assert.True(chegada.Vitoria.activeSelf);

        // Car 0 wins 4 coins and 1 point, handed to the Banco once.
        Correr(5);
        Assert.Equal("Tempo: " + chegada.contagem.ToString("00.00"), resultado.ResultadoTempo.text);
        Assert.Equal("4", resultado.ResultadoMoedaGanha.text);
        Assert.Equal("Pontos: 1", resultado.ResultadoPontoGanho.text);
        // The distance text follows the finish line's x of 30.
        Assert.Equal("Distância: 30 metros", resultado.ResultadoDistancia.text);
        Assert.Equal("0", resultado.ResultadoMoedaGanhaDerrota.text);
        Assert.Equal(4, banco.InformaValorNoBanco());
        Assert.Equal(1, banco.InformaValorNoBancoPonto());

        // The era's own reward: shown on the victory panel, handed over on the second enable.
        premio.VerificarVitoria();
        Assert.Equal("Ganhou 5 Moedas", premio.MoedaGanha.text);
        Assert.Equal("Ganhou 2 Pontos", premio.PontoGanho.text);
        Assert.Equal(Color.yellow, premio.BarraMoedas.color);
        // Three on/off cycles; the totals below, 9 = 4 + 5 coins and 3 = 1 + 2 points, show that
        // the reward was paid once.
        for (int vez = 0; vez < 3; vez++)
        {
            premio.gameObject.SetActive(true);
            premio.gameObject.SetActive(false);
        }
        Assert.Equal(9, banco.InformaValorNoBanco());
        Assert.Equal(3, banco.InformaValorNoBancoPonto());

        // The cars back to their start spots, the finish line placed for the next race.
        var reset = Com<Resetar_Corrida_Carros>();
        reset.CarrosJogador = gc.CarroJogadorCorrida;
        reset.ResetarCarroJogador();
        // The player's car goes back to a fixed start spot.
        Assert.Equal(new Vector3(-3.56f, 0.13f, 0), carro.transform.position);
        var posicao = Com<Pos_chegada>();
        posicao.PosChegada = chegada.transform;
        // 500 becomes the finish line's local x.
        posicao.PosicaoChegada(500);
        Assert.Equal(new Vector3(500, 0, 0), chegada.transform.localPosition);
    }

    [Fact]
    public void J11_escolha_do_carro_carro_salvo_pista_adversario_e_vagas()
    {
        // The car saved last time comes back when none is chosen.
        PlayerPrefs.SetInt("CarroSelecionado", 3);
        var garagem = Garagem();
        // Four inactive cars, so the saved index 3 is the last one.
        garagem.carros = Enumerable.Range(0, 4).Select(i => Desligado<Carro_Jogador>()).ToList();
        garagem.gameObject.SetActive(true);
        Host.Frame();
        Assert.True(garagem.Bt_Carro_Ok[3].activeSelf);
        Assert.Equal("Carro 3", garagem.MostrarNomeDoCarro.text);
        Assert.True(garagem.CarroJogadorCorrida[3].activeSelf);
        Assert.False(garagem.InfomacaoPintura.activeSelf);

        garagem.AtivarButtonUsado(5);
        Host.Frame();
        // Choosing car 5 leaves only its OK mark and only its race car on, and saves 5.
        Assert.Equal(new[] { 5 }, Enumerable.Range(0, 13).Where(i => garagem.Bt_Carro_Ok[i].activeSelf));
        Assert.Equal(new[] { 5 }, Enumerable.Range(0, 13).Where(i => garagem.CarroJogadorCorrida[i].activeSelf));
        Assert.Equal("Carro 5", garagem.MostrarNomeDoCarro.text);
        Assert.Equal(5, PlayerPrefs.GetInt("CarroSelecionado"));

        // The camera trails the chosen car by 4.5.
        garagem.CarroJogadorCorrida[5].transform.position = new Vector3(10, 0);
        Host.Frame();
        // Worked: the car at x 10 puts the camera at 10 + 4.5 = 14.5, with z -100.
        Assert.Equal(new Vector3(14.5f, 0, -100), garagem.Camera.transform.position);

        // The selection screen: the chosen car enlarged, the track length, the opponent, the slots.
        var escolha = Ligar(Desligado<EscolhaCarro>());
        escolha.Bt_Carro = Enumerable.Range(0, 13).Select(i => Com<Image>().gameObject.AddComponent<Button>()).ToList();
        escolha.Carro = Objetos(13).Select(o => o.transform).ToList();
        escolha.TamanhoCorrida = Varios<Text>(3);
        var alterar = Adversarios(Desligado<Chegada>(), escolha);
        // One victory, counted toward the unlocked slots.
        alterar.chegada.NumeroChegadaVitoria = 1;
        var vagas = Desligado<SalvarListaCorrida>();
        vagas.carroescolhido = escolha;
        vagas.CarroMaquinas = Objetos(13);
        vagas.BloqueioSelecaoCarro = Varios<Image>(13);
        vagas.CadeadoBloqueio = Objetos(13);
        foreach (Component c in new Component[] { escolha, alterar, vagas }) c.gameObject.SetActive(true);
        Host.Frame();

        escolha.bt_Escolha(6);
        escolha.TamanhoPista(800);
        alterar.VerificaCarroAtivoCorrida(3);
        Host.Frame(2);
        // The chosen car is enlarged to (-1.5, 1.5); the others keep (-1, 1).
        Assert.Equal(new Vector3(-1.5f, 1.5f, 0), escolha.Carro[6].localScale);
        Assert.Equal(new Vector3(-1, 1, 0), escolha.Carro[0].localScale);
        Assert.False(escolha.BloqueioIniciar.activeSelf);
        Assert.Equal("800 Metros", escolha.TamanhoCorrida[1].text);
        Assert.Equal(new[] { 6 }, Enumerable.Range(0, 13).Where(i => alterar.CarroMaquinas[i].activeSelf));
        // Three cars plus one victory: slot 4 opens, and the saved count opens slots 0 to 3.
        Assert.Equal(4, PlayerPrefs.GetInt("DesbloqueioCorridaSave"));
        Assert.False(alterar.CadeadoBloqueio[4].activeSelf);
        Assert.False(alterar.BloqueioSelecaoCarro[4].enabled);
        // The slot list reads the saved count of 4, which opens slots 0 to 3 and leaves slot 4
        // locked.
        Assert.Equal(new[] { false, false, false, false, true }, vagas.CadeadoBloqueio.Take(5).Select(c => c.activeSelf));

        // The next session: the saved count opens again every slot up to it.
        Host.UnloadScene();
        var outra = Adversarios(Desligado<Chegada>(), Desligado<EscolhaCarro>());
        outra.gameObject.SetActive(true);
        Host.Frame();
        // Now slot 4 is open as well, and slot 5 is the first locked one.
        Assert.Equal(new[] { false, false, false, false, false, true }, outra.CadeadoBloqueio.Take(6).Select(c => c.activeSelf));
    }

    [Fact]
    public void J13_pausar_voltar_e_sair()
    {
        Pista(1, 0.2f);
        Largada();
        Host.Hold(KeyCode.A);
        Correr(30);
        gc.PainelPausar.SetActive(true);
        jogo.PausarJogo();
        Assert.False(jogo.EstadoDoJogo());
        float x = carro.transform.position.x;
        Correr(20);
        Assert.Equal(0, Time.timeScale);
        // While paused the clock is stopped, and 20 frames leave the car where it was.
        Assert.Equal(x, carro.transform.position.x);

        gc.PainelPausar.SetActive(false);
        jogo.VoltarJogo();
        Correr(5);
        Assert.True(jogo.EstadoDoJogo());
        Assert.Equal(1, Time.timeScale);
        // After resuming the clock runs again, and the car moves on.
        Assert.True(carro.transform.position.x > x);

        jogo.Sair();
        // Sair asks the engine to quit, which the host records.
        Assert.True(Host.QuitCalled);
    }
}
