using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Drives the general quiz. Progress lives in PlayerPrefs under "perguntaGerais01" (question index)
/// and "inFormaGerais01" (informativo index). CertoErrado holds the result state that the per-frame
/// methods react to.
/// </summary>
public class Quiz_Gerais : MonoBehaviour
{
    //delcera novamente o nosso Gerenciador do jogo (Todo o codigo que esta em "GerenciadorDoJogo")
    private GerenciadorDoJogo GJ;

    //Pega a lista que esta no banco de quiz
    public ListaDasPerguntas BancoPerguntas;

    public int pdavez6 = 0;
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
    public Text MinhaPerguta6;

    public Text Informativo6;

    [Header("Pega as Imagens da Patentes")]
    public Image imagem;

    public bool pode;
    public int sorteio6;

    [Header("Valor da moeda Epoca6")]
    public int valor_moeda_epc6;
    public int moeda_total = 0;
    public int moeda_total6;
    public int moeda_epc6;

    [Header("..........Valor Pontos..........")]
    public int valor_Pontos_epc6;

    public int Pontos_total = 0;
    public int Pontos_total6;
    public int Pontos_epc6;

    [Header("...................................................Painel Resultado.................................................")]
    public GameObject PainelResultadoVermelho;

    public GameObject PainelResultadoVerde;
    public Text AcertouErrou;
    public Text MoedaGanha6;
    public int CertoErrado = 0;

    [Header("dicas")]
    public bool somaTotal;

    public bool somaMetade;
    public bool somaZero;

    public bool errado;
    public bool erradoZero;

    public int dica6;

    //Salva o numero do informativo da pergunta e depois o remove
    [Header("Salva o numero do informativo da pergunta e depois o remove")]
    public int InformaSalvo6;

    [Header("...................................................BOTOES.................................................")]
    //Recebe as respostas que são os textos
    public Text A;

    public Text B;
    public Text C;
    //Recebe os botões Confirmar
    [Header("Recebe os botões Confirmar")]
    public List<GameObject> BotaoResposta;

    [Header("Painel Quiz Completo Gerais")]
    public GameObject Quiz_Completo;

    //Chama o painel Quiz e o painel Protetor UI Quiz
    [Header("Painel Quiz e Painel Protetor UI Quiz")]
    public GameObject PainelQuizGerais;

    public GameObject ProtetorUIQuizGerais;
    public int EstrelaGerais = 0;

    [Header("São as variaves para salvar o valor das perguntas")]
    public int ValorTotalPerguntasGerais;

    public int Numero_Gerais_Pergunta;
    public int Recebe_N_PerguntaG;

    [Space(20)]
    public int ValorTotalInformaGerais;

    public int Numero_Gerais_Informa;
    public int Recebe_N_InformaG;

    //inicia a parter do start
    private void Start()
    {
        //Procura o gameobject com a tag Gamecontroller e pega o componote GerenciadorDoJogo e coloca na variavel GT
        GJ = GameObject.FindGameObjectWithTag("GameController").GetComponent<GerenciadorDoJogo>();

        //lê os indices salvos antes, para que a checagem de ExibePergunta6 os veja
        VerificaPerguntaAtual();
        //chama a função quando entrar na cena
        ExibePergunta6();
    }

    // Update is called once per frame
    private void Update()
    {
        //Todas as funcoes colocadas em update ficara em looping toda vez que o jogo rodar
        ChamaResultado();
        // VerificarGanhoMoeda runs before SomarMoedas, so GJ gets a reward one frame after it is
        // copied into moeda_epc6 and Pontos_epc6. It gets it in exactly one frame and 0 once the
        // cycle ends.
        VerificarGanhoMoeda();
        SomarMoedas();
        BtConfirmaProtetor();
        VerificaProtetorQuiz();
        CompletoQuizEpoca6();
        DesativaButao();
        // This runs last, so button callbacks between frames see the indexes as saved at the end
        // of the previous frame.
        VerificaPerguntaAtual();
    }

