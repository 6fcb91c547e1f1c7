/*
 * Runs a three-choice quiz whose progress lives in two PlayerPrefs keys: perguntaClass01 holds the
 * current question index and inFormaClass01 the informative-text index. Resposta4 checks a choice,
 * advances and saves the question index on a hit and sets CertoErrado; Update then turns
 * CertoErrado into the green or red result panel, turns the reward flags into a one-frame value
 * passed to GJ, and copies both keys back into the index fields. The next-question buttons advance
 * the informative index, and the quiz counts as complete once that index reaches
 * ValorTotalInformaClass. Misses cut the next hit's reward to half, then to one.
 */
using UnityEngine.SceneManagement;
using UnityEngine;
using UnityEngine.UI;

public class Quiz_Teste : MonoBehaviour
{

    /// <summary>
    /// Found in Start by the GameController tag, so an object with that tag and a GerenciadorDoJogo
    /// must exist by then; VerificarGanhoMoeda uses it every frame.
    /// </summary>
    private GerenciadorDoJogo GJ;

    [Header("             -----------QUIZ - CLASSIFICAÇÃO------------")]
    public ListaDasPerguntas BancoPerguntas;

    public int pdavez4 = 0;
    public int Certo = 0;

    [Header("botões")]
    public GameObject BtProximoP, BtVoltaP, btDicas;

    [Header("feedback BarraMoedas")]
    public Image BarraMoedas, BarraPontos;

    [Header("Ativa e Desativa a proteção do botão confirmar pergunta")]
    public GameObject ProtetorConfirma;

    [Header("...................................................Texto Escrito.................................................")]
    public Text MinhaPerguta4;
    public Text Informativo4;

    [Header("Pega as Imagens da Patentes")]
    public Image imagem;


    public bool pode = false;

    public int sorteio4;

    [Header("Valor da moeda Epoca3")]
    public int valor_moeda_epc4;
    public int moeda_total;
    /// <summary>
    /// moeda_total4 counts the frames of a reward pulse and moeda_epc4 is the value handed to GJ;
    /// the Pontos pair below works the same way.
    /// </summary>
    public int moeda_total4 = 0, moeda_epc4;

    [Header("..........Valor Pontos..........")]
    public int valor_Pontos_epc4;
    public int Pontos_total;
    public int Pontos_total4 = 0, Pontos_epc4;

    [Header("...................................................Painel Resultado.................................................")]
    public GameObject PainelResultadoVermelho, PainelResultadoVerde;
    public Text AcertouErrou, MoedaGanha4;
    /// <summary>
    /// Result state: 0 nothing shown, 1 hit, 2 first miss on screen, 3 first miss closed, 5 or more
    /// a later miss on screen, 4 later miss closed. A miss adds 2, so 0 goes to 2, 3 to 5 and 4 to
    /// 6.
    /// </summary>
    public int CertoErrado = 0;

    [Header("dicas")]

    public bool somaTotal, somaMetade, somaZero;
    /// <summary>
    /// Set by ChamaResultado on the first and on later misses and read by Resposta4 to cut the
    /// reward; cleared when moving to the next question or by ResetarClassifica.
    /// </summary>
    public bool errado = false, erradoZero = false;
    /// <summary>
    /// Resposta4 sets it to 2 on every hit before the tier checks, so its dica4 == 2 tests always
    /// pass there; ZerarDica3 and the close buttons set it back to 0.
    /// </summary>
    public int dica4;

    [Header("Salva o numero do informativo da pergunta e depois o remove")]
    public int InformaSalvo4;

    [Header("...................................................BOTOES.................................................")]
    public Text A, B, C;

    [Header("Painel Quiz Completo Classificação")]
    public GameObject Quiz_Completo;
    [Header("Painel Quiz e Painel Protetor UI Quiz")]
    public GameObject PainelQuizClassificacao, ProtetorUIQuizClassificacao;
    /// <summary>
    /// Set to 1 once the informative index reaches its total; nothing in this class sets it back.
    /// </summary>
    public int EstrelaClassificacao;

