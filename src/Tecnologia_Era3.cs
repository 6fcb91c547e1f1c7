/*
 * Runs a card-ordering round in the technology scene: five cards are matched to five connector
 * slots, each card is checked against its slot, and once all five are right the result is
 * registered and points are passed to GJ. Update polls every step each frame in a fixed order. It
 * refreshes the card image and drives the door and the two scene-part transitions on timers. It
 * then copies card values and connector numbers from BancoListaCards and the DestinoConector
 * components, merges the placement flags of the five movimenta components, and updates the
 * feedback. The VerificaResposta methods colour each slot green or red, and
 * Revelar_GanharPontosCartas starts the two-frame point award handled by
 * VerificarGanhoPontosCarta.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Tecnologia_Era3 : MonoBehaviour
{
    // Script recebe quando ganha pontos/poder
    public GerenciadorDoJogo GJ;
    [Space(10)]
    public Lista_Cards_Tecnologia BancoListaCards;
    public movimenta1 movercard1;
    /// <summary>
    /// Collider of card 1: VerificaResposta1 disables it after checking and VoltarNormal re-enables
    /// it when the card panel closes. carta2 to carta5 follow the same rule.
    /// </summary>
    public BoxCollider2D carta1;
    public movimenta2 movercard2;
    public BoxCollider2D carta2;
    public movimenta3 movercard3;
    public BoxCollider2D carta3;
    public movimenta4 movercard4;
    public BoxCollider2D carta4;
    public movimenta5 movercard5;
    public BoxCollider2D carta5;
    //CONECTORES
    public DestinoConector1 conector1;
    public DestinoConector2 conector2;
    public DestinoConector3 conector3;
    public DestinoConector4 conector4;
    public DestinoConector5 conector5;
    [Header("Rebece o valor dos conectores de cada destino")]
    public List<int> Conectores;
    [Header("Verifica se esta com a carta(verdaderio) ou não(false)")]
    public bool comcards1;
    public bool comcards2;
    public bool comcards3;
    public bool comcards4;
    public bool comcards5;

    [Header("Pega as Imagens da Patentes")]
    public Image imagem;
    /// <summary>
    /// Index into BancoListaCards.ImagensCardTecnologia, set by Bt_Ampliar; it must stay within
    /// that list, since ExibirCards reads it every frame.
    /// </summary>
    public int pdavez;
    //ANIMATOR DA PORTA
    [Header("Controle da Porta Tecnologia")]
    public GameObject CenarioTecnologia;
    public Painel_Personagem ControladorDoJogo;
    public Animator porta3;
    /// <summary>
    /// Seconds the door stays in its closing state after FechaPorta; the 1.7 to 1.9 second window
    /// in VerificaCardsCena is reached only if this exceeds 1.7.
    /// </summary>
    public float TempoDaPorta;
    public bool PortaVerificada;
    /// <summary>
    /// Counts up only while PortaVerificada is true and goes back to 0 once TempoDaPorta is passed;
    /// VerificaCardsCena also reads it.
    /// </summary>
    public float ContagemTempoPorta;
    [Header("Proteção ")]
    public GameObject ImageProtecao;
    //CONTROLADOR
    [Header("Transição parte 1 ")]
    public GameObject Parte_1;
    public GameObject Parte_2;
    public GameObject Image_Cards;
    /// <summary>
    /// Delay in seconds for both scene-part transitions; TempoTroca is the single timer that both
    /// of them advance and reset.
    /// </summary>
    public float ControlaTempoTroca;
    public float TempoTroca;
    public bool CardsAtivado;
    public bool CardsDesativado;
    //verifica se ativado ou não   
    [Header("Verifica se esta ativado ou não GameObject Cards da Cena ")]
    public GameObject CardsCena;
    //FEEDBACK CHEGOU NO CONECTOR
    [Header("Feedback: ativa e desativa verde, vermelho e ano da carta")]
    public List<GameObject> Cards_Verde;
    public List<GameObject> Ano_Carta;
    public List<GameObject> Cards_Vermelho;
    [Header("Mostra o Ano da carta")]
    public List<Text> AnoDaCarta;

    //VALORES DA CARTAS
    [Header("Ordem correta dos Cards pelo ano ")]
    public int[] valores;
    //RESPOSTA SE OK E NAO
    [Header("Verificalção para o resultado da resposta")]
    public int ok_nao;

    //RESULTADO ERRADO
    [Header("Quando alguma carta esta faltando aparece esta informação")]
    public GameObject InformaResultadoFalta;
    /// <summary>
    /// Seconds InformaResultadoFalta has been visible; VerificaEncaixeCartas hides the message once
    /// this passes 2.
    /// </summary>
    private float tempoResultado;
    //PROTECAO REVELAR1
    [Header("Proteção Revelar")]
    public GameObject ProtecaoRevelar;
    [Header("Pontos Ganhos")]
    public int Pontos_Cartas;
    public int GanhouPontosCarta;
    public bool GanhouPontos;
    

    // Start is called before the first frame update
    void Start()
    {
        // Assocaitr script com gameObject
        GJ = GameObject.FindGameObjectWithTag("GameController").GetComponent<GerenciadorDoJogo>();
    }

    // Update is called once per frame
    void Update()
    {
        // Order matters here. Values and connectors are copied before sorting. Placement flags are
        // merged by VerificaConectorMove1 first and by 2 to 5 after it, and VerificaEncaixeCartas
        // reads those merged flags in the same frame.
        ExibirCards();
        VerificarPorta();
        VerificaParte1Desativado();
        VerificaParte1Ativado();
        VerificaCardsCena();
        RecebeValoresCards();
        // Sorts valores in place right after RecebeValoresCards has overwritten it, so valores
        // holds this frame's card values in ascending order.
        OrdenarValores(valores);
        //funcoesgraficas
        VerificaConectorMove1();
        VerificaConectorMove2();
        VerificaConectorMove3();
        VerificaConectorMove4();
        VerificaConectorMove5();
        VerificaEncaixeCartas();
        VoltarNormal();
        VerificarGanhoPontosCarta();
    }

    public void ExibirCards()
    {
        imagem.sprite = BancoListaCards.ImagensCardTecnologia[pdavez];
    }

    //VERIFICA O PAINEL SALVO PARA ATIVAR A PORTA 
    public void Bt_Ampliar(int numero)
    {
        pdavez = numero;
    }
    public void FechaPorta()
    {
        // Starts the close sequence that VerificarPorta times with ContagemTempoPorta.
        PortaVerificada = true;
    }
    public void VerificarPorta()
    {
        // The door opens only while no close is in progress, the saved key painelsalvo07 holds 7
        // and the technology scene object is active. Both animator bools are set, so the open and
        // close states are never requested together.
        if (PortaVerificada == false && PlayerPrefs.GetInt("painelsalvo07") == 7 && CenarioTecnologia.activeSelf == true)
        {
            porta3.SetBool("FecharPorta", false);
            porta3.SetBool("AbrirPorta", true);
        }
        // While closing, ImageProtecao is shown and the timer runs. When the timer passes
        // TempoDaPorta, PortaVerificada drops back to false, so on a later frame the open branch
        // above can fire again if its conditions still hold.
        if (PortaVerificada == true)
        {
            ImageProtecao.SetActive(true);
            porta3.SetBool("FecharPorta", true);
            porta3.SetBool("AbrirPorta", false);
            ContagemTempoPorta += Time.deltaTime;
            if (ContagemTempoPorta > TempoDaPorta)
            {
                PortaVerificada = false;
                ContagemTempoPorta = 0;
            }
        }
    }


    // Funções de Cenário Parte 1 Cards cena
    public void Ativa_Cards()
    {
        CardsAtivado = true;
    }
    public void Desativa_Cards()
    {
        CardsDesativado = true;
    }
    public void VerificaParte1Desativado()
    {
        if (CardsAtivado == true)
        {
            // Ativa_Cards starts this step. After ControlaTempoTroca seconds, Parte_1 is hidden
            // and Parte_2 and the card image are shown. The flag and the shared timer are then
            // cleared, so the switch fires once.
            TempoTroca += Time.deltaTime;
            if (TempoTroca > ControlaTempoTroca)
            {
                Parte_1.SetActive(false);
                Parte_2.SetActive(true);
                Image_Cards.SetActive(true);
                CardsAtivado = false;
                TempoTroca = 0;
            }
        }
       

    }
    public void VerificaParte1Ativado()
    {
        if (CardsDesativado == true)
        {

            // Mirror of VerificaParte1Desativado, started by Desativa_Cards. If both flags are set
            // at once, both methods add deltaTime to the shared TempoTroca in the same frame.
            TempoTroca += Time.deltaTime;
            if (TempoTroca > ControlaTempoTroca)
            {
                Parte_1.SetActive(true);
                Parte_2.SetActive(false);
                Image_Cards.SetActive(false);
                CardsDesativado = false;
                TempoTroca = 0;
            }
        }
    }
    // Funções de Cenário Parte 2 Cards cena
    public void VerificaCardsCena()
    {
        // During the door close, the window between 1.7 and 1.9 seconds hides the card objects and
        // resets all five cards' movement; past 1.9 seconds they are shown again. The window may
        // span several frames, and the resets run on each of them. Once the timer is back at 0,
        // neither branch runs and CardsCena keeps its last state.
        if (ContagemTempoPorta > 1.7f && ContagemTempoPorta < 1.9f)
        {
            CardsCena.SetActive(false);
            movercard1.ResetarMovimento1();
            movercard2.ResetarMovimento2();
            movercard3.ResetarMovimento3();
            movercard4.ResetarMovimento4();
            movercard5.ResetarMovimento5();
        }
        else if(ContagemTempoPorta > 1.9f)
        {
            CardsCena.SetActive(true);
        }
    }
    public void RecebeValoresCards()
    {
        // Needs at least five entries in Card_davez, valores and Conectores, since all five
        // indices are written every frame.
        valores[0] = BancoListaCards.Card_davez[0];
        valores[1] = BancoListaCards.Card_davez[1];
        valores[2] = BancoListaCards.Card_davez[2];
        valores[3] = BancoListaCards.Card_davez[3];
        valores[4] = BancoListaCards.Card_davez[4];
        Conectores[0] = conector1.NumeroConector1;
        Conectores[1] = conector2.NumeroConector2;
        Conectores[2] = conector3.NumeroConector3;
        Conectores[3] = conector4.NumeroConector4;
        Conectores[4] = conector5.NumeroConector5;
    }
    public void OrdenarValores(int[] vetor)
    {
        // Bubble sort with Length - 1 full passes. Example [30, 10, 20]: pass 0 swaps to [10, 30,
        // 20] and then [10, 20, 30], and pass 1 finds nothing to swap. Arrays of length 0 or 1
        // skip the loop.
        for (int passada = 0; passada < vetor.Length - 1; passada++)
            for (int i = 0; i < vetor.Length - 1; i++)
                if (vetor[i] > vetor[i + 1])
                {
                    int valor = vetor[i];
                    vetor[i] = vetor[i + 1];
                    vetor[i + 1] = valor;
                }
    }
    public void VerificaConectorMove1()
    {
        // This test holds for any bool, so movercard1's five flags are copied every frame and set
        // comcards1 to comcards5 first. VerificaConectorMove2 to 5 can then only raise a flag to
        // true, never lower it, so a slot counts as filled if any card reports it.
        if (movercard1.comCards1 == true || movercard1.comCards1 == false)
        {
            comcards1 = movercard1.comCards1;
        }
        if (movercard1.comCards2 == true || movercard1.comCards2 == false)
        {
            comcards2 = movercard1.comCards2;
        }
        if (movercard1.comCards3 == true || movercard1.comCards3 == false)
        {
            comcards3 = movercard1.comCards3;
        }
        if (movercard1.comCards4 == true || movercard1.comCards4 == false)
        {
            comcards4 = movercard1.comCards4;
        }
        if (movercard1.comCards5 == true || movercard1.comCards5 == false)
        {
            comcards5 = movercard1.comCards5;
        }
    }
    public void VerificaConectorMove2()
    {
        // Only true values are copied, which keeps flags already raised by earlier movers this
        // frame; VerificaConectorMove3 to 5 follow the same rule.
        if (movercard2.comCards1 == true)
        {
            comcards1 = movercard2.comCards1;
        }
        if (movercard2.comCards2 == true)
        {
            comcards2 = movercard2.comCards2;
        }
        if (movercard2.comCards3 == true)
        {
            comcards3 = movercard2.comCards3;
        }
        if (movercard2.comCards4 == true)
        {
            comcards4 = movercard2.comCards4;
        }
        if (movercard2.comCards5 == true)
        {
            comcards5 = movercard2.comCards5;
        }
    }
    public void VerificaConectorMove3()
    {
        if (movercard3.comCards1 == true)
        {
            comcards1 = movercard3.comCards1;
        }
        if (movercard3.comCards2 == true)
        {
            comcards2 = movercard3.comCards2;
        }
        if (movercard3.comCards3 == true)
        {
            comcards3 = movercard3.comCards3;
        }
        if (movercard3.comCards4 == true)
        {
            comcards4 = movercard3.comCards4;
        }
        if (movercard3.comCards5 == true)
        {
            comcards5 = movercard3.comCards5;
        }
    }
    public void VerificaConectorMove4()
    {
        if (movercard4.comCards1 == true)
        {
            comcards1 = movercard4.comCards1;
        }
        if (movercard4.comCards2 == true)
        {
            comcards2 = movercard4.comCards2;
        }
        if (movercard4.comCards3 == true)
        {
            comcards3 = movercard4.comCards3;
        }
        if (movercard4.comCards4 == true)
        {
            comcards4 = movercard4.comCards4;
        }
        if (movercard4.comCards5 == true)
        {
            comcards5 = movercard4.comCards5;
        }
    }
    public void VerificaConectorMove5()
    {
        if (movercard5.comCards1 == true)
        {
            comcards1 = movercard5.comCards1;
        }
        if (movercard5.comCards2 == true)
        {
            comcards2 = movercard5.comCards2;
        }
        if (movercard5.comCards3 == true)
        {
            comcards3 = movercard5.comCards3;
        }
        if (movercard5.comCards4 == true)
        {
            comcards4 = movercard5.comCards4;
        }
        if (movercard5.comCards5 == true)
        {
            comcards5 = movercard5.comCards5;
        }
    }
    public void DestinoCards_Falso()
    {
        // Clears all five flags, but VerificaConectorMove1 rewrites them on the next Update, so
        // the cleared state lasts only until then.
        comcards1 = false;
        comcards2 = false;
        comcards3 = false;
        comcards4 = false;
        comcards5 = false;
    }
    public void VerificaEncaixeCartas()
    {
        // ok_nao is 1 only when every slot reports a card. One empty slot makes it 0, and the
        // VerificaResposta methods then show InformaResultadoFalta instead of checking.
        if (comcards1 == true && comcards2 == true && comcards3 == true && comcards4 == true && comcards5 == true)
        {
            ok_nao = 1;
        }
        else
        {
            ok_nao = 0;
        }

        if (InformaResultadoFalta.activeSelf == true)
        {
            tempoResultado += Time.deltaTime;
            if (tempoResultado > 2)
            {
                InformaResultadoFalta.SetActive(false);
                tempoResultado = 0;
            }
        }
    }
    public void VerificaResposta1()
    {
        // Checks card 1 against every slot it may occupy: ComCarta[i] marks slot i, and the card's
        // value Card1 must equal Conectores[i] for green, otherwise the slot turns red. The green
        // and red lists are indexed by slot, while Ano_Carta and AnoDaCarta use this card's fixed
        // index 0.
        if (ok_nao == 1)
        {
            carta1.enabled = false;
            for (int PDaVez = 0; PDaVez < movercard1.ComCarta.Count; PDaVez++)
            {
                if (movercard1.ComCarta[PDaVez] == true && movercard1.Card1 == Conectores[PDaVez])
                {
                    Cards_Verde[PDaVez].SetActive(true);
                    Cards_Vermelho[PDaVez].SetActive(false);
                    Ano_Carta[0].SetActive(true);
                    // The year is found by using Card_davez[0], the value drawn for this card, as
                    // an index into BancoListaCards.AnoDaCarta.
                    AnoDaCarta[0].text = BancoListaCards.AnoDaCarta[BancoListaCards.Card_davez[0]].ToString();
                }
                else if (movercard1.ComCarta[PDaVez] == true && movercard1.Card1 != Conectores[PDaVez])
                {
                    Cards_Vermelho[PDaVez].SetActive(true);
                    Cards_Verde[PDaVez].SetActive(false);
                    Ano_Carta[0].SetActive(true);
                    AnoDaCarta[0].text = BancoListaCards.AnoDaCarta[BancoListaCards.Card_davez[0]].ToString();

                }
            }
        }
        if (ok_nao != 1)
        {
            // VerificaEncaixeCartas hides this message again two seconds later.
            InformaResultadoFalta.SetActive(true);
        }
    }
    /// <summary>
    /// Same steps as VerificaResposta1, for card 2: Card2, collider carta2 and year index 1.
    /// </summary>
    public void VerificaResposta2()
    {
        if (ok_nao == 1)
        {
            carta2.enabled = false;
            for (int PDaVez = 0; PDaVez < movercard2.ComCarta.Count; PDaVez++)
            {
                if (movercard2.ComCarta[PDaVez] == true && movercard2.Card2 == Conectores[PDaVez])
                {
                    Cards_Verde[PDaVez].SetActive(true);
                    Cards_Vermelho[PDaVez].SetActive(false);
                    Ano_Carta[1].SetActive(true);
                    AnoDaCarta[1].text = BancoListaCards.AnoDaCarta[BancoListaCards.Card_davez[1]].ToString();
                }
                else if (movercard2.ComCarta[PDaVez] == true && movercard2.Card2 != Conectores[PDaVez])
                {
                    Cards_Vermelho[PDaVez].SetActive(true);
                    Cards_Verde[PDaVez].SetActive(false);
                    Ano_Carta[1].SetActive(true);
                    AnoDaCarta[1].text = BancoListaCards.AnoDaCarta[BancoListaCards.Card_davez[1]].ToString();
                }
            }
        }
        if (ok_nao != 1)
        {
            InformaResultadoFalta.SetActive(true);
        }
    }
    public void VerificaResposta3()
    {
        if (ok_nao == 1)
        {
            carta3.enabled = false;
            for (int PDaVez = 0; PDaVez < movercard3.ComCarta.Count; PDaVez++)
            {
                if (movercard3.ComCarta[PDaVez] == true && movercard3.Card3 == Conectores[PDaVez])
                {
                    Cards_Verde[PDaVez].SetActive(true);
                    Cards_Vermelho[PDaVez].SetActive(false);
                    Ano_Carta[2].SetActive(true);
                    AnoDaCarta[2].text = BancoListaCards.AnoDaCarta[BancoListaCards.Card_davez[2]].ToString();
                }
                else if (movercard3.ComCarta[PDaVez] == true && movercard3.Card3 != Conectores[PDaVez])
                {
                    Cards_Vermelho[PDaVez].SetActive(true);
                    Cards_Verde[PDaVez].SetActive(false);
                    Ano_Carta[2].SetActive(true);
                    AnoDaCarta[2].text = BancoListaCards.AnoDaCarta[BancoListaCards.Card_davez[2]].ToString();
                }
            }
        }
        if (ok_nao != 1)
        {
            InformaResultadoFalta.SetActive(true);
        }
    }
    public void VerificaResposta4()
    {
        if (ok_nao == 1)
        {
            carta4.enabled = false;
            for (int PDaVez = 0; PDaVez < movercard4.ComCarta.Count; PDaVez++)
            {
                if (movercard4.ComCarta[PDaVez] == true && movercard4.Card4 == Conectores[PDaVez])
                {
                    Cards_Verde[PDaVez].SetActive(true);
                    Cards_Vermelho[PDaVez].SetActive(false);
                    Ano_Carta[3].SetActive(true);
                    AnoDaCarta[3].text = BancoListaCards.AnoDaCarta[BancoListaCards.Card_davez[3]].ToString();
                }
                else if (movercard4.ComCarta[PDaVez] == true && movercard4.Card4 != Conectores[PDaVez])
                {
                    Cards_Vermelho[PDaVez].SetActive(true);
                    Cards_Verde[PDaVez].SetActive(false);
                    Ano_Carta[3].SetActive(true);
                    AnoDaCarta[3].text = BancoListaCards.AnoDaCarta[BancoListaCards.Card_davez[3]].ToString();
                }
            }
        }
        if (ok_nao != 1)
        {
            InformaResultadoFalta.SetActive(true);
        }
    }
    /// <summary>
    /// Same steps as VerificaResposta1, for card 5: Card5, collider carta5 and year index 4.
    /// </summary>
    public void VerificaResposta5()
    {
        if (ok_nao == 1)
        {
            carta5.enabled = false;
            for (int PDaVez = 0; PDaVez < movercard5.ComCarta.Count; PDaVez++)
            {
                if (movercard5.ComCarta[PDaVez] == true && movercard5.Card5 == Conectores[PDaVez])
                {
                    Cards_Verde[PDaVez].SetActive(true);
                    Cards_Vermelho[PDaVez].SetActive(false);
                    Ano_Carta[4].SetActive(true);
                    AnoDaCarta[4].text = BancoListaCards.AnoDaCarta[BancoListaCards.Card_davez[4]].ToString();
                }
                else if (movercard5.ComCarta[PDaVez] == true && movercard5.Card5 != Conectores[PDaVez])
                {
                    Cards_Vermelho[PDaVez].SetActive(true);
                    Cards_Verde[PDaVez].SetActive(false);
                    Ano_Carta[4].SetActive(true);
                    AnoDaCarta[4].text = BancoListaCards.AnoDaCarta[BancoListaCards.Card_davez[4]].ToString();
                }
            }
        }
        if (ok_nao != 1)
        {
            InformaResultadoFalta.SetActive(true);
        }
    }
    public void VoltarNormal()
    {
        // Runs every frame while the card panel is hidden. It clears all green, red and year
        // feedback and re-enables the five colliders, so each new visit to the panel starts
        // unchecked.
        if (Image_Cards.activeSelf == false)
        {
            Cards_Vermelho[0].SetActive(false);
            Cards_Vermelho[1].SetActive(false);
            Cards_Vermelho[2].SetActive(false);
            Cards_Vermelho[3].SetActive(false);
            Cards_Vermelho[4].SetActive(false);
            Cards_Verde[0].SetActive(false);
            Cards_Verde[1].SetActive(false);
            Cards_Verde[2].SetActive(false);
            Cards_Verde[3].SetActive(false);
            Cards_Verde[4].SetActive(false);
            Ano_Carta[0].SetActive(false);
            Ano_Carta[1].SetActive(false);
            Ano_Carta[2].SetActive(false);
            Ano_Carta[3].SetActive(false);
            Ano_Carta[4].SetActive(false);
            carta1.enabled = true;
            carta2.enabled = true;
            carta3.enabled = true;
            carta4.enabled = true;
            carta5.enabled = true;
        }
    }
    public void Revelar_GanharPontosCartas()
    {
        // Acts only when all five slots show green; otherwise the call does nothing.
        if (Cards_Verde[0].activeSelf == true && Cards_Verde[1].activeSelf == true && Cards_Verde[2].activeSelf == true && Cards_Verde[3].activeSelf == true && Cards_Verde[4].activeSelf == true)
        {
            // GanhouPontos guards the server call, so repeated calls before
            // VerificarGanhoPontosCarta clears the flag register only once.
            if(GanhouPontos == false)
            {
                ServidorJogo.RegistrarTecnologia();
            }
            
            GanhouPontos = true;
            ProtecaoRevelar.SetActive(true);
        }
    }
    public void ProtecaoDesativadoRevela()
    {
        ProtecaoRevelar.SetActive(false);
    }
    public void VerificarGanhoPontosCarta()
    {
        // Trace after a reveal with Pontos_Cartas at 0: frame 1 passes 0, counts 1 and sets 100.
        // Frame 2 passes 100, counts 2, and then points, counter and flag are reset. From frame 3
        // on, 0 is passed. GJ therefore gets 100 on exactly one frame per reveal.
        GJ.RecebePontosganhou(Pontos_Cartas);
        if(GanhouPontos == true)
        {
            GanhouPontosCarta += 1;
            Pontos_Cartas = 100;
            if(GanhouPontosCarta > 1)
            {
                Pontos_Cartas = 0;
                GanhouPontosCarta = 0;
                GanhouPontos = false;
            }
        }

    }

}