    //Exibe pergunta dentro da lista BancoPertgunta
    public void ExibePergunta6()
    {
        // At the end index no question text or image is read, so the previous ones stay on screen.
        if (Numero_Gerais_Pergunta != ValorTotalPerguntasGerais)
            {
            // preenche o texto do objeto com a respectiva pergunta da lista
            // utilizando o indice do personagem correspondente
            MinhaPerguta6.text = "Pergunta:  " + BancoPerguntas.Perguntas6[PlayerPrefs.GetInt("perguntaGerais01")];

            //Troca a imagem
            imagem.sprite = BancoPerguntas.ImagensQuiz6[PlayerPrefs.GetInt("perguntaGerais01")];
        }
        // The answers are reshuffled on every call, including at the end index.
        PreencheResposta();
    }

    public void ExibeDica6()
    {
        imagem.sprite = BancoPerguntas.DicasImagem6[PlayerPrefs.GetInt("perguntaGerais01")];
    }

    public void DesativaButao()
    {
        // An answer text of exactly "Zero" hides its button. This is checked every frame, so the
        // button is hidden in whichever slot the shuffle gave that text. BotaoResposta needs at
        // least three entries, in A, B, C order.
        if (A.text == "Zero")
        {
            BotaoResposta[0].SetActive(false);
        }
        else
        {
            BotaoResposta[0].SetActive(true);
        }

        if (B.text == "Zero")
        {
            BotaoResposta[1].SetActive(false);
        }
        else
        {
            BotaoResposta[1].SetActive(true);
        }

        if (C.text == "Zero")
        {
            BotaoResposta[2].SetActive(false);
        }
        else
        {
            BotaoResposta[2].SetActive(true);
        }
    }

    public void VerificaPerguntaAtual()
    {
        // PlayerPrefs is the source of truth. These fields are overwritten every frame, and a
        // missing key reads as 0.
        Numero_Gerais_Pergunta = PlayerPrefs.GetInt("perguntaGerais01");
        Numero_Gerais_Informa = PlayerPrefs.GetInt("inFormaGerais01");
    }

