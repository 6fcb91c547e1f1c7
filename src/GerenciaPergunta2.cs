/*
 * Runs question set p02 with the same flow as set p01, using the keys "perguntaP02" and
 * "inFormaP02" and the arrays of BancoPerguntas ending in 2. An answer from Respondeu2 or the
 * Enter key is logged through ServidorJogo.RegistrarQuiz as "p02" and compared with Respostas2.
 * The result code in CertoErrado drives the green or red panel each frame. A right answer saves
 * the next question index and arms a one-frame reward that VerificarGanhoMoeda passes to
 * GerenciadorDoJogo. The next-question buttons move the note index, and the completion panel opens
 * when that index reaches its count.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class GerenciaPergunta2 : MonoBehaviour
{
    /// <summary>
    /// Looked up in Start by the "GameController" tag and used on every Update, so the scene must
    /// contain that object with a GerenciadorDoJogo.
    /// </summary>
    private GerenciadorDoJogo GJ;
    public ZoomQuizPatente ImagemZoomPatente;
    public ListaDasPerguntas BancoPerguntas;
    public InputField RespostaJogador2;
    public int pdavez2;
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
    public Text MinhaPerguta2;

    [Header("Pega as Imagens da Patentes")]
    public Image imagem;

    public bool pode;
    public int sorteio2;

    [Header("Valor da moeda Epoca2")]
    public int valor_moeda_epc2;
    /// <summary>
    /// Amount of the last right answer: the full valor_moeda_epc2, or half of it after the hint.
    /// MoedaGanha2 shows it.
    /// </summary>
    public int moeda_total;
    /// <summary>
    /// Counts SomarMoedas calls during a reward: 1 while the amount is exposed, 2 when it is
    /// cleared.
    /// </summary>
    public int moeda_total2;
    /// <summary>
    /// Sent to RecebeMoedaganhou on every frame. It holds the reward for a single frame after a
    /// right answer and is 0 otherwise.
    /// </summary>
    public int moeda_epc2;

    [Header("..........Valor Pontos..........")]
    public int valor_Pontos_epc2;
    /// <summary>
    /// Points versions of moeda_total, moeda_total2 and moeda_epc2, set and cleared alongside them.
    /// </summary>
    public int Pontos_total;
    public int Pontos_total2;
    public int Pontos_epc2;

    [Header("...................................................Painel Resultado.................................................")]
    public GameObject PainelResultadoVermelho;
    public GameObject PainelResultadoVerde;
    public Text AcertouErrou;
    public Text MoedaGanha2;
    /// <summary>
    /// 0 means no pending result, 1 wrong and 2 right. Because ChamaResultado reactivates the
    /// matching panel each frame, every handler that hides a panel also resets this to 0.
    /// </summary>
    public int CertoErrado;
    public float tempoResultado;

    [Header("dicas")]
    public bool somaTotal;
    public bool somaMetade;
    /// <summary>
    /// Set once the hint is opened for this question. It halves the reward and goes to
    /// RegistrarQuiz as 1.
    /// </summary>
    public bool errado;
    /// <summary>
    /// A right answer sets it to 2. ZerarDica2, BtVoltarMapaVerificaVerde and QuizCompletoFecha2
    /// set it to 0.
    /// </summary>
    public int dica2;

    [Header("Salva o numero do informativo da pergunta e depois o remove")]
    public int InformaSalvo2;

    [Header("Painel Quiz Completo Epoca3")]
    public GameObject Quiz_Completo;

    [Header("Painel Protetor UI Quiz")]
    public GameObject PainelQuiz2;
    public GameObject ProtetorUIQuiz;

    public int EstrelaRosto2;


    [Header("São as variaves para salvar o valor das perguntas")]
    public int ValorTotalPerguntasP02;
    /// <summary>
    /// Mirror of the saved question index, reloaded on every Update. It selects the expected answer
    /// in Respostas2.
    /// </summary>
    public int Numero_p02_Pergunta;
    /// <summary>
    /// Holds the next question index to save and keeps it between answers, which matters when the
    /// saved index is 0.
    /// </summary>
    public int Recebe_N_Pergunta;

    [Space(20)]
    public int ValorTotalInformaP02;
    public int Numero_p02_Informa;   
    public int Recebe_N_Informa;




    // Start is called before the first frame update
    void Start()
    {
        GJ = GameObject.FindGameObjectWithTag("GameController").GetComponent<GerenciadorDoJogo>();
        // Before the first Update: the saved indexes are read first, so the guard in ExibePergunta2
        // compares the saved index, not the Inspector value of Numero_p02_Pergunta.
        VerificaPerguntaAtual();
        ExibePergunta2();

    }

    // Update is called once per frame
    void Update()
    {
        // Call order per frame: BotaoRespondeu can set CertoErrado and ChamaResultado shows it in
        // the same frame. VerificarGanhoMoeda reads the reward before SomarMoedas sets or clears
        // it, which delays the payout by one frame.
        BotaoRespondeu();
        ChamaResultado();
        VerificarGanhoMoeda();
        SomarMoedas();
        BtConfirmaProtetor();
        CompletoQuizEpoca2();
        VerificaProtetorQuiz();
        // Reloading the indexes last means an index saved this frame is in the fields for the next
        // frame.
        VerificaPerguntaAtual();
       

    }

    public void ExibePergunta2()
    {       

        // The guard uses the field, while the arrays use the PlayerPrefs value directly. They
        // match whenever an Update has run since the last save.
        if (Numero_p02_Pergunta != ValorTotalPerguntasP02)
        {
            MinhaPerguta2.text = "Pergunta:  " + BancoPerguntas.Perguntas2[PlayerPrefs.GetInt("perguntaP02")];

            imagem.sprite = BancoPerguntas.ImagensQuiz2[PlayerPrefs.GetInt("perguntaP02")];
        }

    }

    /// <summary>
    /// Flags the question as helped, so the next right answer pays half. In this class errado is
    /// cleared in BtQuizProximaP2, BtVoltarMapaVerificaVerde and ResetarRosto_2.
    /// </summary>
    public void ExibeDica2()
    {
        // Shows the hint image for the saved question in place of the question image.
        // ExibePergunta2 restores the question image.
        imagem.sprite = BancoPerguntas.DicasImagem2[PlayerPrefs.GetInt("perguntaP02")];

        errado = true;
    }



    public void VerificaPerguntaAtual()
    {

        Numero_p02_Pergunta = PlayerPrefs.GetInt("perguntaP02");      

        Numero_p02_Informa = PlayerPrefs.GetInt("inFormaP02");
    }

    public void Respondeu2()
    {

        // Blocked while either result panel is visible or the quiz panel is hidden, so an answer
        // can't be scored twice before its panel closes.
        if (!PainelResultadoVerde.activeSelf && !PainelResultadoVermelho.activeSelf && PainelQuiz2.activeSelf)
        {
            // Sends every attempt to the server log before the check, with the expected answer and
            // the hint flag as 1 or 0.
            ServidorJogo.RegistrarQuiz("p02", Numero_p02_Pergunta, RespostaJogador2.text, BancoPerguntas.Respostas2[Numero_p02_Pergunta], errado ? 1 : 0);

            // Only letter case is ignored. Any other difference, such as spacing or accents, makes
            // the answer wrong.
            if (RespostaJogador2.text.ToLower() == BancoPerguntas.Respostas2[Numero_p02_Pergunta].ToLower())  //esse e o lower transforma tudo em minusculas e comparar com a resposta tudo em minusculas
            {
                // A right answer at the stop value still opens the green panel and pays, but it
                // leaves the saved index as it is.
                if (Numero_p02_Pergunta != ValorTotalPerguntasP02)
                {
                    // Example: saved index 5 gives 6. From index 0 the result is Recebe_N_Pergunta
                    // + 1, which is 1 only if that field is 0, as after ResetarRosto_2.
                    if (Numero_p02_Pergunta > 0)
                    {

                        Recebe_N_Pergunta = Numero_p02_Pergunta;
                        Recebe_N_Pergunta += 1;


                    }

                    else
                    {

                        Recebe_N_Pergunta += 1;

                    }

                 

                    // Numero_p02_Pergunta follows on the next Update. The next question is
                    // displayed by BtQuizProximaP2 or BtVoltarMapaVerificaVerde through
                    // ExibePergunta2.
                    PlayerPrefs.SetInt("perguntaP02", Recebe_N_Pergunta);

                   
                }
                RespostaJogador2.text = ""; //limpa a caixa de resposta

                CertoErrado = 2;

                //soma o valor das moedas
                dica2 = 2;

                // dica2 is 2 by this point, so only errado decides the reward. Example:
                // valor_moeda_epc2 of 9 gives 9 without the hint and 9 / 2 = 4 with it, because
                // the integer division truncates.
                if (dica2 == 2 && errado == false)
                {
                   
                    moeda_total = valor_moeda_epc2;
                    somaTotal = true;

                    BarraMoedas.color = Color.yellow;

                    Pontos_total = valor_Pontos_epc2;

                    BarraPontos.color = Color.green;
                }

                if (dica2 == 2 && errado == true)
                {

                    moeda_total = valor_moeda_epc2 / 2;
                    somaMetade = true;

                    BarraMoedas.color = Color.yellow;

                    Pontos_total = valor_Pontos_epc2 / 2;

                    BarraPontos.color = Color.green;

                }

            }
            else
            {
                // A wrong answer opens the red panel only. The index and reward are unchanged, and
                // errado stays set, so a retry after the hint pays half.
                CertoErrado = 1;

                RespostaJogador2.text = ""; //limpa a caixa de resposta
            }


        }



    }

    /// <summary>
    /// Keyboard path with the same guard, log call, comparison and reward as Respondeu2. Both
    /// copies must be kept in step.
    /// </summary>
    public void BotaoRespondeu()
    {

         if (!PainelResultadoVerde.activeSelf && !PainelResultadoVermelho.activeSelf && PainelQuiz2.activeSelf)
        {
            if (Input.GetKeyDown(KeyCode.KeypadEnter) || Input.GetKeyDown(KeyCode.Return))  
            {
                ServidorJogo.RegistrarQuiz("p02", Numero_p02_Pergunta, RespostaJogador2.text, BancoPerguntas.Respostas2[Numero_p02_Pergunta], errado ? 1 : 0);

                if (RespostaJogador2.text.ToLower() == BancoPerguntas.Respostas2[Numero_p02_Pergunta].ToLower())  //esse e o lower transforma tudo em minusculas e comparar com a resposta tudo em minusculas
                {
                    if (Numero_p02_Pergunta != ValorTotalPerguntasP02)
                    {
                        if (Numero_p02_Pergunta > 0)
                        {

                            Recebe_N_Pergunta = Numero_p02_Pergunta;
                            Recebe_N_Pergunta += 1;


                        }

                        else
                        {

                            Recebe_N_Pergunta += 1;

                        }

                   

                        PlayerPrefs.SetInt("perguntaP02", Recebe_N_Pergunta);



                    }
                    RespostaJogador2.text = ""; //limpa a caixa de resposta

                    CertoErrado = 2;

                    //soma o valor das moedas
                    dica2 = 2;

                    if (dica2 == 2 && errado == false)
                    {

                        moeda_total = valor_moeda_epc2;
                        somaTotal = true;

                        BarraMoedas.color = Color.yellow;

                        Pontos_total = valor_Pontos_epc2;

                        BarraPontos.color = Color.green;
                    }

                    if (dica2 == 2 && errado == true)
                    {

                        moeda_total = valor_moeda_epc2 / 2;
                        somaMetade = true;

                        BarraMoedas.color = Color.yellow;

                        Pontos_total = valor_Pontos_epc2 / 2;

                        BarraPontos.color = Color.green;

                    }

                }
                else
                {
                    CertoErrado = 1;

                    RespostaJogador2.text = ""; //limpa a caixa de resposta
                }


            }
        }


    }

    /// <summary>
    /// Exposes an armed reward for exactly one frame. Trace with the counters at 0 and an amount of
    /// 9: the first call gives moeda_total2 = 1 and moeda_epc2 = 9. The next call gives a counter
    /// of 2, resets both to 0 and clears somaTotal. VerificarGanhoMoeda, which runs earlier in
    /// Update, therefore sends 9 once.
    /// </summary>
    public void SomarMoedas()
    {

        if (somaTotal == true)
        {
            //soma valor e se passar de 1 zera tudo
            moeda_total2 += 1;
            moeda_epc2 = moeda_total;
            if (moeda_total2 > 1)
            {
                moeda_total2 = 0;
                moeda_epc2 = 0;
                somaTotal = false;
            }

            Pontos_total2 += 1;
            Pontos_epc2 = Pontos_total;
            if (Pontos_total2 > 1)
            {
                Pontos_total2 = 0;
                Pontos_epc2 = 0;
                somaTotal = false;
            }
        }

        // Same one-frame pulse for the half reward; moeda_total already holds the halved amount.
        if (somaMetade == true)
        {
            //soma valor e se passar de 1 zera tudo
            moeda_total2 += 1;
            moeda_epc2 = moeda_total;
            if (moeda_total2 > 1)
            {
                moeda_total2 = 0;
                moeda_epc2 = 0;
                somaMetade = false;
            }

            Pontos_total2 += 1;
            Pontos_epc2 = Pontos_total;
            if (Pontos_total2 > 1)
            {
                Pontos_total2 = 0;
                Pontos_epc2 = 0;
                somaMetade = false;
            }

        }

    }

    /// <summary>
    /// Runs every frame, rewriting the texts while CertoErrado is 2. The note comes from the note
    /// index, which advances only when the green panel is closed.
    /// </summary>
    public void ChamaResultado()
    { 

        if (CertoErrado == 2)
        {
            //ativa o painel que informa que acertou!
            PainelResultadoVerde.SetActive(true);

            BtProximoP.SetActive(true);

            MinhaPerguta2.text = "";

            AcertouErrou.text = "Parabéns você acertou!";
            MoedaGanha2.text = "Ganhou " + moeda_total.ToString() + " Moedas " + "Ganhou " + Pontos_total.ToString() + " Pontos";
           
           
            MinhaPerguta2.text = "Informativo:  " + BancoPerguntas.Informativo2[Numero_p02_Informa];
        }
        else if (CertoErrado == 1)
        {
            //ativa o painel que informa que esta errado!

            PainelResultadoVermelho.SetActive(true);

            // Stays until BtQuizVoltarP2 or BtVoltarMapaVerificaVermelho resets CertoErrado.
            BtVoltaP.SetActive(true);

            AcertouErrou.text = "Resposta errada!";
           
        }


    }

    /// <summary>
    /// Polled each frame, ProtetorConfirma is active exactly while a result panel is shown.
    /// </summary>
    public void BtConfirmaProtetor()
    {
        if (PainelResultadoVerde.activeSelf || PainelResultadoVermelho.activeSelf)
        {
            ProtetorConfirma.SetActive(true);
        }
        else
        {
            ProtetorConfirma.SetActive(false);
        }
    }

    /// <summary>
    /// Runs on every Update and passes zeros except during the SomarMoedas pulse.
    /// </summary>
    public void VerificarGanhoMoeda()
    {
        GJ.RecebeMoedaganhou(moeda_epc2);

        GJ.RecebePontosganhou(Pontos_epc2);
    }

    /// <summary>
    /// Resets dica2 and returns both bars to translucent white (alpha 150 of 255), but leaves
    /// errado set.
    /// </summary>
    public void ZerarDica2()
    {

        dica2 = 0;

        BarraMoedas.color = new Color32(255, 255, 255, 150);
        BarraPontos.color = new Color32(255, 255, 255, 150);
    }



    public void BtQuizProximaP2()
    {

        // Hides the green panel and shows the question the answer saved.
        PainelResultadoVerde.SetActive(false);
        CertoErrado = 0;

        ExibePergunta2();

        ImagemZoomPatente.numero = 0;
        ImagemZoomPatente.alteracao = 0;
       

        errado = false;

        // Advances the note index after ExibePergunta2, from the value last copied by Update, with
        // the same 0 case as the question index. It stops at ValorTotalInformaP02.
        if (Numero_p02_Informa != ValorTotalInformaP02)
        {
            if (Numero_p02_Informa > 0)
            {
                Recebe_N_Informa = Numero_p02_Informa;
                Recebe_N_Informa += 1;
            }
            else
            {
                Recebe_N_Informa += 1;
            }


            PlayerPrefs.SetInt("inFormaP02", Recebe_N_Informa);
        }
    }

    /// <summary>
    /// Hides the red panel and keeps every index, so the same question is asked again.
    /// </summary>
    public void BtQuizVoltarP2()
    {
        PainelResultadoVermelho.SetActive(false);
        CertoErrado = 0;
    }

    /// <summary>
    /// Back to the map from the green panel advances the note index and clears errado just like
    /// BtQuizProximaP2, and also resets the bars.
    /// </summary>
    public void BtVoltarMapaVerificaVerde()
    {

        // Acts only while the green panel is up, so leaving from any other state doesn't move the
        // note.
        if (PainelResultadoVerde.activeSelf)
        {
            PainelResultadoVerde.SetActive(false);
            CertoErrado = 0;

            ExibePergunta2();

            ImagemZoomPatente.numero = 0;
            ImagemZoomPatente.alteracao = 0;

           
            dica2 = 0;
            errado = false;

            BarraMoedas.color = new Color32(255, 255, 255, 150);
            BarraPontos.color = new Color32(255, 255, 255, 150);

            if (Numero_p02_Informa != ValorTotalInformaP02)
            {
                if (Numero_p02_Informa > 0)
                {
                    Recebe_N_Informa = Numero_p02_Informa;
                    Recebe_N_Informa += 1;
                }
                else
                {
                    Recebe_N_Informa += 1;
                }


                PlayerPrefs.SetInt("inFormaP02", Recebe_N_Informa);
            }

        }


    }

    public void BtVoltarMapaVerificaVermelho()
    {
        // Only hides the red panel; the question stays unanswered.
        if (PainelResultadoVermelho.activeSelf)
        {
            PainelResultadoVermelho.SetActive(false);
            CertoErrado = 0;


        }



    }

    public void CompletoQuizEpoca2()
    {

        // Polled each frame. Nothing in this class hides Quiz_Completo or clears EstrelaRosto2
        // once they are set.
        if (Numero_p02_Informa == ValorTotalInformaP02)
        {
            Quiz_Completo.SetActive(true);

            EstrelaRosto2 = 1;
        }

    }

    public void QuizCompletoFecha2()
    {
        // Clears the result state, zoom, dica2 and bars, while Quiz_Completo stays active.
        CertoErrado = 0;

        ImagemZoomPatente.numero = 0;
        ImagemZoomPatente.alteracao = 0;

        dica2 = 0;

        BarraMoedas.color = new Color32(255, 255, 255, 150);
        BarraPontos.color = new Color32(255, 255, 255, 150);
    }

    public void VerificaProtetorQuiz()
    {

        // ProtetorUIQuiz is shown only while both Quiz_Completo and PainelQuiz2 are active.
        if (Quiz_Completo.activeSelf && PainelQuiz2.activeSelf)
        {
            ProtetorUIQuiz.SetActive(true);
        }
        else
        {
            ProtetorUIQuiz.SetActive(false);
        }
    }

    /// <summary>
    /// Restarts set p02 from the first question and note, with the counters and the hint flag. The
    /// fields read the zeros on the next Update.
    /// </summary>
    public void ResetarRosto_2()
    {
        PlayerPrefs.SetInt("perguntaP02", 0);
        PlayerPrefs.SetInt("inFormaP02", 0);
        // These must return to 0 because advancing from index 0 adds 1 to them. If they kept their
        // old values, the first saved index would skip past 1.
        Recebe_N_Pergunta = 0;
        Recebe_N_Informa = 0;
        errado = false;
       
    }
}