    [Header("São as variaves para salvar o valor das perguntas")]
    public int ValorTotalPerguntasClass;
    public int Numero_Class_Pergunta;
    public int Recebe_N_Pergunta;

    [Space(20)]
    public int ValorTotalInformaClass;
    public int Numero_Class_Informa;
    public int Recebe_N_Informa;

    // Start is called before the first frame update
    void Start()
    {
       GJ = GameObject.FindGameObjectWithTag("GameController").GetComponent<GerenciadorDoJogo>();

        // VerificaPerguntaAtual runs here first, so in Start Numero_Class_Pergunta already holds the
        // saved index, not its serialized value.
        VerificaPerguntaAtual();
        ExibePergunta4();
    }

    // Update is called once per frame
    void Update()
    {
        // Order matters: VerificarGanhoMoeda sends what SomarMoedas set on the previous frame, so
        // after a hit GJ receives 0, then the reward for one frame, then 0 again.
        ChamaResultado();
        VerificarGanhoMoeda();

        SomarMoedas();
        BtConfirmaProtetor();
        VerificaProtetorQuiz();
        CompletoQuizEpoca4();
        VerificaPerguntaAtual();
       
    }

    /// <summary>
    /// Reads the index from PlayerPrefs rather than Numero_Class_Pergunta, so it shows whatever
    /// Resposta4 last saved even before Update refreshes the field; the guard still uses the field.
    /// </summary>
    public void ExibePergunta4()
    {
        if (Numero_Class_Pergunta != ValorTotalPerguntasClass)
        {
            MinhaPerguta4.text = "Pergunta:  " + BancoPerguntas.Perguntas4[PlayerPrefs.GetInt("perguntaClass01")];
            imagem.sprite = BancoPerguntas.ImagensQuiz4[PlayerPrefs.GetInt("perguntaClass01")];
        }
        PreencheResposta();
    }

    /// <summary>
    /// Only swaps the image for the hint image of the saved question; no reward flag changes.
    /// </summary>
    public void ExibeDica4()
    {
       imagem.sprite = BancoPerguntas.DicasImagem4[PlayerPrefs.GetInt("perguntaClass01")];
    }

   
    public void VerificaPerguntaAtual()
    {
        Numero_Class_Pergunta = PlayerPrefs.GetInt("perguntaClass01");
        Numero_Class_Informa = PlayerPrefs.GetInt("inFormaClass01");
    }