    //Verifica se é a resposta correta
    public void Resposta6(string resposta6)
    {
        // A letter other than "A", "B" or "C" compares this single space against the correct
        // answer.
        string respostajogador = " ";

        //Coloca o escolha de resposta como texto e depois envia para a variavel "respostajogador"
        if (resposta6 == "A")
        {
            respostajogador = A.text;
        }
        if (resposta6 == "B")
        {
            respostajogador = B.text;
        }
        if (resposta6 == "C")
        {
            respostajogador = C.text;
        }

        // Registra resposta individual no servidor
        ServidorJogo.RegistrarQuiz("gerais", Numero_Gerais_Pergunta,
            respostajogador, BancoPerguntas.Respostas6[Numero_Gerais_Pergunta],
            erradoZero ? 2 : (errado ? 1 : 0));

        //colocar no if "pdavez.text.ToLower()" como feito abaixo caso tiver letra maiuscula
        if (respostajogador.ToLower() == BancoPerguntas.Respostas6[Numero_Gerais_Pergunta].ToLower())
        {            
            // The pick was already reported above with tier 0, 1 or 2 from earlier misses, not
            // from this pick. On a match the saved question index advances unless it already
            // equals ValorTotalPerguntasGerais.
            if (Numero_Gerais_Pergunta != ValorTotalPerguntasGerais)
            {
                // Example: index 3 saves 4. At index 0 the field's own value is incremented
                // instead; in a fresh component that value is 0, so 1 is saved.
                if (Numero_Gerais_Pergunta > 0)
                {
                    //#2
                    //faz receber o indice do sorteio
                    Recebe_N_PerguntaG = Numero_Gerais_Pergunta;
                    //dentro da variavel sorteio soma + 1 antes de att
                    Recebe_N_PerguntaG++;
                }
                else
                {
                    //#1
                    Recebe_N_PerguntaG++;
                }
                // This is saved at once, but Numero_Gerais_Pergunta only picks it up at the next
                // VerificaPerguntaAtual.
                PlayerPrefs.SetInt("perguntaGerais01", Recebe_N_PerguntaG);
            }

            //Faz com que no dicas ao ser escolhida dicas fique = 2 e depois volta pra 0 quando finalizar a pergunta
            dica6 = 2;

            // With an empty question list CertoErrado stays unchanged, so no green panel appears
            // even if the index advanced. dica6 was just set to 2, so the checks below depend only
            // on errado and erradoZero.
            if (BancoPerguntas.Perguntas6.Count > 0)
            {
                //Avisa que está certo
                CertoErrado = 1;

                //Compara dica == 2 (Domo esta a partir da seleção de dicas) e errd == false (Errado sendo == true)
                if (dica6 == 2 && errado == false)
                {
                    //Ganha totalmente as moedas (nunca perdeu pontos)
                    moeda_total = valor_moeda_epc6;

                    //Faz a função ZERADICA retornar a variavel moeda da forma normal e zera ela ate que possa ser usada novamente
                    somaTotal = true;

                    //Faz a barra de moedas ficar amarelo
                    BarraMoedas.color = Color.yellow;

                    //Faz a função ZERADICA retornar a variavel pontos da forma normal e zera ela ate que possa ser usada novamente
                    Pontos_total = valor_Pontos_epc6;

                    //Faz a barra de pontos ficar verde
                    BarraPontos.color = Color.green;
                }

                //Todo a mecanica em cima é colocada na mecanica abaixo

                //Igual de cima mas ao errar perde a metada das moedas
                if (dica6 == 2 && errado == true)
                {
                    // Integer division rounds down: a value of 25 gives 12, and a value of 1 gives
                    // 0.
                    moeda_total = valor_moeda_epc6 / 2;
                    somaMetade = true;
                    BarraMoedas.color = Color.yellow;

                    //Divide por 2 para ganhar metade dos pontos
                    Pontos_total = valor_Pontos_epc6 / 2;
                    BarraPontos.color = Color.green;
                }

                //Igual de cima mas ao errar perde tudo que conquistou
                if (dica6 == 2 && erradoZero == true)
                {
                    // erradoZero is only set after a miss that already set errado, so the half
                    // block has run too. This block comes last, so its value of 1 wins, and
                    // somaMetade and somaZero are both left true.
                    moeda_total = 1;
                    somaZero = true;
                    BarraMoedas.color = Color.yellow;
                    Pontos_total = 1;
                    BarraPontos.color = Color.green;
                }
            }
        }
        else //caso tenha Errado ele soma 2 no campo CertoErrado, o que fara verdadeiro que aconteceu errado
        {
            // Misses walk the state 0, 2, then 3 after closing the red panel, then 5, 4, 6, 4 and
            // so on. After one miss a correct pick pays half; after two or more it pays 1.
            CertoErrado = CertoErrado + 2;            
        }
    }

