/*
 * Tracks per-car race progress, quiz stars and rank stars, and turns them into unlocked cars, lit
 * stars and era locks. Car progress lives in PlayerPrefs keys levelSalvoCarro1 to 14, where key N
 * holds N once unlocked and 0 otherwise. CarroLevel_N records the chosen car in MostraValor, and
 * when Chegada reports an arrival, ControlaCorridaSalva unlocks the next car. Update runs every
 * check each frame in a fixed order, and VerificarLevelSalvo copies keys 1 to 13 into LevelCarro,
 * which the lock, star and era checks read. Stars are only ever switched on here, while locks and
 * era blockers are set both ways each frame.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Conquistas_Eras : MonoBehaviour
{
    [Header("Recebe o Bloqueio das Eras")]
    public List<GameObject> BloqueioEras;

    /// <summary>
    /// Set to 1 when the first era opens and stored under trofeu01.
    /// </summary>
    public int Trofeu01;
    /// <summary>
    /// Set to 2 when the second era opens; the final check compares trofeu02 with 2, not 1.
    /// </summary>
    public int Trofeu02;
    public int TrofeuFinal;

    public Chegada chegada;

    [Header("Lista de bloqueio do painel seleção antes da corrida")]
    public List<Image> BloqueioSelecaoCarro;
    public List<GameObject> CadeadoBloqueio;
    
    [Header("Ativa Estrelas painel Eras Cor")]
    public List<GameObject> EstrelaQuizCorCarros;

    /// <summary>
    /// Mirrors keys levelSalvoCarro1 to 13, with index i holding key i+1, so the car at index 5
    /// counts as unlocked when the value is 6. It needs at least 13 entries, and CadeadoBloqueio
    /// and BloqueioSelecaoCarro need at least as many entries as this list.
    /// </summary>
    public List<int> LevelCarro;

    /// <summary>
    /// Set by CarroLevel_2 to CarroLevel_13; apart from car 1, ControlaCorridaSalva only advances
    /// from the car it names.
    /// </summary>
    public int MostraValor;

    [Header("Salve Quiz 1, 2 e 3 Era")]
    public GerenciaPergunta FolhaRosto1;
    public Quiz_Teste Classificacao;

    public GerenciaPergunta2 FolhaRosto2;
    public Quiz_Buscas Buscas;

    public GerenciaPergunta3 FolhaRosto3;
    public Quiz_Gerais Gerais;

    [Header("Ativa Estrelas painel Eras Cor")]
    public List<GameObject> EstrelaQuizCor;

    [Header("Salvar Patentes Adiquiridas 2 e 3 Era")]
    [Header("Ativa Estrelas painel Eras Cor")]
    public List<GameObject> EstrelaQuizCorPatentes2;
    /// <summary>
    /// Read from PlayerPrefs key "2" every frame; only 3, 6, 9, 12 and 15 light stars, and 15 is
    /// required for the second era.
    /// </summary>
    public int PatenteSalvo2;

    public List<GameObject> EstrelaQuizCorPatentes3;

    /// <summary>
    /// Read from key "3" every frame; 15 is required for the final check.
    /// </summary>
    public int PatenteSalvo3;

    // Start is called before the first frame update
    void Start()
    {
        //aqui inicia com 1 pois se não o primeiro ele automaticamente fica bloqueado
        PlayerPrefs.SetInt("levelSalvoCarro1", 1);
    }

    // Update is called once per frame
    void Update()
    {
        EstrelasQuizEras();
        EstrelaPatentesSalvos2();
        EstrelaPatentesSalvos3();
        // Order matters here: these two checks run before VerificarLevelSalvo, so they read
        // LevelCarro as loaded in the previous frame, and a car unlocked by ControlaCorridaSalva
        // reaches LevelCarro one frame later.
        EstrelasCarroSelecao();
        ControlaCorridaSalva();
        VerificarLevelSalvo();
        ControlaCorridaDesbloqueado();
        ObjetivosComplestos();
    }

    /// <summary>
    /// Zeros cars 2 to 14 only, so key 1 stays at 1 and the first car stays unlocked; stars already
    /// switched on are not switched off here.
    /// </summary>
    public void ResetarCarrosSelecao()
    {
        PlayerPrefs.SetInt("levelSalvoCarro2", 0);
        PlayerPrefs.SetInt("levelSalvoCarro3", 0);
        PlayerPrefs.SetInt("levelSalvoCarro4", 0);
        PlayerPrefs.SetInt("levelSalvoCarro5", 0);
        PlayerPrefs.SetInt("levelSalvoCarro6", 0);
        PlayerPrefs.SetInt("levelSalvoCarro7", 0);
        PlayerPrefs.SetInt("levelSalvoCarro8", 0);
        PlayerPrefs.SetInt("levelSalvoCarro9", 0);
        PlayerPrefs.SetInt("levelSalvoCarro10", 0);
        PlayerPrefs.SetInt("levelSalvoCarro11", 0);
        PlayerPrefs.SetInt("levelSalvoCarro12", 0);
        PlayerPrefs.SetInt("levelSalvoCarro13", 0);
        PlayerPrefs.SetInt("levelSalvoCarro14", 0);

    }
    /// <summary>
    /// Unlike the other CarroLevel methods, leaves MostraValor unchanged, because car 1 advances
    /// through the LevelCarro[0] check alone.
    /// </summary>
    public void CarroLevel_1()
    {
        //aqui inicia com 1 pois se não o primeiro ele automaticamente fica bloqueado
        PlayerPrefs.SetInt("levelSalvoCarro1", 1);
    }

    /// <summary>
    /// Each CarroLevel_N writes N into its own key, which also unlocks that car, and reads it back
    /// into MostraValor so the next arrival advances from car N.
    /// </summary>
    public void CarroLevel_2()
    {
        PlayerPrefs.SetInt("levelSalvoCarro2", 2);
        MostraValor = PlayerPrefs.GetInt("levelSalvoCarro2");
    }

    public void CarroLevel_3()
    {
        PlayerPrefs.SetInt("levelSalvoCarro3", 3);
        MostraValor = PlayerPrefs.GetInt("levelSalvoCarro3");
    }

    public void CarroLevel_4()
    {
        PlayerPrefs.SetInt("levelSalvoCarro4", 4);
        MostraValor = PlayerPrefs.GetInt("levelSalvoCarro4");
    }

    public void CarroLevel_5()
    {
        PlayerPrefs.SetInt("levelSalvoCarro5", 5);
        MostraValor = PlayerPrefs.GetInt("levelSalvoCarro5");
    }

    public void CarroLevel_6()
    {
        PlayerPrefs.SetInt("levelSalvoCarro6", 6);
        MostraValor = PlayerPrefs.GetInt("levelSalvoCarro6");
    }

    public void CarroLevel_7()
    {
        PlayerPrefs.SetInt("levelSalvoCarro7", 7);
        MostraValor = PlayerPrefs.GetInt("levelSalvoCarro7");
    }

    public void CarroLevel_8()
    {
        PlayerPrefs.SetInt("levelSalvoCarro8", 8);
        MostraValor = PlayerPrefs.GetInt("levelSalvoCarro8");
    }
    public void CarroLevel_9()
    {
        PlayerPrefs.SetInt("levelSalvoCarro9", 9);
        MostraValor = PlayerPrefs.GetInt("levelSalvoCarro9");
    }
    public void CarroLevel_10()
    {
        PlayerPrefs.SetInt("levelSalvoCarro10", 10);
        MostraValor = PlayerPrefs.GetInt("levelSalvoCarro10");
    }

    public void CarroLevel_11()
    {
        PlayerPrefs.SetInt("levelSalvoCarro11", 11);
        MostraValor = PlayerPrefs.GetInt("levelSalvoCarro11");
    }
    public void CarroLevel_12()
    {
        PlayerPrefs.SetInt("levelSalvoCarro12", 12);
        MostraValor = PlayerPrefs.GetInt("levelSalvoCarro12");
    }
    public void CarroLevel_13()
    {
        PlayerPrefs.SetInt("levelSalvoCarro13", 13);
        MostraValor = PlayerPrefs.GetInt("levelSalvoCarro13");
    }

    /// <summary>
    /// Missing keys read as 0, which ControlaCorridaDesbloqueado treats as locked.
    /// </summary>
    public void VerificarLevelSalvo()
    {
        LevelCarro[0] = PlayerPrefs.GetInt("levelSalvoCarro1");
        LevelCarro[1] = PlayerPrefs.GetInt("levelSalvoCarro2");
        LevelCarro[2] = PlayerPrefs.GetInt("levelSalvoCarro3");
        LevelCarro[3] = PlayerPrefs.GetInt("levelSalvoCarro4");
        LevelCarro[4] = PlayerPrefs.GetInt("levelSalvoCarro5");
        LevelCarro[5] = PlayerPrefs.GetInt("levelSalvoCarro6");
        LevelCarro[6] = PlayerPrefs.GetInt("levelSalvoCarro7");
        LevelCarro[7] = PlayerPrefs.GetInt("levelSalvoCarro8");
        LevelCarro[8] = PlayerPrefs.GetInt("levelSalvoCarro9");
        LevelCarro[9] = PlayerPrefs.GetInt("levelSalvoCarro10");
        LevelCarro[10] = PlayerPrefs.GetInt("levelSalvoCarro11");
        LevelCarro[11] = PlayerPrefs.GetInt("levelSalvoCarro12");
        LevelCarro[12] = PlayerPrefs.GetInt("levelSalvoCarro13");
    }
    public void ControlaCorridaSalva()
    { 
        // Each if is separate, so one arrival can write several keys; chegou is cleared only when
        // some branch fires, and otherwise stays true and is checked again next frame.
        if (chegada.chegou == true)
        {
            // Start sets key 1 to 1, so after the first frame this branch fires on any arrival and
            // rewrites key 2 with 2.
            if (LevelCarro[0] == 1)
            {
                PlayerPrefs.SetInt("levelSalvoCarro2", 2);
                chegada.chegou = false;
            }

            // From here on a branch needs both the car's own key and the last chosen car to match,
            // so an arrival only unlocks the car after the one last chosen.
            if (LevelCarro[1] == 2 && MostraValor == 2)
            {
                PlayerPrefs.SetInt("levelSalvoCarro3", 3);
                chegada.chegou = false;
            }

            if (LevelCarro[2] == 3 && MostraValor == 3)
            {
                PlayerPrefs.SetInt("levelSalvoCarro4", 4);
                chegada.chegou = false;
            }

            // Example: after CarroLevel_4, MostraValor is 4 and LevelCarro[3] is 4, so an arrival
            // writes 5 to levelSalvoCarro5.
            if (LevelCarro[3] == 4 && MostraValor == 4)
            {
                PlayerPrefs.SetInt("levelSalvoCarro5", 5);
                chegada.chegou = false;
            }

            if (LevelCarro[4] == 5 && MostraValor == 5)
            {
                PlayerPrefs.SetInt("levelSalvoCarro6", 6);
                chegada.chegou = false;
            }

            if (LevelCarro[5] == 6 && MostraValor == 6)
            {
                PlayerPrefs.SetInt("levelSalvoCarro7", 7);
                chegada.chegou = false;
            }

            if (LevelCarro[6] == 7 && MostraValor == 7)
            {
                PlayerPrefs.SetInt("levelSalvoCarro8", 8);
                chegada.chegou = false;
            }

            if (LevelCarro[7] == 8 && MostraValor == 8)
            {
                PlayerPrefs.SetInt("levelSalvoCarro9", 9);
                chegada.chegou = false;
            }

            if (LevelCarro[8] == 9 && MostraValor == 9)
            {
                PlayerPrefs.SetInt("levelSalvoCarro10", 10);
                chegada.chegou = false;
            }

            if (LevelCarro[9] == 10 && MostraValor == 10)
            {
                PlayerPrefs.SetInt("levelSalvoCarro11", 11);
                chegada.chegou = false;
            }

            if (LevelCarro[10] == 11 && MostraValor == 11)
            {
                PlayerPrefs.SetInt("levelSalvoCarro12", 12);
                chegada.chegou = false;
            }

            if (LevelCarro[11] == 12 && MostraValor == 12)
            {
                PlayerPrefs.SetInt("levelSalvoCarro13", 13);
                chegada.chegou = false;
            }

            // Car 14 has no LevelCarro entry; EstrelasCarroSelecao and ObjetivosComplestos read
            // its key directly.
            if (LevelCarro[12] == 13 && MostraValor == 13)
            {
                PlayerPrefs.SetInt("levelSalvoCarro14", 14);
                chegada.chegou = false;
            }
        }
        
    }

    public void ControlaCorridaDesbloqueado()
    {
        // Index i covers car i+1; any nonzero value hides the lock and blocker, and zero shows
        // them again, so zeroed keys relock cars.
        for (int i = 0; i < LevelCarro.Count; i++)
        {
            if (LevelCarro[i] != 0)
            {
                CadeadoBloqueio[i].SetActive(false);
                BloqueioSelecaoCarro[i].raycastTarget = false;
                BloqueioSelecaoCarro[i].enabled = false;
            }
            else
            {
                CadeadoBloqueio[i].SetActive(true);
                BloqueioSelecaoCarro[i].raycastTarget = true;
                BloqueioSelecaoCarro[i].enabled = true;
            }
        }
    }  

    public void EstrelasCarroSelecao()
    {
        // Star k lights when car k+2 is unlocked, so car 1 has no star. The last star reads key 14
        // directly because LevelCarro stops at car 13, and the list needs at least 13 star
        // objects.
        if(LevelCarro[1] == 2)
        {
            EstrelaQuizCorCarros[0].SetActive(true);
        }
        if (LevelCarro[2] == 3)
        {
            EstrelaQuizCorCarros[1].SetActive(true);
        }
        if (LevelCarro[3] == 4)
        {
            EstrelaQuizCorCarros[2].SetActive(true);
        }
        if (LevelCarro[4] == 5)
        {
            EstrelaQuizCorCarros[3].SetActive(true);
        }
        if (LevelCarro[5] == 6)
        {
            EstrelaQuizCorCarros[4].SetActive(true);
        }
        if (LevelCarro[6] == 7)
        {
            EstrelaQuizCorCarros[5].SetActive(true);
        }
        if (LevelCarro[7] == 8)
        {
            EstrelaQuizCorCarros[6].SetActive(true);
        }
        if (LevelCarro[8] == 9)
        {
            EstrelaQuizCorCarros[7].SetActive(true);
        }
        if (LevelCarro[9] == 10)
        {
            EstrelaQuizCorCarros[8].SetActive(true);
        }
        if (LevelCarro[10] == 11)
        {
            EstrelaQuizCorCarros[9].SetActive(true);
        }
        if (LevelCarro[11] == 12)
        {
            EstrelaQuizCorCarros[10].SetActive(true);
        }
        if (LevelCarro[12] == 13)
        {
            EstrelaQuizCorCarros[11].SetActive(true);
        }
        if (PlayerPrefs.GetInt("levelSalvoCarro14") == 14)
        {
            EstrelaQuizCorCarros[12].SetActive(true);
        }

    }
    public void EstrelasQuizEras()
    {
        // Star indices do not follow the field order: index 3 belongs to Gerais and index 5 to
        // Buscas.
        if (FolhaRosto1.EstrelaRosto1 == 1)
        {
            EstrelaQuizCor[0].SetActive(true);
        }
        if (Classificacao.EstrelaClassificacao == 1)
        {
            EstrelaQuizCor[1].SetActive(true);
        }
        if (FolhaRosto2.EstrelaRosto2 == 1)
        {
            EstrelaQuizCor[2].SetActive(true);
        }
        if (Gerais.EstrelaGerais == 1)
        {
            EstrelaQuizCor[3].SetActive(true);
        }
        if (FolhaRosto3.EstrelaRosto3 == 1)
        {
            EstrelaQuizCor[4].SetActive(true);
        }
        if (Buscas.EstrelaBuscas == 1)
        {
            EstrelaQuizCor[5].SetActive(true);
        }
    }

    public void EstrelaPatentesSalvos2()
    {
        PatenteSalvo2 = PlayerPrefs.GetInt("2");

        // Only exact multiples of three from 3 to 15 match, and each lights value/3 stars, so 9
        // lights the first three. Any other value, including 0 or 10, changes nothing.
        switch (PatenteSalvo2)
        {
            case 3:
                
                EstrelaQuizCorPatentes2[0].SetActive(true);

                break;
            case 6:
                EstrelaQuizCorPatentes2[0].SetActive(true);
                EstrelaQuizCorPatentes2[1].SetActive(true);


                break;
            case 9:
                EstrelaQuizCorPatentes2[0].SetActive(true);
                EstrelaQuizCorPatentes2[1].SetActive(true);
                EstrelaQuizCorPatentes2[2].SetActive(true);


                break;
            case 12:
                EstrelaQuizCorPatentes2[0].SetActive(true);
                EstrelaQuizCorPatentes2[1].SetActive(true);
                EstrelaQuizCorPatentes2[2].SetActive(true);
                EstrelaQuizCorPatentes2[3].SetActive(true);


                break;
            case 15:
                EstrelaQuizCorPatentes2[0].SetActive(true);
                EstrelaQuizCorPatentes2[1].SetActive(true);
                EstrelaQuizCorPatentes2[2].SetActive(true);
                EstrelaQuizCorPatentes2[3].SetActive(true);
                EstrelaQuizCorPatentes2[4].SetActive(true);

                break;


        }
    }

    public void EstrelaPatentesSalvos3()
    {
        PatenteSalvo3 = PlayerPrefs.GetInt("3");

        // Same mapping as EstrelaPatentesSalvos2, but read from key "3" and applied to
        // EstrelaQuizCorPatentes3.
        switch (PatenteSalvo3)
        {
            case 3:

                EstrelaQuizCorPatentes3[0].SetActive(true);

                break;
            case 6:
                EstrelaQuizCorPatentes3[0].SetActive(true);
                EstrelaQuizCorPatentes3[1].SetActive(true);


                break;
            case 9:
                EstrelaQuizCorPatentes3[0].SetActive(true);
                EstrelaQuizCorPatentes3[1].SetActive(true);
                EstrelaQuizCorPatentes3[2].SetActive(true);


                break;
            case 12:
                EstrelaQuizCorPatentes3[0].SetActive(true);
                EstrelaQuizCorPatentes3[1].SetActive(true);
                EstrelaQuizCorPatentes3[2].SetActive(true);
                EstrelaQuizCorPatentes3[3].SetActive(true);


                break;
            case 15:
                EstrelaQuizCorPatentes3[0].SetActive(true);
                EstrelaQuizCorPatentes3[1].SetActive(true);
                EstrelaQuizCorPatentes3[2].SetActive(true);
                EstrelaQuizCorPatentes3[3].SetActive(true);
                EstrelaQuizCorPatentes3[4].SetActive(true);

                break;


        }
    }

    public void ObjetivosComplestos()
    {
        //Desbloquear Era 1
        if (LevelCarro[5] == 6 && Classificacao.EstrelaClassificacao == 1 && FolhaRosto1.EstrelaRosto1 == 1)
        {
            // Checked every frame; when a condition fails, the era blocker returns and trofeu01 is
            // rewritten as 0.
            BloqueioEras[0].SetActive(false);
            Trofeu01 = 1;
            PlayerPrefs.SetInt("trofeu01", Trofeu01);
        }
        else
        {
            BloqueioEras[0].SetActive(true);
            PlayerPrefs.SetInt("trofeu01", 0);
        }

        //Desbloquear Era 2
        if (LevelCarro[9] == 10 && 
            Gerais.EstrelaGerais == 1 && 
            FolhaRosto2.EstrelaRosto2 == 1 && 
            PatenteSalvo2 == 15 && 
            PlayerPrefs.GetInt("trofeu01") == 1)
        {
            // Needs car 10, both second-era quizzes, rank value 15, and trofeu01 as written just
            // above in this same call, so losing the first era closes the second in the same
            // frame.
            BloqueioEras[1].SetActive(false);
            Trofeu02 = 2;
            PlayerPrefs.SetInt("trofeu02", Trofeu02);
        }
        else
        {
            BloqueioEras[1].SetActive(true);
            PlayerPrefs.SetInt("trofeu02", 0);
        }

        //Trofeu Final
        if (LevelCarro[5] == 6 && 
            Classificacao.EstrelaClassificacao == 1 && 
            FolhaRosto1.EstrelaRosto1 == 1 && 
            PlayerPrefs.GetInt("trofeu01") == 1 &&

            LevelCarro[9] == 10 && 
            Gerais.EstrelaGerais == 1 && 
            FolhaRosto2.EstrelaRosto2 == 1 && 
            PatenteSalvo2 == 15 && 
            PlayerPrefs.GetInt("trofeu02") == 2 &&

            PlayerPrefs.GetInt("levelSalvoCarro14") == 14 && 
            Buscas.EstrelaBuscas == 1 && 
            FolhaRosto3.EstrelaRosto3 == 1 && 
            PatenteSalvo3 == 15)
        {
            // Unlike the first two blockers, index 2 is switched on when every condition holds and
            // off otherwise. It needs car 14 and the third-era quizzes with rank 15, on top of
            // everything the first two eras need.
            BloqueioEras[2].SetActive(true);
        }
        else
        {
            BloqueioEras[2].SetActive(false);
        }
    }
}