    /// <summary>
    /// resposta4 is "A", "B" or "C". Any other string leaves respostajogador as a single space.
    /// </summary>
    public void Resposta4(string resposta4)
    {
        string respostajogador = " ";

        if (resposta4 == "A")
        {
            respostajogador = A.text;
        }
        if (resposta4 == "B")
        {
            respostajogador = B.text;
        }
        if (resposta4 == "C")
        {
            respostajogador = C.text;
        }
        // Every attempt is logged, hits and misses alike, before the comparison; the last argument
        // is 2 after repeated misses, 1 after one miss, else 0, with erradoZero taking precedence.
        ServidorJogo.RegistrarQuiz("class", Numero_Class_Pergunta, respostajogador, BancoPerguntas.Respostas4[Numero_Class_Pergunta],
            erradoZero ? 2 : (errado ? 1 : 0));

        if (respostajogador.ToLower() == BancoPerguntas.Respostas4[Numero_Class_Pergunta].ToLower())
        {
            if (Numero_Class_Pergunta != ValorTotalPerguntasClass)
            {
                if (Numero_Class_Pergunta > 0)
                {
                    Recebe_N_Pergunta = Numero_Class_Pergunta;
                    Recebe_N_Pergunta++;
                }
                else
                {
                    // At index 0 this relies on Recebe_N_Pergunta still being 0, as after
                    // ResetarClassifica, so the saved value becomes 1.
                    Recebe_N_Pergunta++;
                }
                PlayerPrefs.SetInt("perguntaClass01", Recebe_N_Pergunta);
            }
            dica4 = 2;

            if (BancoPerguntas.Perguntas4.Count > 0)
            {
                CertoErrado = 1;

                if (dica4 == 2 && errado == false)
                {
                    //QUANDO CLICOU NÃO USANDO DICA, E ACERTOU GANHA MOEDAS
                    moeda_total = valor_moeda_epc4;
                    somaTotal = true;
                    BarraMoedas.color = Color.yellow;

                    Pontos_total = valor_Pontos_epc4;
                    BarraPontos.color = Color.green;
                }
                if (dica4 == 2 && errado == true)
                {
                    //QUANDO CLICOU E USOU A DICA, E ACERTOU GANHA METADES
                    moeda_total = valor_moeda_epc4 / 2;
                    somaMetade = true;
                    BarraMoedas.color = Color.yellow;

                    Pontos_total = valor_Pontos_epc4 / 2;
                    BarraPontos.color = Color.green;
                }
                // Checked last, so after repeated misses this 1 overrides the half reward set
                // above when errado is also true; somaMetade then stays set along with somaZero.
                if(dica4 == 2 && erradoZero == true)
                {
                    //QUANDO CLICOU VÁRIAS VEZES, E ACERTOU RESPOSTA, GANHA 1 MOEDA
                    moeda_total = 1;
                    somaZero = true;
                    BarraMoedas.color = Color.yellow;

                    Pontos_total = 1;
                    BarraPontos.color = Color.green;
                }
            }
        }
        else
        {
            // Adding rather than assigning is what moves CertoErrado from 3 to 5 on the second
            // miss.
            CertoErrado += 2;
        }

    }

    /// <summary>
    /// Turns a reward flag into a two-frame pulse: the first frame sets the counter to 1 and copies
    /// moeda_total and Pontos_total into the values sent to GJ; the second raises the counter to 2,
    /// which clears values, counter and flag. A reward of 10 leaves moeda_epc4 at 10 after the
    /// first frame and 0 after the second.
    /// </summary>
    public void SomarMoedas()
    {
        if (somaTotal == true)
        {
            moeda_total4 = moeda_total4 + 1;
            moeda_epc4 = moeda_total;
            if (moeda_total4 > 1)
            {
                moeda_total4 = 0;
                moeda_epc4 = 0;
                somaTotal = false;
            }


            // -------PONTOS---------------
            Pontos_total4 = Pontos_total4 + 1;
            Pontos_epc4 = Pontos_total;
            if (Pontos_total4 > 1)
            {
                Pontos_total4 = 0;
                Pontos_epc4 = 0;
                somaTotal = false;
            }
        }
        if (somaMetade == true)
        {
            moeda_total4 = moeda_total4 + 1;
            moeda_epc4 = moeda_total;
            if (moeda_total4 > 1)
            {
                moeda_total4 = 0;
                moeda_epc4 = 0;
                somaMetade = false;
            }

            // -------PONTOS---------------
            Pontos_total4 = Pontos_total4 + 1;
            Pontos_epc4 = Pontos_total;
            if (Pontos_total4 > 1)
            {
                Pontos_total4 = 0;
                Pontos_epc4 = 0;
                somaMetade = false;
            }
        }
        if (somaZero == true)
        {
            moeda_total4 = moeda_total4 + 1;
            moeda_epc4 = moeda_total;
            if (moeda_total4 > 1)
            {
                moeda_total4 = 0;
                moeda_epc4 = 0;
                somaZero = false;
            }

            // -------PONTOS---------------
            Pontos_total4 = Pontos_total4 + 1;
            Pontos_epc4 = Pontos_total;
            if (Pontos_total4 > 1)
            {
                Pontos_total4 = 0;
                Pontos_epc4 = 0;
                somaZero = false;
            }
        }
    }