    //Todo a mecanica em cima é colocada na mecanica abaixo
    public void SomarMoedas()
    {
        // Each flag lives two frames. The first copies the totals into moeda_epc6 and Pontos_epc6;
        // the second copies them again, then clears them and the flag. The counters are shared by
        // all three flags, so two flags set together advance them twice in one frame.
        if (somaTotal == true)
        {
            //recebe a quantidade de moedas que coleta e coloca na variavel moeda_total6
            moeda_total6++;

            //Transferi para salvar o valor coletado do jogo
            moeda_epc6 = moeda_total;

            //Verifica se o valor coletado do jogo for maior que 1 e reseta as variaveis usadas
            if (moeda_total6 > 1)
            {
                moeda_total6 = 0;
                moeda_epc6 = 0;
                somaTotal = false;
            }               
                        
            //Faz tudo que é feito no meu codigo para pontos
            Pontos_total6++;
            Pontos_epc6 = Pontos_total;
            if (Pontos_total6 > 1)
            {
                Pontos_total6 = 0;
                Pontos_epc6 = 0;
                somaTotal = false;
            }
        }                 

        if (somaMetade == true)
        {
            moeda_total6++;
            moeda_epc6 = moeda_total;
            if (moeda_total6 > 1)
            {
                moeda_total6 = 0;
                moeda_epc6 = 0;
                somaMetade = false;
            }

            Pontos_total6++;
            Pontos_epc6 = Pontos_total;
            if (Pontos_total6 > 1)
            {
                Pontos_total6 = 0;
                Pontos_epc6 = 0;
                somaMetade = false;
            }
        }

        if (somaZero == true)
        {
            moeda_total6++;
            moeda_epc6 = moeda_total;
            if (moeda_total6 > 1)
            {
                moeda_total6 = 0;
                moeda_epc6 = 0;
                somaZero = false;
            }

            Pontos_total6++;
            Pontos_epc6 = Pontos_total;
            if (Pontos_total6 > 1)
            {
                Pontos_total6 = 0;
                Pontos_epc6 = 0;
                somaZero = false;
            }
        }
    }

    //Verifica se ele deve chamar a resposta certa ou errada
    public void ChamaResultado()
    {
        //Mensagem de certo por estar verificando se o campo CertoErrado esta com numero igual a "1", caso tenha preenchido ele cria a pergunta de certa
        if (CertoErrado == 1)
        {
            //Ativa o painel verde
            PainelResultadoVerde.SetActive(true);

            //Ativa o botao para depois mandar o painel verde desativar
            BtProximoP.SetActive(true);

            //envia texto de certo para tela
            MinhaPerguta6.text = "";
            // ChamaResultado runs every frame, so panels and texts are set again for as long as
            // the state holds. 1 shows green, 2 shows red and sets errado, 5 or more shows red and
            // sets erradoZero, and 0, 3 and 4 show nothing.
            AcertouErrou.text = "Parabéns você acertou!";
            // The informativo index advances only after the green panel closes, so while the panel
            // shows, it still holds the value it had when the answer was given.
            MoedaGanha6.text = "Ganhou " + moeda_total.ToString() + " Moedas Ganhou " + Pontos_total.ToString() + " Pontos";

            //Pega o indice e as respostas colocados os informativos
            Informativo6.text = "Informativo:  " + BancoPerguntas.Informativo6[Numero_Gerais_Informa];
        }
        else
        {
            //Porém, caso ele tenha escolhido a errada ele pega o calpo CertoErrado que esta preenchido por acidente em "Resposta6" e troca o valor dele para "2"
            if (CertoErrado == 2)
            {
                //Faz com que o respostejador fique como errado e mande acontecer a mecanica de errado
                errado = true;

                //Ativa o painel vermelho
                PainelResultadoVermelho.SetActive(true);

                //Ativa o botão para mandar o painelvermelho desativar
                BtVoltaP.SetActive(true);

                //Envia texto de errado para a tela
                AcertouErrou.text = "Resposta errada!";
            }
            else
            {
                //Faz com que o respostejador fique como errado e mande acontecer a mecanica de errado
                if (CertoErrado >= 5)
                {
                    //Ativa o painel vermelho
                    PainelResultadoVermelho.SetActive(true);

                    //Ativa o botão para mandar o painelvermelho desativar
                    BtVoltaP.SetActive(true);

                    //Envia texto de errado para a tela
                    AcertouErrou.text = "Resposta errada!";

                    //Diferença para a mecanica ao errar sem o cooldaun das dicas
                    erradoZero = true;
                }
            }
        }
    }

    /// <summary>
    /// The confirm button is covered for as long as either result panel is up.
    /// </summary>
    public void BtConfirmaProtetor()
    {
        if (PainelResultadoVerde.activeSelf == true || PainelResultadoVermelho.activeSelf == true)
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
        // Called every frame; GJ receives 0 except in the frame traced in SomarMoedas.
        GJ.RecebeMoedaganhou(moeda_epc6);
        GJ.RecebePontosganhou(Pontos_epc6);
    }

