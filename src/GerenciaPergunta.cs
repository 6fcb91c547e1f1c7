/*
 * Runs question set p01 of a typed-answer quiz, keeping the question index and the note index in
 * PlayerPrefs ("perguntaP01", "inFormaP01") and copying both into fields on every Update. An
 * answer sent by Enter in BotaoRespondeu or by Respondeu is logged through
 * ServidorJogo.RegistrarQuiz and compared case-insensitively with BancoPerguntas.Respostas.
 * CertoErrado holds the outcome, and ChamaResultado shows it as the green or red panel each frame.
 * A right answer saves the next question index and arms a reward that SomarMoedas exposes for one
 * frame and VerificarGanhoMoeda passes to GerenciadorDoJogo. The next-question buttons advance the
 * note index, and that index drives the completion panel.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class GerenciaPergunta : MonoBehaviour
{
    /// <summary>
    /// Found in Start by the "GameController" tag. VerificarGanhoMoeda calls it on every Update, so
    /// an object with that tag and a GerenciadorDoJogo must already be in the scene.
    /// </summary>
    private GerenciadorDoJogo GJ;
    public ZoomQuizPatente ImagemZoomPatente;
    public ListaDasPerguntas BancoPerguntas;
    public InputField RespostaJogador;
    public int pdavez;
    public int Certo;

    [Header("botões")]
    public GameObject BtProximoP;
    public GameObject BtVoltaP;
    public GameObject btDicas;
  
    [Header("feedback BarraMoedas")]
    public Image BarraMoedas;
    public Image BarraPontos;
    
    [Header("Ativa e Desativa a proteção do botão confirmar pergunta")]
    public GameObject ProtetorConfirma;

    [Header("...................................................Texto Escrito.................................................")]
    public Text MinhaPerguta;

    [Header("Pega as Imagens da Patentes")]
    public Image imagem;

    public bool pode;
    public int sorteio;

    [Header("Valor da moeda Epoca1")]
    public int valor_moeda_epc1;
    /// <summary>
    /// Reward of the last right answer: the full valor_moeda_epc1 without the hint, or half of it
    /// with the hint. MoedaGanha also shows this value.
    /// </summary>
    public int moeda_total;
    /// <summary>
    /// Frame counter for SomarMoedas: it is 1 on the frame the reward is exposed and 2 on the frame
    /// it is cleared.
    /// </summary>
    public int moeda_total1;
    /// <summary>
    /// Passed to GerenciadorDoJogo.RecebeMoedaganhou on every Update, and zero outside the short
    /// window SomarMoedas opens after a right answer.
    /// </summary>
    public int moeda_epc1;

    [Header("..........Valor Pontos..........")]
    public int valor_Pontos_epc1;
    /// <summary>
    /// Points counterparts of moeda_total, moeda_total1 and moeda_epc1, filled and cleared in the
    /// same steps.
    /// </summary>
    public int Pontos_total;
    public int Pontos_total1;
    public int Pontos_epc1;

    [Header("...................................................Painel Resultado.................................................")]
    public GameObject PainelResultadoVermelho;
    public GameObject PainelResultadoVerde;
    public Text AcertouErrou;
    public Text MoedaGanha;
    /// <summary>
    /// Outcome of the last answer: 0 none, 1 wrong, 2 right. ChamaResultado reopens the matching
    /// panel every frame, so a handler that closes a result panel must also set this back to 0, or
    /// the panel comes back on the next frame.
    /// </summary>
    public int CertoErrado;
    public float tempoResultado;

    [Header("dicas")]
    public bool somaTotal;
    public bool somaMetade;
    /// <summary>
    /// True once the hint has been opened for the current question. It halves the reward and is
    /// sent to RegistrarQuiz as 1.
    /// </summary>
    public bool errado;
    /// <summary>
    /// Set to 2 by a right answer and to 0 by ZerarDica, BtVoltarMapaVerificaVerde and
    /// QuizCompletoFecha.
    /// </summary>
    public int dica;

    [Header("Salva o numero do informativo da pergunta e depois o remove")]
    public int InformaSalvo;

    [Header("Painel Quiz Completo Epoca3")]
    public GameObject Quiz_Completo;

    [Header("Painel Protetor UI Quiz")]
    public GameObject PainelQuiz;
    public GameObject ProtetorUIQuiz;

    public int EstrelaRosto1;

    [Header("São as variaves para salvar o valor das perguntas")]
    public int ValorTotalPerguntasP01;
    /// <summary>
    /// Copy of the saved question index, refreshed on every Update. It picks the expected answer.
    /// </summary>
    public int Numero_p01_Pergunta;
    /// <summary>
    /// Next question index to save. It keeps its value between answers, which matters when the
    /// saved index is 0 (see Respondeu).
    /// </summary>
    public int Recebe_N_Pergunta;

    [Space(20)]
    public int ValorTotalInformaP01;
    public int Numero_p01_Informa;
    public int Recebe_N_Informa;



    // Start is called before the first frame update
    void Start()
    {
        // GJ must be set before the first Update, because VerificarGanhoMoeda uses it on every
        // frame.
        GJ = GameObject.FindGameObjectWithTag("GameController").GetComponent<GerenciadorDoJogo>();
        // Update has not run yet: the saved indexes are read first, so the guard in ExibePergunta
        // sees the saved index, not the Inspector value of Numero_p01_Pergunta.
        VerificaPerguntaAtual();
        ExibePergunta();

    }

    // Update is called once per frame
    void Update()
    {
        // The order matters. An Enter answer handled in BotaoRespondeu is shown by ChamaResultado
        // in the same frame. Because VerificarGanhoMoeda runs before SomarMoedas, the reward
        // reaches GerenciadorDoJogo on the frame after SomarMoedas sets it.
        BotaoRespondeu();
        ChamaResultado();
        VerificarGanhoMoeda();
        SomarMoedas();
        BtConfirmaProtetor();
        CompletoQuizEpoca();
        VerificaProtetorQuiz();
        // Runs last, so an index saved during this frame is already in the fields when the next
        // frame's checks run.
        VerificaPerguntaAtual();
       

    }

    public void ExibePergunta()
    {       

        // The guard tests the field, but the arrays are indexed with the value read from
        // PlayerPrefs. The two agree once an Update has run since the last save.
        if (Numero_p01_Pergunta != ValorTotalPerguntasP01)
        {
            MinhaPerguta.text = "Pergunta:  " + BancoPerguntas.Perguntas[PlayerPrefs.GetInt("perguntaP01")];

            imagem.sprite = BancoPerguntas.ImagensQuiz[PlayerPrefs.GetInt("perguntaP01")];

            

        }


    }

    /// <summary>
    /// Marks the question as helped, so the next right answer pays half. BtQuizProximaP,
    /// BtVoltarMapaVerificaVerde and ResetarRosto_1 clear errado.
    /// </summary>
    public void ExibeDica()
    {
        // Swaps the question image for the hint image of the saved index. The next call to
        // ExibePergunta puts the question image back.
        imagem.sprite = BancoPerguntas.DicasImagem[PlayerPrefs.GetInt("perguntaP01")];

        errado = true;
    }

    public void VerificaPerguntaAtual()
    {       

        Numero_p01_Pergunta = PlayerPrefs.GetInt("perguntaP01");      

        Numero_p01_Informa = PlayerPrefs.GetInt("inFormaP01");
    }

    public void Respondeu()
    {

        // Answers only while no result panel is up and the quiz panel is shown, so one answer
        // can't be scored again before its panel is closed.
        if (!PainelResultadoVerde.activeSelf && !PainelResultadoVermelho.activeSelf && PainelQuiz.activeSelf)
        {
            // Every attempt is logged, right or wrong, before the comparison. The log includes the
            // expected answer and 1 if the hint was used.
            ServidorJogo.RegistrarQuiz("p01", Numero_p01_Pergunta, RespostaJogador.text, BancoPerguntas.Respostas[Numero_p01_Pergunta], errado ? 1 : 0);

            // Apart from letter case the strings must match exactly, so a different accent or an
            // extra space counts as wrong.
            if (RespostaJogador.text.ToLower() == BancoPerguntas.Respostas[Numero_p01_Pergunta].ToLower())  //esse e o lower transforma tudo em minusculas e comparar com a resposta tudo em minusculas
            {
                // At the stop value the answer still counts as right and pays, but the saved index
                // does not move.
                if (Numero_p01_Pergunta != ValorTotalPerguntasP01)
                {
                    // Example: saved index 3 gives 4. At index 0 the next value is
                    // Recebe_N_Pergunta plus 1, which is 1 when that field is 0, as after
                    // ResetarRosto_1.
                    if (Numero_p01_Pergunta > 0)
                    {

                        Recebe_N_Pergunta = Numero_p01_Pergunta;
                        Recebe_N_Pergunta += 1;              


                    }

                    else
                    {

                        Recebe_N_Pergunta += 1;

                    }

               

                    // The field catches up on the next Update. The new question appears only when
                    // BtQuizProximaP or BtVoltarMapaVerificaVerde calls ExibePergunta.
                    PlayerPrefs.SetInt("perguntaP01", Recebe_N_Pergunta);    

                   

                 
                }
                RespostaJogador.text = ""; //limpa a caixa de resposta

                CertoErrado = 2;

                //soma o valor das moedas
                dica = 2;

                // dica is always 2 at this point, so errado alone picks the reward. Example:
                // valor_moeda_epc1 of 15 pays 15 without the hint and 15 / 2 = 7 with it, because
                // integer division drops the remainder.
                if(dica == 2 && errado == false)
                {
                   
                    moeda_total = valor_moeda_epc1;
                    somaTotal = true;

                    BarraMoedas.color = Color.yellow;

                    Pontos_total = valor_Pontos_epc1;

                    BarraPontos.color = Color.green;
                }

                if (dica == 2 && errado == true)
                {

                    moeda_total = valor_moeda_epc1 / 2;
                    somaMetade = true;

                    BarraMoedas.color = Color.yellow;

                    Pontos_total = valor_Pontos_epc1 / 2;

                    BarraPontos.color = Color.green;

                }

            }
            else
            {
                // A wrong answer only opens the red panel. The index and reward stay as they are,
                // and errado is kept, so a retry after the hint still pays half.
                CertoErrado = 1;

                RespostaJogador.text = ""; //limpa a caixa de resposta
            }

        }

    }

    /// <summary>
    /// Same checks and effects as Respondeu, triggered by either Enter key. A change to scoring or
    /// index saving has to be made in both methods.
    /// </summary>
    public void BotaoRespondeu()
    {

        if (!PainelResultadoVerde.activeSelf && !PainelResultadoVermelho.activeSelf && PainelQuiz.activeSelf)
        {
            if (Input.GetKeyDown(KeyCode.KeypadEnter) || Input.GetKeyDown(KeyCode.Return))  
            {
                ServidorJogo.RegistrarQuiz("p01", Numero_p01_Pergunta, RespostaJogador.text, BancoPerguntas.Respostas[Numero_p01_Pergunta], errado ? 1 : 0);

                if (RespostaJogador.text.ToLower() == BancoPerguntas.Respostas[Numero_p01_Pergunta].ToLower())  //esse e o lower transforma tudo em minusculas e comparar com a resposta tudo em minusculas
                {
                    if (Numero_p01_Pergunta != ValorTotalPerguntasP01)
                    {
                        if (Numero_p01_Pergunta > 0)
                        {

                            Recebe_N_Pergunta = Numero_p01_Pergunta;
                            Recebe_N_Pergunta += 1;


                        }

                        else
                        {

                            Recebe_N_Pergunta += 1;

                        }



                        PlayerPrefs.SetInt("perguntaP01", Recebe_N_Pergunta);



                    }
                    RespostaJogador.text = ""; //limpa a caixa de resposta

                    CertoErrado = 2;

                    //soma o valor das moedas
                    dica = 2;

                    if (dica == 2 && errado == false)
                    {

                        moeda_total = valor_moeda_epc1;
                        somaTotal = true;

                        BarraMoedas.color = Color.yellow;

                        Pontos_total = valor_Pontos_epc1;

                        BarraPontos.color = Color.green;
                    }

                    if (dica == 2 && errado == true)
                    {

                        moeda_total = valor_moeda_epc1 / 2;
                        somaMetade = true;

                        BarraMoedas.color = Color.yellow;

                        Pontos_total = valor_Pontos_epc1 / 2;

                        BarraPontos.color = Color.green;

                    }

                }
                else
                {
                    CertoErrado = 1;

                    RespostaJogador.text = ""; //limpa a caixa de resposta
                }
            }

        }



    }

    /// <summary>
    /// Turns an armed reward into a value that lasts one frame. Trace with the counters at 0 and a
    /// reward of 15: the first call sets moeda_total1 to 1 and moeda_epc1 to 15. The second call
    /// raises the counter to 2, zeroes both fields and clears somaTotal. Because
    /// VerificarGanhoMoeda runs first, GerenciadorDoJogo is passed 15 in exactly one call.
    /// </summary>
    public void SomarMoedas()
    {

        if (somaTotal == true)
        {
            //soma valor e se passar de 1 zera tudo
            moeda_total1 += 1;
            moeda_epc1 = moeda_total;
            if (moeda_total1 > 1)
            {
                moeda_total1 = 0;
                moeda_epc1 = 0;
                somaTotal = false;
            }

            Pontos_total1 += 1;
            Pontos_epc1 = Pontos_total;
            if (Pontos_total1 > 1)
            {
                Pontos_total1 = 0;
                Pontos_epc1 = 0;
                somaTotal = false;
            }
        }

        // Same pulse for a half reward; moeda_total already holds the halved value.
        if (somaMetade == true)
        {
            //soma valor e se passar de 1 zera tudo
            moeda_total1 += 1;
            moeda_epc1 = moeda_total;
            if (moeda_total1 > 1)
            {
                moeda_total1 = 0;
                moeda_epc1 = 0;
                somaMetade = false;
            }

            Pontos_total1 += 1;
            Pontos_epc1 = Pontos_total;
            if (Pontos_total1 > 1)
            {
                Pontos_total1 = 0;
                Pontos_epc1 = 0;
                somaMetade = false;
            }

        }

    }

    /// <summary>
    /// Runs every frame, so while CertoErrado is 2 the texts are rewritten on each frame. The note
    /// shown comes from the note index, which moves only after this panel is closed.
    /// </summary>
    public void ChamaResultado()
    { 

        if (CertoErrado == 2)
        {
            //ativa o painel que informa que acertou!
            PainelResultadoVerde.SetActive(true);

            BtProximoP.SetActive(true);

            MinhaPerguta.text = "";

            AcertouErrou.text = "Parabéns você acertou!";
            MoedaGanha.text = "Ganhou " + moeda_total.ToString() + " Moedas " + "Ganhou " + Pontos_total.ToString() + " Pontos";
           
           
            MinhaPerguta.text = "Informativo:  " + BancoPerguntas.Informativo[Numero_p01_Informa];
        }
        else if (CertoErrado == 1)
        {
            //ativa o painel que informa que esta errado!

            PainelResultadoVermelho.SetActive(true);

            // The red panel stays up until BtQuizVoltarP or BtVoltarMapaVerificaVermelho sets
            // CertoErrado to 0.
            BtVoltaP.SetActive(true);

            AcertouErrou.text = "Resposta errada!";
           
        }


    }

    public void BtConfirmaProtetor()
    {
        // Checked each frame, so ProtetorConfirma follows the result panels without any other
        // call.
        if (PainelResultadoVerde.activeSelf || PainelResultadoVermelho.activeSelf)
        {
            ProtetorConfirma.SetActive(true);
        }
        else
        {
            ProtetorConfirma.SetActive(false);
        }
    }

    public void VerificarGanhoMoeda()
    {
        // Called every frame, so outside the SomarMoedas pulse it passes zeros.
        GJ.RecebeMoedaganhou(moeda_epc1);

        GJ.RecebePontosganhou(Pontos_epc1);
    }

    public void ZerarDica()
    {

        // Clears only dica and fades both bars back to translucent white (alpha 150 of 255).
        // errado is left unchanged.
        dica = 0;

        BarraMoedas.color = new Color32(255, 255, 255, 150);
        BarraPontos.color = new Color32(255, 255, 255, 150);
    }



    public void BtQuizProximaP()
    {

        // Closes the green panel and shows the question saved by the answer.
        PainelResultadoVerde.SetActive(false);
        CertoErrado = 0;

        ExibePergunta();

        ImagemZoomPatente.numero = 0;
        ImagemZoomPatente.alteracao = 0;        

        errado = false;

        // The note index is advanced after ExibePergunta, from the value the last Update copied,
        // with the same 0 case as the question index. At the note count it stops, and
        // Quiz_Completo stays open.
        if (Numero_p01_Informa != ValorTotalInformaP01)
        {
            if (Numero_p01_Informa > 0)
            {
                Recebe_N_Informa = Numero_p01_Informa;
                Recebe_N_Informa += 1;
            }
            else
            {
                Recebe_N_Informa += 1;
            }


            PlayerPrefs.SetInt("inFormaP01", Recebe_N_Informa);
        }
    }

    /// <summary>
    /// Closes the red panel without touching any index, so the same question is asked again.
    /// </summary>
    public void BtQuizVoltarP()
    {
        PainelResultadoVermelho.SetActive(false);
        CertoErrado = 0;
    }

    /// <summary>
    /// Leaving for the map from the green panel advances the note index and clears errado just
    /// like BtQuizProximaP, and also resets the bars.
    /// </summary>
    public void BtVoltarMapaVerificaVerde()
    {

        // Does nothing unless the green panel is up, so leaving after a wrong answer, or without
        // answering, doesn't advance the note.
        if (PainelResultadoVerde.activeSelf)
        {
            PainelResultadoVerde.SetActive(false);
            CertoErrado = 0;

            ExibePergunta();

            ImagemZoomPatente.numero = 0;
            ImagemZoomPatente.alteracao = 0;          

            dica = 0;
            errado = false;

            BarraMoedas.color = new Color32(255, 255, 255, 150);
            BarraPontos.color = new Color32(255, 255, 255, 150);

            if (Numero_p01_Informa != ValorTotalInformaP01)
            {
                if (Numero_p01_Informa > 0)
                {
                    Recebe_N_Informa = Numero_p01_Informa;
                    Recebe_N_Informa += 1;
                }
                else
                {
                    Recebe_N_Informa += 1;
                }


                PlayerPrefs.SetInt("inFormaP01", Recebe_N_Informa);
            }

        }

        

    }

    public void BtVoltarMapaVerificaVermelho()
    {
        // Leaving from the red panel only closes it, and the question stays unanswered.
        if (PainelResultadoVermelho.activeSelf)
        {
            PainelResultadoVermelho.SetActive(false);
            CertoErrado = 0;


        }
      

    }

    public void CompletoQuizEpoca()
    {
        
        // Checked each frame. This class never closes Quiz_Completo or clears EstrelaRosto1 once
        // they are set.
        if (Numero_p01_Informa == ValorTotalInformaP01)
        {
            Quiz_Completo.SetActive(true);

            EstrelaRosto1 = 1;
        }

    }    

    public void QuizCompletoFecha()
    {
        // Resets the result state, zoom, dica and bars. Quiz_Completo is not deactivated here.
        CertoErrado = 0;

        ImagemZoomPatente.numero = 0;
        ImagemZoomPatente.alteracao = 0;          

        dica = 0;

        BarraMoedas.color = new Color32(255, 255, 255, 150);
        BarraPontos.color = new Color32(255, 255, 255, 150);
    }

    public void VerificaProtetorQuiz()
    {

        // ProtetorUIQuiz is up only while both Quiz_Completo and the quiz panel are active.
        if (Quiz_Completo.activeSelf && PainelQuiz.activeSelf)
        {
            ProtetorUIQuiz.SetActive(true);
        }
        else
        {
            ProtetorUIQuiz.SetActive(false);
        }
    }

    /// <summary>
    /// Restarts set p01 at the first question and note. The fields pick up the zeros on the next
    /// Update; the counters and the hint flag restart now.
    /// </summary>
    public void ResetarRosto_1()
    {         

        PlayerPrefs.SetInt("perguntaP01", 0);
        PlayerPrefs.SetInt("inFormaP01", 0);
        // The counters have to go back to 0, because at index 0 the advance adds 1 to them. If
        // they kept their old values, the next save would jump past 1.
        Recebe_N_Pergunta = 0;
        Recebe_N_Informa = 0;
        errado = false;
       
       
    }
    
}
