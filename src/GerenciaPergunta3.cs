/*
 * Runs the era-3 typed-answer quiz. It shows the question and image at the saved index
 * perguntaP03, compares the player's text with Respostas3 ignoring case, and on a correct answer
 * advances the saved index and sets a coin and point reward, halved if the hint was viewed. Update
 * polls every frame: the Enter-key submission, the result panels driven by CertoErrado, a
 * two-frame pulse that hands the reward to GerenciadorDoJogo, the button and panel protectors,
 * completion, and a refresh of both indexes from PlayerPrefs. The note index inFormaP03 lags the
 * question index until a green-panel button advances it, so the note shown matches the question
 * just answered.
 */
using UnityEngine;
using System;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class GerenciaPergunta3 : MonoBehaviour
{
    /// <summary>
    /// Found in Start by the GameController tag, and given the reward every frame through
    /// VerificarGanhoMoeda.
    /// </summary>
    GerenciadorDoJogo GJ;
    public ZoomQuizPatente ImagemZoomPatente;
    public ListaDasPerguntas BancoPerguntas;
    public InputField RespostaJogador3;
    public int pdavez3;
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
    public Text MinhaPerguta3;
    [Header("Pega as Imagens da Patentes")]
    public Image imagem;
    public bool pode;
    public int sorteio3;
    [Header("Valor da moeda Epoca3")]
    public int valor_moeda_epc3;
    /// <summary>
    /// Reward chosen by the last correct answer; shown in the green panel and copied into
    /// moeda_epc3 by SomarMoedas.
    /// </summary>
    public int moeda_total;
    /// <summary>
    /// Frame counter for the two-frame pulse in SomarMoedas.
    /// </summary>
    public int moeda_total3;
    /// <summary>
    /// Value handed to GerenciadorDoJogo every frame; it is nonzero on only one Update after a
    /// correct answer.
    /// </summary>
    public int moeda_epc3;

    [Header("..........Valor Pontos..........")]
    public int valor_Pontos_epc3;
    public int Pontos_total;
    public int Pontos_total3;
    public int Pontos_epc3;
    

    [Header("...................................................Painel Resultado.................................................")]
    public GameObject PainelResultadoVermelho;
    public GameObject PainelResultadoVerde;
    public Text AcertouErrou;
    public Text MoedaGanha3;
    /// <summary>
    /// 0 means no result pending, 1 wrong and 2 right; ChamaResultado reopens the matching panel
    /// every frame while it is nonzero, so each closing button must reset it to 0.
    /// </summary>
    public int CertoErrado;
    public float tempoResultado;

    [Header("dicas")]
    public bool somaTotal;
    public bool somaMetade;
    /// <summary>
    /// True once the hint has been viewed for the current question; it picks the halved reward.
    /// </summary>
    public bool errado;
    public int dica3;
    [Header("Salva o numero do informativo da pergunta e depois o remove")]
    public int InformaSalvo3;

    [Header("Painel Quiz Completo Epoca3")]
    public GameObject Quiz_Completo;

    [Header("Painel Quiz e Painel Protetor UI Quiz")]
    public GameObject PainelQuiz3;
    public GameObject ProtetorUIQuiz;
    public int EstrelaRosto3;

    [Header("São as variaves para salvar o valor das perguntas")]
    public int ValorTotalPerguntasP03;
    public int Numero_p03_Pergunta;
    public int Recebe_N_Pergunta;

    [Space(20)]
    public int ValorTotalInformaP03;
    public int Numero_p03_Informa;
    public int Recebe_N_Informa;




    // Start is called before the first frame update
    void Start()
    {
        GJ = GameObject.FindGameObjectWithTag("GameController").GetComponent<GerenciadorDoJogo>();
       
        

        // The saved indexes are read before the first Update, so the guard sees the saved index.
        VerificaPerguntaAtual();
        ExibePergunta3();
    }

    // Update is called once per frame
    void Update()
    {
        // Order matters: VerificarGanhoMoeda runs before SomarMoedas, so a value set by the pulse
        // is sent on the next frame, and VerificaPerguntaAtual runs last to refresh the indexes
        // for the next frame's checks.
        BotaoRespondeu();
        ChamaResultado();
        VerificarGanhoMoeda();
        SomarMoedas();
        BtConfirmaProtetor();
        CompletoQuizEpoca3();
        VerificaProtetorQuiz();
        VerificaPerguntaAtual();
        
        
    }
    //Faz Chamar a proxima pergunta
    public void ExibePergunta3()
    {
        // The guard uses the field read from PlayerPrefs, while the list index reads PlayerPrefs
        // directly; at the total nothing is updated.
        if(Numero_p03_Pergunta != ValorTotalPerguntasP03)
        {
            MinhaPerguta3.text = "Pergunta:  " + BancoPerguntas.Perguntas3[PlayerPrefs.GetInt("perguntaP03")];
            imagem.sprite = BancoPerguntas.ImagensQuiz3[PlayerPrefs.GetInt("perguntaP03")];
           
        }
        
    }
    /// <summary>
    /// Marks the hint as viewed so the next correct answer pays half. errado stays true until
    /// BtQuizProximaP3, BtVoltarMapaVerificaVerde or ResetarRosto_3 clears it.
    /// </summary>
    public void ExibeDica3()
    {
        // Swaps the question image for the hint image at the same index.
        imagem.sprite = BancoPerguntas.DicasImagem3[PlayerPrefs.GetInt("perguntaP03")];
        errado = true;
    }
    // Lê o numero da pergunta e do informativo atuais salvos
    public void VerificaPerguntaAtual()
    {
        Numero_p03_Pergunta = PlayerPrefs.GetInt("perguntaP03");
        Numero_p03_Informa = PlayerPrefs.GetInt("inFormaP03");
    }
    //Verifica se você digitou certo e exibe os paineis 
    public void Respondeu3()
    {
        // One submission per result: nothing happens while either result panel is open or while
        // the quiz panel is hidden.
        if(PainelResultadoVerde.activeSelf == false && PainelResultadoVermelho.activeSelf == false && PainelQuiz3.activeSelf == true)
        {
            // The last argument reports whether the hint was viewed (1) or not (0).
            ServidorJogo.RegistrarQuiz("p03", Numero_p03_Pergunta, RespostaJogador3.text, BancoPerguntas.Respostas3[Numero_p03_Pergunta], errado ? 1 : 0);

            // ToLower on both sides makes the match ignore case; spaces are not trimmed, so an
            // extra space counts as wrong.
            if (RespostaJogador3.text.ToLower() == BancoPerguntas.Respostas3[Numero_p03_Pergunta].ToLower())
            {
                if (Numero_p03_Pergunta != ValorTotalPerguntasP03)
                {

                    // At index 0 the field is incremented from its own value, which is 0 on a
                    // fresh component or after ResetarRosto_3, so 1 is saved; otherwise, for
                    // example, index 4 saves 5.
                    if (Numero_p03_Pergunta > 0)
                    {
                        Recebe_N_Pergunta = Numero_p03_Pergunta;
                        Recebe_N_Pergunta++;
                    }
                    else
                    {
                        Recebe_N_Pergunta++;
                    }
                    PlayerPrefs.SetInt("perguntaP03", Recebe_N_Pergunta);
                }
                
                RespostaJogador3.text = "";
                // Tells ChamaResultado to open the green panel on the next Update.
                CertoErrado = 2;
                
                
                dica3 = 2;
                // Exactly one of the two branches runs, chosen by errado, so either somaTotal or
                // somaMetade starts the pulse.
                if (dica3 == 2 && errado == false)
                {
                    moeda_total = valor_moeda_epc3;
                    somaTotal = true;
                    BarraMoedas.color = Color.yellow;
                    Pontos_total = valor_Pontos_epc3;
                    BarraPontos.color = Color.green;

                }
                if (dica3 == 2 && errado == true)
                {
                    // Integer division rounds down: 15 coins and 9 points give 7 and 4.
                    moeda_total = valor_moeda_epc3 / 2;
                    somaMetade = true;
                    BarraMoedas.color = Color.yellow;
                    Pontos_total = valor_Pontos_epc3 / 2;
                    BarraPontos.color = Color.green;

                }
                
            }
            else
            {
                // The saved index is left unchanged, so the same question is asked again after the
                // red panel closes.
                CertoErrado = 1;
                RespostaJogador3.text = "";
            }

            
        }
    }
    /// <summary>
    /// Keyboard path of Respondeu3, fired by Return or keypad Enter, with the same guard, scoring
    /// and index advance.
    /// </summary>
    public void BotaoRespondeu()
    {
        if (PainelResultadoVerde.activeSelf == false && PainelResultadoVermelho.activeSelf == false && PainelQuiz3.activeSelf == true)
        {
            if (Input.GetKeyDown(KeyCode.Return) || Input.GetKeyDown(KeyCode.KeypadEnter))
            {
                ServidorJogo.RegistrarQuiz("p03", Numero_p03_Pergunta, RespostaJogador3.text, BancoPerguntas.Respostas3[Numero_p03_Pergunta], errado ? 1 : 0);

                if (RespostaJogador3.text.ToLower() == BancoPerguntas.Respostas3[Numero_p03_Pergunta].ToLower())
                {
                    if (Numero_p03_Pergunta != ValorTotalPerguntasP03)
                    {

                        if (Numero_p03_Pergunta > 0)
                        {
                            Recebe_N_Pergunta = Numero_p03_Pergunta;
                            Recebe_N_Pergunta++;
                        }
                        else
                        {
                            Recebe_N_Pergunta++;
                        }
                        PlayerPrefs.SetInt("perguntaP03", Recebe_N_Pergunta);
                    }

                    RespostaJogador3.text = "";
                    CertoErrado = 2;


                    dica3 = 2;
                    if (dica3 == 2 && errado == false)
                    {
                        moeda_total = valor_moeda_epc3;
                        somaTotal = true;
                        BarraMoedas.color = Color.yellow;
                        Pontos_total = valor_Pontos_epc3;
                        BarraPontos.color = Color.green;

                    }
                    if (dica3 == 2 && errado == true)
                    {
                        moeda_total = valor_moeda_epc3 / 2;
                        somaMetade = true;
                        BarraMoedas.color = Color.yellow;
                        Pontos_total = valor_Pontos_epc3 / 2;
                        BarraPontos.color = Color.green;

                    }
                }
                else
                {
                    CertoErrado = 1;
                    RespostaJogador3.text = "";
                }
            }
            
        }

        
    }
    /// <summary>
    /// Turns a reward flag into a two-frame pulse. On the first frame the counters go to 1 and
    /// moeda_epc3 and Pontos_epc3 copy the rewards. On the second frame the counters pass 1, so
    /// values and counters return to 0 and the flag clears. Because VerificarGanhoMoeda runs
    /// earlier in Update, GerenciadorDoJogo receives the reward on exactly one frame.
    /// </summary>
    public void SomarMoedas()
    {
        if(somaTotal == true)
        {
            moeda_total3++;
            moeda_epc3 = moeda_total;

            if (moeda_total3 > 1)
            {
                moeda_total3 = 0;
                moeda_epc3 = 0;
                somaTotal = false;
            }


            Pontos_total3++;
            Pontos_epc3 = Pontos_total;

            if(Pontos_total3 > 1)
            {
                Pontos_total3 = 0;
                Pontos_epc3 = 0;
                somaTotal = false;
            }


        }
        if(somaMetade == true)
        {
            moeda_total3++;
            moeda_epc3 = moeda_total;

            if (moeda_total3 > 1)
            {
                moeda_total3 = 0;
                moeda_epc3 = 0;
                somaMetade = false;
            }

            Pontos_total3++;
            Pontos_epc3 = Pontos_total;

            if(Pontos_total3 > 1)
            {
                Pontos_total3 = 0;
                Pontos_epc3 = 0;
                somaMetade = false;
            }
        }

    }
    //Exibe o resultado como painel e mapeia moedas que ganhou na pergunta
    public void ChamaResultado()
    {
        // Runs every frame, reopening the panel and rewriting its texts until a button sets
        // CertoErrado back to 0.
        if(CertoErrado == 2)
        {
            PainelResultadoVerde.SetActive(true);
            BtProximoP.SetActive(true);
            
            MinhaPerguta3.text = "";

            AcertouErrou.text = "Parabéns você acertou!";
            MoedaGanha3.text = "Ganhou " + moeda_total.ToString() + " Moedas Ganhou " + Pontos_total.ToString() + " Pontos";
            // Replaces the question text with the note at the lagging note index, which is the
            // note for the question just answered.
            MinhaPerguta3.text = "Informativo:  " + BancoPerguntas.Informativo3[Numero_p03_Informa];
            

            

        }
        else if(CertoErrado == 1)
          {
            PainelResultadoVermelho.SetActive(true);
            BtVoltaP.SetActive(true);
            AcertouErrou.text = "Resposta errada!";
            

            }
        
    }

    //Ativa e Desativa o protetor do bt confirmar, para não confirmar 2 ves sem querer
    public void BtConfirmaProtetor()
    {
        if(PainelResultadoVerde.activeSelf == true || PainelResultadoVermelho.activeSelf == true)
        {
            // Covers the confirm button while a result is shown, alongside the guard in
            // Respondeu3.
            ProtetorConfirma.SetActive(true);
        }
        else
        {
            ProtetorConfirma.SetActive(false);
        }
    }
    public void VerificarGanhoMoeda()
    {
        
        
            // Called every frame; both values are 0 except on the one frame of the pulse in
            // SomarMoedas.
            GJ.RecebeMoedaganhou(moeda_epc3); //Passando o valor da moeda e ele trabalha no script GerenciadorJogo para salvar
        GJ.RecebePontosganhou(Pontos_epc3); //Passando o valor dos pontos e ele trabalha no script GerenciadorJogo para salvar

        
    }
    public void ZerarDica3()
    {
        dica3 = 0;
        // Resets both bars to translucent white (alpha 150 of 255), undoing the yellow and green
        // set by a correct answer.
        BarraMoedas.color = new Color32(255, 255, 255 , 150);
        BarraPontos.color = new Color32(255, 255, 255, 150);
    }
    //Bt que usa no Paginel Resultado Verde
    public void BtQuizProximaP3()
    {
        // Closing the panel and zeroing CertoErrado together stop ChamaResultado from reopening
        // it.
        PainelResultadoVerde.SetActive(false);
        CertoErrado = 0;
        // Reads the already advanced question index from PlayerPrefs, so the next question
        // appears.
        ExibePergunta3();
        // Resets the zoom values numero and alteracao to 0 for the new question.
        ImagemZoomPatente.numero = 0f;
        ImagemZoomPatente.alteracao = 0f;
        errado = false;
        // The note index advances like the question index and is capped at ValorTotalInformaP03,
        // so note 2 saves 3; at note 0, Recebe_N_Informa is incremented from its own value.
        if (Numero_p03_Informa != ValorTotalInformaP03)
        {

            if (Numero_p03_Informa > 0)
            {
                Recebe_N_Informa = Numero_p03_Informa;
                Recebe_N_Informa++;
            }
            else
            {
                Recebe_N_Informa++;
            }
            PlayerPrefs.SetInt("inFormaP03", Recebe_N_Informa);
        }
    }

    //Bt que usa no Painel Resultado Vermelho
    public void BtQuizVoltarP3()
    {
        PainelResultadoVermelho.SetActive(false);
        // Without this, ChamaResultado would reopen the red panel on the next frame.
        CertoErrado = 0;
    }

    //BT usado no painel Resultado Verde Para fechar o painel e marcar como concluido
    public void BtVoltarMapaVerificaVerde()
    {
        // Same advance as BtQuizProximaP3, errado cleared as there, but only while the green panel
        // is open, so a repeated call cannot skip a note.
        if(PainelResultadoVerde.activeSelf == true)
        {
            
            PainelResultadoVerde.SetActive(false);
            CertoErrado = 0;
            ExibePergunta3();
            ImagemZoomPatente.numero = 0f;
            ImagemZoomPatente.alteracao = 0f;

            dica3 = 0;
            errado = false;
            BarraMoedas.color = new Color32(255, 255, 255, 150);
            BarraPontos.color = new Color32(255, 255, 255, 150);
            if (Numero_p03_Informa != ValorTotalInformaP03)
            {

                if (Numero_p03_Informa > 0)
                {
                    Recebe_N_Informa = Numero_p03_Informa;
                    Recebe_N_Informa++;
                }
                else
                {
                    Recebe_N_Informa++;
                }
                PlayerPrefs.SetInt("inFormaP03", Recebe_N_Informa);
            }
        }
    }

    //BT usado para fechar o painel vermelho de resultado
    public void BtVoltarMapaVerificaVermelho()
    {
        // Guarded like the green-panel version, so a repeated call does nothing.
        if(PainelResultadoVermelho.activeSelf == true)
        {
            PainelResultadoVermelho.SetActive(false);
            CertoErrado = 0;

        }
    }
    //Metodo para ser ativado quando você responder todas as perguntas da época 3
    public void CompletoQuizEpoca3()
    {
        // Checked every frame; while the note index equals its total, the completion panel is
        // re-enabled each Update and EstrelaRosto3 is set to 1.
        if(Numero_p03_Informa == ValorTotalInformaP03 )
        {
            Quiz_Completo.SetActive(true);
            EstrelaRosto3 = 1;
        }
    }
    //Bt que é ativado após você responder todas as perguntas, para fechar e ativar o painel da epoca
    public void QuizCompletoFecha3()
    {
        // Clears the pending result, the zoom values, the hint counter and the bar colours.
        CertoErrado = 0;
        ImagemZoomPatente.numero = 0f;
        ImagemZoomPatente.alteracao = 0f;
        dica3 = 0;
        BarraMoedas.color = new Color32(255, 255, 255, 150);
        BarraPontos.color = new Color32(255, 255, 255, 150);
    }
    //verifica e ativa um protetor de painel enquanto o quiz completo e o painel do quiz estão abertos
    public void VerificaProtetorQuiz()
    {
        // The protector shows only while the completion panel and the quiz panel are both open.
        if(Quiz_Completo.activeSelf == true && PainelQuiz3.activeSelf == true)
        {
            ProtetorUIQuiz.SetActive(true);
        }
        else
        {
            ProtetorUIQuiz.SetActive(false);
        }
    }
    /// <summary>
    /// Restarts era 3 from the first question and the first note, with the counters and the hint
    /// flag.
    /// </summary>
    public void ResetarRosto_3()
    {
        // Both saved indexes and both helper counters go to 0, so the next correct answer at index
        // 0 saves 1.
        PlayerPrefs.SetInt("perguntaP03", 0);
        PlayerPrefs.SetInt("inFormaP03", 0);
        Recebe_N_Pergunta = 0;
        Recebe_N_Informa = 0;
        errado = false;
    }

}