    //Faz o zeramento da variavel
    public void ZerarDica6()
    {
        dica6 = 0;
        // White at alpha 150 of 255, about 59% opacity, is the idle bar colour.
        BarraMoedas.color = new Color32(255, 255, 255, 150);
        BarraPontos.color = new Color32(255, 255, 255, 150);
    }

    //função para quando apartar o botão proximo pergunta perguntar
    public void BtQuizProximaP6()
    {
        //Desativa o painel verde
        PainelResultadoVerde.SetActive(false);

        // Returning to state 0 stops ChamaResultado reactivating the green panel. errado and
        // erradoZero are cleared here and in BtVoltarMapaVerificaVerde, so the next question
        // starts at full reward.
        CertoErrado = 0;

        // exibe pergunta/personagem do botão 'proxima pergunta'
        ExibePergunta6();

        //Aciona o sistema de dicas passar para acertado ou errado false
        errado = false;
        erradoZero = false;

        // The informativo index advances separately from the question index and stops at
        // ValorTotalInformaGerais; reaching that value opens the completion panel via
        // CompletoQuizEpoca6. Example: 2 saves 3.
        if (Numero_Gerais_Informa != ValorTotalInformaGerais)
        {
            if (Numero_Gerais_Informa > 0)
            {
                //#2
                //faz receber o indice do sorteio
                Recebe_N_InformaG = Numero_Gerais_Informa;
                //dentro da variavel sorteio soma + 1 antes de att
                Recebe_N_InformaG++;
            }
            else
            {
                //#1
                Recebe_N_InformaG++;
            }
            PlayerPrefs.SetInt("inFormaGerais01", Recebe_N_InformaG);
        }
    }

    //Faz que o mapa desative a visualização quando apertar de encerrar quando estiver com caminho errado
    public void BtQuizVoltarP6()
    {
        PainelResultadoVermelho.SetActive(false);

        // Moving 2 to 3 stops ChamaResultado reopening the red panel while errado stays set.
        if (CertoErrado == 2)
        {
            CertoErrado = 3;
        }

        // Dropping 5 or more to 4 means the next miss gives 6, which still takes the token-reward
        // path.
        if (CertoErrado >= 5)
        {
            CertoErrado = 4;
        }
    }

    public void BtVoltarMapaVerificaVerde()
    {
        // Like BtQuizProximaP6, this returns to state 0 and advances the informativo index. It
        // also resets dica6 and the bar colours.
        if (PainelResultadoVerde.activeSelf == true)
        {
            //Desativa o painel verde
            PainelResultadoVerde.SetActive(false);

            //Zera o campo CertoErrado atraves do numero menor que a posição da pergunta para reativar a proxima pergunta no mapa
            CertoErrado = 0;

            // exibe pergunta/personagem do botão Voltar Mapa
            ExibePergunta6();

            errado = false;
            erradoZero = false;

            //Faz com que no dicas ao ser escolhida dicas fique =0 e depois volta pra 0 quando finalizar a pergunta
            dica6 = 0;

            //Volta a cor normal da barra de moedas
            BarraMoedas.color = new Color32(255, 255, 255, 150);

            //Volta a cor normal da barra de pontos
            BarraPontos.color = new Color32(255, 255, 255, 150);

            //Caso a pergunta tenha informativo mas pare de passar por perguntas com informativo, para de avançar a pergunta
            if (Numero_Gerais_Informa != ValorTotalInformaGerais)
            {
                if (Numero_Gerais_Informa > 0)
                {
                    //#2
                    //faz receber o indice do sorteio
                    Recebe_N_InformaG = Numero_Gerais_Informa;
                    //dentro da variavel sorteio soma + 1 antes de att
                    Recebe_N_InformaG++;
                }
                else
                {
                    //#1
                    Recebe_N_InformaG++;
                }
                PlayerPrefs.SetInt("inFormaGerais01", Recebe_N_InformaG);
            }
        }
    }