    /// <summary>
    /// Runs every frame, so panels and texts stay set while CertoErrado keeps its value; 3 and 4
    /// match no case. On a hit the informative text uses Numero_Class_Informa, which still points
    /// at the answered question because it advances only when moving on.
    /// </summary>
    public void ChamaResultado()
    {
        if (CertoErrado == 1)
        {
            PainelResultadoVerde.SetActive(true);
            BtProximoP.SetActive(true);
            MinhaPerguta4.text = "";
            AcertouErrou.text = "Parabéns você acertou!";
            MoedaGanha4.text = "Ganhou " + moeda_total.ToString() + " Moedas" + " Ganhou " + Pontos_total.ToString() + " Pontos";
            Informativo4.text = "Informativo:  " + BancoPerguntas.Informativo4[Numero_Class_Informa];

        }
        if (CertoErrado == 2)
        {
            PainelResultadoVermelho.SetActive(true);
            BtVoltaP.SetActive(true);
            AcertouErrou.text = "Resposta errada!";
            errado = true;
        }
        if (CertoErrado >= 5)
        {
            PainelResultadoVermelho.SetActive(true);
            BtVoltaP.SetActive(true);
            AcertouErrou.text = "Resposta errada!";
            erradoZero = true;

        }
    }

    /// <summary>
    /// Follows the result panels each frame: ProtetorConfirma is active exactly while either panel
    /// is open.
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
    /// Called every frame, usually with 0; only one frame per hit carries the reward, as traced in
    /// SomarMoedas.
    /// </summary>
    public void VerificarGanhoMoeda()
    {
        GJ.RecebeMoedaganhou(moeda_epc4);
        GJ.RecebePontosganhou(Pontos_epc4);
    }

    /// <summary>
    /// Restores the idle look of both bars, white at alpha 150 of 255, after Resposta4 turned them
    /// yellow and green.
    /// </summary>
    public void ZerarDica3()
    {
        dica4 = 0;
        BarraMoedas.color = new Color32(255, 255, 255, 150);
        BarraPontos.color = new Color32(255, 255, 255, 150);
    }

    /// <summary>
    /// The question index already advanced in Resposta4, so ExibePergunta4 shows the next question
    /// here; this only advances the informative index, by the same rule.
    /// </summary>
    public void BtQuizProximaP4()
    {
        PainelResultadoVerde.SetActive(false);
        CertoErrado = 0;
        ExibePergunta4();
        errado = false;
        erradoZero = false;

        if (Numero_Class_Informa != ValorTotalInformaClass)
        {
            if (Numero_Class_Informa > 0)
            {
                Recebe_N_Informa = Numero_Class_Informa;
                Recebe_N_Informa++;
            }
            else
            {
                Recebe_N_Informa++;
            }
            PlayerPrefs.SetInt("inFormaClass01", Recebe_N_Informa);
        }
    }


    public void BtQuizVoltarP4()
    {
        PainelResultadoVermelho.SetActive(false);

        // Moves a shown miss to its closed state, so the next miss lands on 5 or 6 and keeps the
        // lowest reward.
        if (CertoErrado == 2)
        {
            CertoErrado = 3;
        }
        if (CertoErrado >= 5)
        {
            CertoErrado = 4;
        }
    }
    /// <summary>
    /// Same advance as BtQuizProximaP4, errado and erradoZero cleared as there, plus the bar reset.
    /// </summary>
    public void BtVoltarMapaVerificaVerde()
    {
        if (PainelResultadoVerde.activeSelf)
        {
            PainelResultadoVerde.SetActive(false);
            CertoErrado = 0;
            ExibePergunta4();
            errado = false;
            erradoZero = false;
            dica4 = 0;
            BarraMoedas.color = new Color32(255, 255, 255, 150);
            BarraPontos.color = new Color32(255, 255, 255, 150);
            if (Numero_Class_Informa != ValorTotalInformaClass)
            {
                if (Numero_Class_Informa > 0)
                {
                    Recebe_N_Informa = Numero_Class_Informa;
                    Recebe_N_Informa++;
                }
                else
                {
                    Recebe_N_Informa++;
                }
                PlayerPrefs.SetInt("inFormaClass01", Recebe_N_Informa);
            }
        }
    }
    public void BtVoltarMapaVerificaVermelho()
    {
        if (PainelResultadoVermelho.activeSelf)
        {
            BtQuizVoltarP4();
        }
    }