    public void BtVoltarMapaVerificaVermelho()
    {
        if (PainelResultadoVermelho.activeSelf == true)
        {
            //Desativa o painel Vermelho
            BtQuizVoltarP6();
        }
    }

    public void PreencheResposta()
    {
        //Randomiza o crescer de um numero entre 0 e 9
        int escolha = Random.Range(0, 10);

        // Random.Range with ints excludes 10, giving 0 to 9. The correct answer lands on A for 0-2
        // (3 in 10), B for 3-6 (4 in 10) and C for 7-9 (3 in 10). RespostaErrada6 always takes the
        // earlier free slot.
        if(escolha < 3)
        {
            if (BancoPerguntas.Perguntas6.Count > 0)
            {
                A.text = BancoPerguntas.Respostas6[PlayerPrefs.GetInt("perguntaGerais01")];
                B.text = BancoPerguntas.RespostaErrada6[PlayerPrefs.GetInt("perguntaGerais01")];
                C.text = BancoPerguntas.RespostaErrada7[PlayerPrefs.GetInt("perguntaGerais01")];
            }
        }
        else
        {
            if(escolha < 7)
            {
                if (BancoPerguntas.Perguntas6.Count > 0)
                {
                    B.text = BancoPerguntas.Respostas6[PlayerPrefs.GetInt("perguntaGerais01")];
                    A.text = BancoPerguntas.RespostaErrada6[PlayerPrefs.GetInt("perguntaGerais01")];
                    C.text = BancoPerguntas.RespostaErrada7[PlayerPrefs.GetInt("perguntaGerais01")];
                }
            }
            else
            {
                if (BancoPerguntas.Perguntas6.Count > 0)
                {
                    C.text = BancoPerguntas.Respostas6[PlayerPrefs.GetInt("perguntaGerais01")];
                    A.text = BancoPerguntas.RespostaErrada6[PlayerPrefs.GetInt("perguntaGerais01")];
                    B.text = BancoPerguntas.RespostaErrada7[PlayerPrefs.GetInt("perguntaGerais01")];
                }
            }
        }        
    }

    //Verifica quando do painelquiz esta em completo, caso estiver abre a tela
    public void CompletoQuizEpoca6()
    {
        // Completion follows the informativo index, not the question index. It is checked every
        // frame, so the panel is reactivated for as long as the two values match.
        if (Numero_Gerais_Informa == ValorTotalInformaGerais)
        {
            //Caso estiver completo ativa o painel
            Quiz_Completo.SetActive(true);
            // Nothing in this class sets it back to 0.
            EstrelaGerais = 1;
        }
    }

    public void QuizCompletoFecha5()
    {
        //zera a função
        CertoErrado = 0;

        //Faz com que no dicas ao ser escolhida dicas fique =0 e depois volta pra 0 quando finalizar a pergunta
        dica6 = 0;

        //Volta a cor normal da barra de moedas
        BarraMoedas.color = new Color32(255, 255, 255, 150);

        //Volta a cor normal da barra de pontos
        BarraPontos.color = new Color32(255, 255, 255, 150);
    }

    //Verifica quando do painelquiz esta em completo, caso estiver abre a tela
    public void VerificaProtetorQuiz()
    {
        // The blocker shows only while both the completion panel and the quiz panel are active.
        if (Quiz_Completo.activeSelf == true && PainelQuizGerais.activeSelf == true)
        {
            //Caso estiver completo ativa o painel
            ProtetorUIQuizGerais.SetActive(true);
        }
        else
        {
            ProtetorUIQuizGerais.SetActive(false);
        }
    }

    public void ResetarGerais()
    {
        // Both indexes go back to the first question; the fields follow at the next Update.
        PlayerPrefs.SetInt("perguntaGerais01", 0);
        PlayerPrefs.SetInt("inFormaGerais01", 0);
        Recebe_N_PerguntaG = 0;
        Recebe_N_InformaG = 0;
        errado = false;
        erradoZero = false;
    }
}