    //-----------Preenche os Botões-----------------

    //Preenchimento da resposta correta em botões de maneira aleatoria...
    public void PreencheResposta()
    {
        // Integer Random.Range excludes the upper bound, so escolha is 0 to 9: the right answer
        // goes to A for 0 to 2, B for 3 to 6 and C for 7 to 9, odds of 3, 4 and 3 in 10.
        int escolha = Random.Range(0, 10);

        if (escolha < 3)
        {
            if (Numero_Class_Pergunta != ValorTotalPerguntasClass)
            {
                A.text = BancoPerguntas.Respostas4[PlayerPrefs.GetInt("perguntaClass01")];
                B.text = BancoPerguntas.RespostaErrada2[PlayerPrefs.GetInt("perguntaClass01")];
                C.text = BancoPerguntas.RespostaErrada3[PlayerPrefs.GetInt("perguntaClass01")];
            }

        }
        else if (escolha < 7)
        {
            if (Numero_Class_Pergunta != ValorTotalPerguntasClass)
            {
                B.text = BancoPerguntas.Respostas4[PlayerPrefs.GetInt("perguntaClass01")];
                A.text = BancoPerguntas.RespostaErrada2[PlayerPrefs.GetInt("perguntaClass01")];
                C.text = BancoPerguntas.RespostaErrada3[PlayerPrefs.GetInt("perguntaClass01")];
            }

        }
        else
        {
            if (Numero_Class_Pergunta != ValorTotalPerguntasClass)
            {
                C.text = BancoPerguntas.Respostas4[PlayerPrefs.GetInt("perguntaClass01")];
                A.text = BancoPerguntas.RespostaErrada2[PlayerPrefs.GetInt("perguntaClass01")];
                B.text = BancoPerguntas.RespostaErrada3[PlayerPrefs.GetInt("perguntaClass01")];
            }

        }
    }

    /// <summary>
    /// Checked every frame; once the informative index reaches its total the completion panel is
    /// shown, and nothing in this class hides it again.
    /// </summary>
    public void CompletoQuizEpoca4()
    {
        if (Numero_Class_Informa == ValorTotalInformaClass)
        {
            Quiz_Completo.SetActive(true);
            EstrelaClassificacao = 1;
        }

    }
    //FUNÇÃO DO BOTÃO CONFIRMAR DO ESTRELA 4 DO QUIZ DA CLASSIFICAÇÃO
    public void QuizCompletoFecha4()
    {
        CertoErrado = 0;
        dica4 = 0;
        BarraMoedas.color = new Color32(255, 255, 255, 150);
        BarraPontos.color = new Color32(255, 255, 255, 150);
    }

    //FUNÇÃO PARA ATIVAR E DESATIVAR O PROTETOR DE UI DO QUIZ
    public void VerificaProtetorQuiz()
    {
        if (Quiz_Completo.activeSelf && PainelQuizClassificacao.activeSelf)
        {
            ProtetorUIQuizClassificacao.SetActive(true);
        }
        else
        {
            ProtetorUIQuizClassificacao.SetActive(false);
        }
    }

    /// <summary>
    /// The saved indexes and the counters restart at 0. The fields pick the new values up on the
    /// next Update.
    /// </summary>
    public void ResetarClassifica()
    {
        PlayerPrefs.SetInt("perguntaClass01", 0);
        PlayerPrefs.SetInt("inFormaClass01", 0);
        // Zeroed so the index-0 branches in Resposta4 and the next-question buttons save 1 on the
        // next advance.
        Recebe_N_Pergunta = 0;
        Recebe_N_Informa = 0;
        errado = false;
        erradoZero = false;
    }

}
