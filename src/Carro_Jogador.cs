/*
 * Simulates a car's dashboard and motion: each frame it reads the A and M keys, moves an internal
 * km/h value and an RPM value up or down, turns two needle transforms and digital texts to match,
 * and sets the 2D body's horizontal velocity from the km/h value. The stored "Dificuldade"
 * preference picks between a geared mode (0) and an easy mode (1). In the geared mode, gears are
 * shifted with M while the RPM needle sits in colour-coded angle bands. In the easy mode there are
 * no gears. Each mode is split again by whether luz.GetLargada() is true. Update handles key
 * presses, gear tables, lights and easy-mode RPM, FixedUpdate applies the acceleration that moves
 * the body, and both share the speed, RPM, gear and flag fields declared here.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class Carro_Jogador : MonoBehaviour
{
    public float ValorZ;//Variavel Velocidade de mover Z
    public GameObject CorridaAtiva;//Verificar se a corrida esta ativa
    public Transform PosicaoCarro;//Pega a posição do carro
    public Chegada chegada;//Script Chegada
    /// <summary>
    /// Read in every Update and FixedUpdate: GetLargada() selects the branch in both modes, and its
    /// tempo field opens the short window in VoltarRpmFacil. Nothing here checks it for null, so it
    /// must be assigned.
    /// </summary>
    public LuzSemaforo luz;
    public Rigidbody2D Corpo;//corpo do carro
    public Button BtAcc, BtMarcha;//Botoes de Acelerar e troca de marcha
    public bool ativoRpm; //verificar se o ponteiro esta diminuindo
    [HeaderAttribute("Posição veiculos")]
    private Vector3 posInicial;
    public float tempoControleRpm;
    [HeaderAttribute("..................Aumenta ou Diminui Velocidade de acordo com as cores.....................")]
    public float VermelhoDiminuiVelocidade, VerdeAumentaVelocidade, AmareloDiminuiVelocidade;
    //=================================Escolhe Velocidada Largada====================
    [HeaderAttribute(".........................................Mostra a Velocidade Largada......................................")]
    public float EscolhaVelocidadeLargada;

    // ============ MOSTRA VELOCIDADE  ==============================================
    [HeaderAttribute("Mostra a velocidade do ponterio")]
    public float VelocidadePonteiroKmh;
    //=================================Controle de velocidades===================================
    [HeaderAttribute(".........................................Controle de velocidades......................................")]
    public float VelocidadeInicialPonteiroKMh;
    [HeaderAttribute("Lista Encrementa mais velocidade ao ponteiro KMH")]
    public List<float> KMHvelocidadeMarcha;
    [HeaderAttribute("Lista Aumenta mais velocidade Digital")]
    public List<float> AumentavelocidadeDigital;
    // ************************PONTEIRO KMH**********************
    [HeaderAttribute("...........................................PONTEIRO KMH..........................................")]

    public Transform PonteiroKmh;//recebe o ponteiro do carro                                         
    [HeaderAttribute("Velocidade Carro Kmh")]
    public float Acc, AddVelocidadeAcc;//Velocidade Padrão  do Kmh
    [HeaderAttribute("Controla a velocidade que o Kmh digital diminui")]
    public int VelocidadeKmhDiminui;
    [HeaderAttribute("Ponteiro Carro Kmh Angulo e Limites")]
    public float KmhAnguloMinimo, KmhAnguloMaximo;        //Limite do ponteiro
    [HeaderAttribute("Lista limite do angulo ponteiro Kmh recebe os valores da lista da Marcha")]
    public List<int> LimiteDaMarchaAngulo;
    [HeaderAttribute("Limitador : Recebe o valor referente a cada marcha")]
    public float LimitadorKmh;//limite angulo kmh
    [HeaderAttribute("Pega o texto_KmhDigital")]
    public Text VelocidadeKmh;//ponterio digital do kmh
    [HeaderAttribute("Adiciona Velocidade para o ponterio Kmh Aumentar ou Diminuir")]
    public float RegulaVelocidade_Kmh_Aumenta, RegulaVelocidade_Kmh_Diminui;//velocidade que o Kmh aumenta Diminui
    // ************************PONTEIRO RPM**************************
    [HeaderAttribute("........................................PONTEIRO RPM........................................................")]
    public RectTransform PonteiroRpm;//recebe o ponteiro do rpm
    [HeaderAttribute("Velocidade Motor Rpm")]
    public float Velocidade_Motor_Rpm;//velocidade do ponteiro rpm
    [HeaderAttribute("Adiciona força para diminuir o ponterio Rpm e faz tremer")]
    public int ForcaPonteiroDiminuir;//controla a velocidade que o ponteiro diminui
    [HeaderAttribute("Velocidade inicial faz com que o ponteiro desca normal")]
    public float VelocidadeInicialPonteiro_RPM;//controla a velocidade que o ponteiro Rpm
    [HeaderAttribute("Lista Encrementa mais velocidade ao ponteiro RPM Motor")]
    public List<float> Motor_RPMvelocidadeMarcha;//aumenta a velocidade do ponteiro rpm
    [HeaderAttribute("Adiciona Velocidade para o ponteiro Rpm Aumentar ou Diminuir")]
    public float RegulaVelocidadeMotorAumenta, RegulaVelocidadeMotorDiminiu;
    public float AddMaisForcaDiminuir;
    public float FalseRpmLargada, TrueRpmLargada;//Se true ativa a velocidade da largada
    [HeaderAttribute("Angulo do Ponteiro Rpm / Limite minimo = 130 e maximo = 0 = 90º")]
    public float MotorAnguloMinimo, MotorAnguloMaximo;
    [HeaderAttribute("...........................................Marcha...............................................")]
    public Text MarchaDigital;//Ponteiro Marcha
    public float[] TrocaMarcha;
    public int mudancaMarcha;//Reduzir ou Aumentar Marcha
    [HeaderAttribute("Numero máximo de Marchas do carro")]
    public int QtdMarcha;//  a quantidade de marchas que os carros tem
    [HeaderAttribute("Partida")]
    public bool partida;
    public float tempoTroca;
    public bool Trocou;
    public bool controleRpm = true;




    /// <summary>
    /// CorpoCarro receives the x velocity computed from the km/h value; every write in this class
    /// sets y to 0, so the body only moves along x.
    /// </summary>
    [HeaderAttribute(" ////////****Nova Modalidade da corrida Inicio****////////")]
    public Rigidbody2D CorpoCarro;
    /// <summary>
    /// The buttons are only recoloured here, while the keyboard keys A and M drive the logic: A
    /// turns green while accelerating and white otherwise, and M turns blue on a shift press.
    /// </summary>
    public Button A, M;
    /// <summary>
    /// Car index set through NumeroCarro; values 1 to 13 select a gear table, and the same number
    /// is used directly as an index into PainelCarros.
    /// </summary>
    public int NumeroDoCarro_J;
    /// <summary>
    /// Top gear for the selected car, filled by NumeroDeMarchas and compared against by MarchaAtual
    /// before each upshift.
    /// </summary>
    public int N_MarchaCarro;
    [HeaderAttribute("Visor Jogador")]
    public Text MostraMarcha;
    public Text KMH_Digital;
    /// <summary>
    /// Divisor for the geared-mode readout, reloaded per car and gear by RecebeValoresMarcha; the
    /// text shows VelocidadePadrao_KMH divided by it.
    /// </summary>
    public float DivideDigital;
    [Space(20)]
    public List<GameObject> PainelCarros;
    [HeaderAttribute("................KMh Ponteiro................")]
    public RectTransform PonteiroKMH;
    /// <summary>
    /// Angle range of the km/h needle; every write lerps from Angulo_KMH_Minimo to
    /// Angulo_KMH_Maximo by the value's fraction of DivideVelocidade_Kmh.
    /// </summary>
    public float Angulo_KMH_Maximo;
    public float Angulo_KMH_Minimo;
    /// <summary>
    /// Internal km/h value, not the number shown: it is compared with a ceiling, multiplied for the
    /// body's velocity, divided by DivideVelocidade_Kmh for the needle and divided by a readout
    /// divisor for the text.
    /// </summary>
    [HeaderAttribute("................KMh Velocidade................")]
    public float VelocidadePadrao_KMH;
    /// <summary>
    /// Km/h value at which the needle reaches Angulo_KMH_Maximo; it is an int, promoted to float in
    /// the division.
    /// </summary>
    public int DivideVelocidade_Kmh;
    /// <summary>
    /// Ceiling for the km/h value in geared mode, set per gear in RecebeValoresMarcha, from 0.8 in
    /// first gear to 5 in seventh.
    /// </summary>
    public float AnguloMaximoPonteiro;
    [HeaderAttribute("................RPm Ponteiro................")]
    public RectTransform Ponteiro_Rpm;
    public float Angulo_RPM_Maximo;
    public float Angulo_RPM_Minimo;
    /// <summary>
    /// Internal RPM value; its ratio to DivideVelocidade_Rpm positions the RPM needle, and that
    /// needle's angle selects the light and shift bands.
    /// </summary>
    [HeaderAttribute("................RPm Velocidade................")]
    public float velocidadePadrao_RPM;
    /// <summary>
    /// RPM value at which the RPM needle reaches its maximum, and also one of the two ceilings on
    /// RPM growth together with the fixed 240.
    /// </summary>
    public int DivideVelocidade_Rpm;
    /// <summary>
    /// Current gear, 0 for neutral; raised one step by MarchaAtual and lowered by ReducaoMarcha.
    /// </summary>
    [Space(30)]
    public int Marcha;
    /// <summary>
    /// Per-second rise and fall rate of the km/h value in the current gear, loaded from
    /// ListaVelocidadeKmhPonteiro and zeroed on dropping to neutral.
    /// </summary>
    public float NumeroMaximo_KMh;
    /// <summary>
    /// True from an upshift until VoltarRpm has brought the RPM value to 0; while it is set,
    /// VelocidadeRpmDiminui does nothing.
    /// </summary>
    [HeaderAttribute("................Voltar Ponterio RPM................")]
    public bool PodeVoltar;
    /// <summary>
    /// Per-second RPM fall that VoltarRpm applies after an upshift.
    /// </summary>
    public float VelocidadeForcaDiminui_RPM;
    [HeaderAttribute("...............Aqui se faz as alterações Obrigatórias..................")]
    [HeaderAttribute(".....Altera Velocidade da Roda para cada carro.........")]
    public float Velo_Roda_Carro;

    /// <summary>
    /// Body-speed multiplier that grows on each Update call while in gear, up to that gear's limit,
    /// and is zeroed on dropping to neutral.
    /// </summary>
    [HeaderAttribute(" velocidade Maxima e Adiciona mais velocidade para o carro mover Recebe Lista a baixo")]
    public float Add_Mais_NumeroMaximo_KMh;
    /// <summary>
    /// Per-gear ceilings for Add_Mais_NumeroMaximo_KMh, indexed by gear minus 1.
    /// </summary>
    [HeaderAttribute("Obrigatório Adiciona a Cima o mais velocidade por cada marcha para o carro")]
    public List<int> LimitevelocidadePorMacha;
    /// <summary>
    /// Per-gear amounts added to Add_Mais_NumeroMaximo_KMh on each Update call, indexed by gear
    /// minus 1.
    /// </summary>
    [HeaderAttribute("Obrigatório Lista que Adiciona velocidade corpo do carro, move por cada marcha a cima")]
    public List<float> VelocidadeCorpoPorMarcha;

    /// <summary>
    /// Per-second RPM rise and normal fall in geared mode, reloaded per gear by RecebeValoresMarcha
    /// and by RpmEmZero in neutral.
    /// </summary>
    [HeaderAttribute("Recebe Alteração da lista a baixo, movimento da velocidade do ponteiro..RPM..")]
    public float Add_velocidade_RPM;
    /// <summary>
    /// Indexed by the gear number itself: element 0 is used in neutral and element 7 by seventh
    /// gear, so a seven-gear car needs eight entries.
    /// </summary>
    [HeaderAttribute("Obrigatório Lista Altera velocidade Ponteriro RPM por marcha(Elemento 0 = Marcha zero)")]
    public List<float> ListaVelocidade_RPM_Ponteiro;

    /// <summary>
    /// Per-gear km/h rates, indexed by gear minus 1.
    /// </summary>
    [HeaderAttribute("Obrigatório Altera a velocidade do Ponteriro KMH e do Digital para cada marcha")]
    public List<float> ListaVelocidadeKmhPonteiro;
    /// <summary>
    /// Three values that can be copied into ModificaVelocidade on a shift press, chosen by the RPM
    /// needle band at that moment.
    /// </summary>
    [HeaderAttribute("Penalidades e Vantagem")]

    public float PenalidadeLaranja_Depois, PenallidadeAmarela_Certo, VantagemVerde_Antes;
    /// <summary>
    /// Extra body-speed multiplier added only while accelerating in gear; it keeps the last shift's
    /// value until the next press.
    /// </summary>
    [HeaderAttribute("Recebe Valor da Penalidade ou da Vantagem")]
    public float ModificaVelocidade;
    public bool PodeModificarVelocidade;
    /// <summary>
    /// Seconds accumulated while the RPM needle is in the red-zone band; once the total goes above
    /// 0.5 the engine stalls.
    /// </summary>
    [Space(20)]
    public float TempoVermelho;
    /// <summary>
    /// Once true, Bt_A ignores the accelerator and Bt_M ignores shift presses.
    /// </summary>
    public bool ParouMotor;
    /// <summary>
    /// Luz_Image takes one colour per band, while Luz_Perigo is shown by alpha 255 and hidden by
    /// alpha 0.
    /// </summary>
    [HeaderAttribute("Aviso Luz Perigo")]

    public Image Luz_Image;
    public Image Luz_Perigo;
    /// <summary>
    /// Easy-mode tuning: readout divisor, body multiplier, km/h and RPM rates, km/h ceiling, extra
    /// body multiplier while accelerating and the RPM rate used before GetLargada turns true.
    /// </summary>
    [HeaderAttribute("Modo Dificuldade jogo")]
    public float DivideDigitalCarroFacil;
    public float MoverCarroFacil;
    public float VelocPonteiroKM_carrosMoveFacil;
    public float VelocPonteiroRPM_carrosFacil;
    public float AnguloMaximoPonteiroFacil;
    public bool PodeVoltarFacil;
    public float AddVeloc_PadraoKmFacil;
    public float RPM_AntesLargadaFacil;


    void Start()
    {

    }
    /// <summary>
    /// MostrarTextos and PainelCarro run every frame regardless of mode or phase, before any of the
    /// branch logic.
    /// </summary>
    void Update()
    {
        MostrarTextos();
        PainelCarro();
        // PlayerPrefs.GetInt returns 0 when the key was never saved, so an unset preference takes
        // the geared branches. In this branch, the geared mode only lets the RPM needle fall back,
        // keeps the neutral RPM rate and paints the lights. No gear can be engaged here, because
        // Bt_M is reached only through VerificarTrocaMacha.
        if (luz.GetLargada() == false && PlayerPrefs.GetInt("Dificuldade") == 0)
        {
            VoltarRpm();
            RpmEmZero();
            VerificarLuzPerigoAntes();
        }
        else if (luz.GetLargada() == true && PlayerPrefs.GetInt("Dificuldade") == 0)

        {

            // The order matters: VerificarTrocaMacha may raise Marcha through Bt_M,
            // NumeroDeMarchas then refreshes the gear cap, and RecebeValoresMarcha loads the new
            // gear's rates in the same frame, before VoltarRpm and RpmEmZero act on the RPM value.
            VerificarTrocaMacha();
            NumeroDeMarchas();
            RecebeValoresMarcha();
            VoltarRpm();
            RpmEmZero();
        }
        //*****************Facil
        if (luz.GetLargada() == false && PlayerPrefs.GetInt("Dificuldade") == 1)
        {
            AceleraModoFacil();
            VoltarRpmFacil();

        }
        else if (luz.GetLargada() == true && PlayerPrefs.GetInt("Dificuldade") == 1)
        {
            AceleraModoFacil();

        }
    }
    /// <summary>
    /// Body velocity is set on the physics step, where Time.deltaTime returns the fixed timestep,
    /// so the km/h value changes by the same amount per step whatever the frame rate. In easy mode
    /// nothing runs here until GetLargada is true, so the body cannot move before then.
    /// </summary>
    public void FixedUpdate()
    {
        if (luz.GetLargada() == false && PlayerPrefs.GetInt("Dificuldade") == 0)
        {
            // The geared handlers already run here; while Marcha is 0, VelocidadeCarroAumenta does
            // not raise the km/h value, so holding A only revs the RPM needle.
            Bt_A_Largada();
        }
        else if (luz.GetLargada() == true && PlayerPrefs.GetInt("Dificuldade") == 0)
        {
            Bt_A();
        }
        if (luz.GetLargada() == true && PlayerPrefs.GetInt("Dificuldade") == 1)
        {
            CorreModoFacil();

        }
    }
    /// <summary>
    /// Resets the dashboard whenever the component or its object is disabled, so the next enable
    /// starts from rest.
    /// </summary>
    private void OnDisable()
    {
        Inicializar();
    }
    /// <summary>
    /// Being public, it can also be called from elsewhere. It zeroes body velocity, both internal
    /// values and the gear, restores the light image colour, hides the warning light and returns
    /// both needles to their minimum angles. ParouMotor, TempoVermelho, PodeVoltar and
    /// Add_Mais_NumeroMaximo_KMh keep whatever values they had.
    /// </summary>
    public void Inicializar()
    {
        CorpoCarro.linearVelocity = Vector3.zero;

        VelocidadePadrao_KMH = 0;
        velocidadePadrao_RPM = 0;

        Marcha = 0;
        Luz_Image.color = new Color32(115, 243, 159, 255);
        Luz_Perigo.color = new Color32(255, 0, 0, 0);
        if (PonteiroKMH.localEulerAngles.z >= 0 && PonteiroKMH != null)
        {

            // Lerp with t = 0 returns Angulo_KMH_Minimo exactly. Every needle write in this class
            // keeps y at 180, so a new write should do the same to keep the needle's orientation.
            PonteiroKMH.localEulerAngles = new Vector3(0, 180, Mathf.Lerp(Angulo_KMH_Minimo, Angulo_KMH_Maximo, 0));
        }
        if (Ponteiro_Rpm.localEulerAngles.z > 0 && Ponteiro_Rpm != null)
        {
            Ponteiro_Rpm.localEulerAngles = new Vector3(0, 180, Mathf.Lerp(Angulo_RPM_Minimo, Angulo_RPM_Maximo, 0));
        }
    }
    /// <summary>
    /// The readout is the internal km/h value divided by a per-gear factor, formatted with no
    /// decimals. For example, car 1 in gear 1 stops the value near its 0.8 ceiling with
    /// DivideDigital 0.04, so the display tops out around 0.8 / 0.04 = 20.
    /// </summary>
    public void MostrarTextos()
    {
        if (PlayerPrefs.GetInt("Dificuldade") == 0)
        {
            KMH_Digital.text = string.Format("{0:0}", VelocidadePadrao_KMH / DivideDigital);
            MostraMarcha.text = string.Format("{0:0}", Marcha);
        }
        else if (PlayerPrefs.GetInt("Dificuldade") == 1)
        {

            // Easy mode uses its own divisor from the inspector and never updates the gear text,
            // so MostraMarcha keeps whatever it last showed.
            KMH_Digital.text = string.Format("{0:0}", VelocidadePadrao_KMH / DivideDigitalCarroFacil);
        }



    }
    /// <summary>
    /// Runs from Update in easy mode. Holding A raises the RPM value at the rate chosen by
    /// GetLargada and tints A green. If A is released while GetLargada is false, both fall methods
    /// run, so the value drops at RPM_AntesLargadaFacil plus VelocPonteiroRPM_carrosFacil per
    /// second.
    /// </summary>
    public void AceleraModoFacil()
    {
        if (Input.GetKey(KeyCode.A) && (PlayerPrefs.GetInt("Dificuldade") == 1))
        {
            if (luz.GetLargada() == false)
            {
                AumentaRPMCarroFacilAntesLargada();
                A.image.color = Color.green;

            }
            else
            {
                AumentaRPMCarroFacil();
                A.image.color = Color.green;
            }

        }
        else
        {
            if (luz.GetLargada() == false)
            {
                DiminuiRPMCarroFacilantesLargada();

            }
            DiminuiRPMCarroFacil();
            A.image.color = Color.white;
        }
    }
    /// <summary>
    /// Runs from FixedUpdate in easy mode once GetLargada is true, changing the km/h value, body
    /// velocity and RPM together. AceleraModoFacil keeps running from Update in the same period, so
    /// both calls change the RPM value.
    /// </summary>
    public void CorreModoFacil()
    {
        if (Input.GetKey(KeyCode.A) && (PlayerPrefs.GetInt("Dificuldade") == 1))
        {
            AumentaVelocidadeCarroFacil();
            A.image.color = Color.green;
            AumentaRPMCarroFacil();
        }
        else
        {
            DiminiuVelocidadeCarroFacil();
            A.image.color = Color.white;
            DiminuiRPMCarroFacil();
        }
    }

    //*************Velocidade KMH Leitura*****************************
    public void AumentaVelocidadeCarroFacil()
    {
        // The km/h value stops growing once it reaches AnguloMaximoPonteiroFacil, and the last
        // step can overshoot by up to one step. Body x velocity is the value times MoverCarroFacil
        // plus AddVeloc_PadraoKmFacil.
        if (VelocidadePadrao_KMH < AnguloMaximoPonteiroFacil)
        {
            VelocidadePadrao_KMH += Time.deltaTime * VelocPonteiroKM_carrosMoveFacil;
            CorpoCarro.linearVelocity = new Vector2(VelocidadePadrao_KMH * (MoverCarroFacil + AddVeloc_PadraoKmFacil), 0);
        }
        // The needle fraction is the km/h value over DivideVelocidade_Kmh, and Mathf.Lerp clamps
        // it to 0..1. With a divisor of 4, for example, a value of 2 puts the needle halfway and
        // any value of 4 or more pins it at Angulo_KMH_Maximo. The write is skipped once z has
        // reached Angulo_KMH_Maximo.
        if (PonteiroKMH.localEulerAngles.z < Angulo_KMH_Maximo && PonteiroKMH != null)
        {
            PonteiroKMH.localEulerAngles = new Vector3(0, 180, Mathf.Lerp(Angulo_KMH_Minimo, Angulo_KMH_Maximo, VelocidadePadrao_KMH / DivideVelocidade_Kmh));

        }
    }
    /// <summary>
    /// Falls at the same rate it rises. The body speed here uses MoverCarroFacil alone, without
    /// AddVeloc_PadraoKmFacil, so releasing A cuts the body speed by that share at once, before the
    /// gradual slowdown.
    /// </summary>
    public void DiminiuVelocidadeCarroFacil()
    {
        if (VelocidadePadrao_KMH > 0)
        {
            VelocidadePadrao_KMH -= Time.deltaTime * VelocPonteiroKM_carrosMoveFacil;
            CorpoCarro.linearVelocity = new Vector2(VelocidadePadrao_KMH * MoverCarroFacil, 0);
            if (PonteiroKMH.localEulerAngles.z > 0 && PonteiroKMH != null)
            {
                PonteiroKMH.localEulerAngles = new Vector3(0, 180, Mathf.Lerp(Angulo_KMH_Minimo, Angulo_KMH_Maximo, VelocidadePadrao_KMH / DivideVelocidade_Kmh));

            }
        }
        else if (VelocidadePadrao_KMH < 0)
        {
            // The step that crosses zero leaves the value just below 0, and the next call clamps
            // it back and stops the body. At exactly 0 neither branch runs.
            VelocidadePadrao_KMH = 0;
            CorpoCarro.linearVelocity = new Vector2(0, 0);//move o carro
        }
    }


    //*************Velocidade RPM Leitura*****************************
    public void AumentaRPMCarroFacil()
    {
        // RPM climbs only while below 240 and not above DivideVelocidade_Rpm, so it stops just
        // past the smaller of the two. With DivideVelocidade_Rpm at 480 it halts near 240, a
        // needle fraction of 240 / 480 = 0.5. With 200 it halts near 200, and the fraction reaches
        // about 1.
        if (velocidadePadrao_RPM < 240 && velocidadePadrao_RPM <= DivideVelocidade_Rpm)
        {
            velocidadePadrao_RPM += Time.deltaTime * VelocPonteiroRPM_carrosFacil;

        }
        if (Ponteiro_Rpm.localEulerAngles.z < Angulo_RPM_Maximo && Ponteiro_Rpm != null)
        {
            Ponteiro_Rpm.localEulerAngles = new Vector3(0, 180, Mathf.Lerp(Angulo_RPM_Minimo, Angulo_RPM_Maximo, velocidadePadrao_RPM / DivideVelocidade_Rpm));

        }
    }
    /// <summary>
    /// Same ceilings and needle mapping as AumentaRPMCarroFacil, but it climbs at
    /// RPM_AntesLargadaFacil, the rate used in easy mode while GetLargada is false.
    /// </summary>
    public void AumentaRPMCarroFacilAntesLargada()
    {
        if (velocidadePadrao_RPM < 240 && velocidadePadrao_RPM <= DivideVelocidade_Rpm)//Quando o ponterio chega na metade para de aumentar
        {
            velocidadePadrao_RPM += Time.deltaTime * RPM_AntesLargadaFacil;

        }
        if (Ponteiro_Rpm.localEulerAngles.z < Angulo_RPM_Maximo && Ponteiro_Rpm != null)
        {
            Ponteiro_Rpm.localEulerAngles = new Vector3(0, 180, Mathf.Lerp(Angulo_RPM_Minimo, Angulo_RPM_Maximo, velocidadePadrao_RPM / DivideVelocidade_Rpm));

        }
    }
    /// <summary>
    /// Mirrors the rise at the same rate. The needle is only rewritten while its z is above 0, so a
    /// needle resting at exactly 0 degrees is left in place.
    /// </summary>
    public void DiminuiRPMCarroFacilantesLargada()
    {
        if (velocidadePadrao_RPM > 0)
        {
            velocidadePadrao_RPM -= Time.deltaTime * RPM_AntesLargadaFacil;
            if (Ponteiro_Rpm.localEulerAngles.z > 0 && Ponteiro_Rpm != null)
            {
                Ponteiro_Rpm.localEulerAngles = new Vector3(0, 180, Mathf.Lerp(Angulo_RPM_Minimo, Angulo_RPM_Maximo, velocidadePadrao_RPM / DivideVelocidade_Rpm));

            }
        }
        else if (velocidadePadrao_RPM < 0)
        {
            velocidadePadrao_RPM = 0;
        }
    }
    /// <summary>
    /// Counterpart of AumentaRPMCarroFacil at VelocPonteiroRPM_carrosFacil per second; the clamp to
    /// 0 happens on the call after the value crosses zero.
    /// </summary>
    public void DiminuiRPMCarroFacil()
    {
        if (velocidadePadrao_RPM > 0)
        {
            velocidadePadrao_RPM -= Time.deltaTime * VelocPonteiroRPM_carrosFacil;
            if (Ponteiro_Rpm.localEulerAngles.z > 0 && Ponteiro_Rpm != null)
            {
                Ponteiro_Rpm.localEulerAngles = new Vector3(0, 180, Mathf.Lerp(Angulo_RPM_Minimo, Angulo_RPM_Maximo, velocidadePadrao_RPM / DivideVelocidade_Rpm));

            }
        }
        else if (velocidadePadrao_RPM < 0)
        {
            velocidadePadrao_RPM = 0;
        }
    }
    /// <summary>
    /// Acts only on frames where luz.tempo is strictly between 0.43 and 0.47. In that window, RPM
    /// falls at a fixed 40 per second, for example about 0.67 in a 1/60 s frame, on top of whatever
    /// AceleraModoFacil did in the same frame. PodeVoltarFacil is cleared only when the value is
    /// found below 0 inside the window.
    /// </summary>
    public void VoltarRpmFacil()
    {
        if (luz.tempo > 0.43 && luz.tempo < 0.47f)
        {
            PodeVoltarFacil = true;
            if (velocidadePadrao_RPM > 0 && PodeVoltarFacil == true)
            {
                velocidadePadrao_RPM -= Time.deltaTime * 40;
                if (Ponteiro_Rpm.localEulerAngles.z > 0 && Ponteiro_Rpm != null)
                {
                    Ponteiro_Rpm.localEulerAngles = new Vector3(0, 180, Mathf.Lerp(Angulo_RPM_Minimo, Angulo_RPM_Maximo, velocidadePadrao_RPM / DivideVelocidade_Rpm));

                }
            }
            else if (velocidadePadrao_RPM < 0)
            {
                velocidadePadrao_RPM = 0;
                PodeVoltarFacil = false;
            }
        }


    }
    /// <summary>
    /// Holding A runs the km/h and RPM rises; releasing it runs the falls and then ReducaoMarcha.
    /// The Marcha check in VelocidadeCarroAumenta keeps the car from gaining km/h while in neutral.
    /// </summary>
    public void Bt_A_Largada()
    {
        if (Input.GetKey(KeyCode.A) && (PlayerPrefs.GetInt("Dificuldade") == 0))
        {
            VelocidadeCarroAumenta();
            A.image.color = Color.green;
            VelocidadeRpmAumenta();
        }
        else
        {
            // VelocidadeCarroDiminui must run before ReducaoMarcha. The step that takes the km/h
            // value below 0 is the only moment ReducaoMarcha can see a negative value and drop to
            // neutral, because the next VelocidadeCarroDiminui call clamps it to 0.
            VelocidadeCarroDiminui();
            A.image.color = Color.white;
            VelocidadeRpmDiminui();
            ReducaoMarcha();
        }
    }

    /// <summary>
    /// Used once GetLargada is true, and the same as Bt_A_Largada while the engine runs. After
    /// ParouMotor turns true, A is ignored and the car coasts down through the falls and automatic
    /// downshifts. Within this class ParouMotor is only ever set to true, in VerificarTrocaMacha.
    /// </summary>
    public void Bt_A()
    {

        if (ParouMotor == false)
        {
            if (Input.GetKey(KeyCode.A) && (PlayerPrefs.GetInt("Dificuldade") == 0))
            {
                VelocidadeCarroAumenta();
                A.image.color = Color.green;
                VelocidadeRpmAumenta();
            }
            else
            {
                VelocidadeCarroDiminui();
                A.image.color = Color.white;
                VelocidadeRpmDiminui();
                ReducaoMarcha();
            }

        }
        else if (ParouMotor == true && PlayerPrefs.GetInt("Dificuldade") == 0)
        {

            VelocidadeCarroDiminui();
            A.image.color = Color.white;
            VelocidadeRpmDiminui();
            ReducaoMarcha();
            // TempoVermelho is cleared on every stalled step, so the red-zone timer does not keep
            // counting while the car coasts.
            TempoVermelho = 0;
        }
    }
    /// <summary>
    /// Sets the car index, which PainelCarro, NumeroDeMarchas and RecebeValoresMarcha read every
    /// frame. A change takes effect on the next Update, without resetting gear or speed.
    /// </summary>
    public void NumeroCarro(int carro)
    {
        NumeroDoCarro_J = carro;
    }
    /// <summary>
    /// Each frame, shows the panel whose list index equals NumeroDoCarro_J and hides every other
    /// one. Car n therefore uses PainelCarros[n], and a number at or beyond the list size hides all
    /// panels.
    /// </summary>
    public void PainelCarro()
    {
        for (int i = 0; i < PainelCarros.Count; i++)
        {
            if (i == NumeroDoCarro_J)
            {
                PainelCarros[i].SetActive(true);
            }
            else
            {
                PainelCarros[i].SetActive(false);
            }
        }
    }

    //***************************Setar numero de marchas por cada carro*******************
    public void NumeroDeMarchas()
    {
        // Maps the car number to its top gear. Cars 1, 2 and 3 keep their own number, 4 to 7 get
        // 4, 8 to 10 get 5, 11 gets 6, and 12 and 13 get 7. Each count equals the highest gear
        // handled for that car in RecebeValoresMarcha, and any other number leaves N_MarchaCarro
        // unchanged.
        switch (NumeroDoCarro_J)
        {
            case 1:
                N_MarchaCarro = 1;

                break;
            case 2:
                N_MarchaCarro = 2;

                break;
            case 3:
                N_MarchaCarro = 3;

                break;
            case 4:
                N_MarchaCarro = 4;

                break;

            case 5:
                N_MarchaCarro = 4;

                break;
            case 6:
                N_MarchaCarro = 4;

                break;
            case 7:
                N_MarchaCarro = 4;

                break;
            case 8:
                N_MarchaCarro = 5;

                break;
            case 9:
                N_MarchaCarro = 5;

                break;
            case 10:
                N_MarchaCarro = 5;

                break;
            case 11:
                N_MarchaCarro = 6;

                break;

            case 12:
                N_MarchaCarro = 7;

                break;
            case 13:
                N_MarchaCarro = 7;

                break;

        }
    }
    //*************Velocidade KMH Leitura*****************************
    public void VelocidadeCarroAumenta()
    {
        // Neutral never raises the km/h value, though the needle is still redrawn below. In gear,
        // the value grows by NumeroMaximo_KMh per second until it reaches AnguloMaximoPonteiro.
        // For example, at a rate of 0.5 and a 0.02 s fixed step it gains 0.01 per step and reaches
        // the 0.8 first-gear ceiling after 80 steps, or 1.6 s.
        if (Marcha != 0)
        {

            if (VelocidadePadrao_KMH < AnguloMaximoPonteiro)
            {
                VelocidadePadrao_KMH += Time.deltaTime * NumeroMaximo_KMh;
                // Body speed is the km/h value times the accumulated multiplier plus
                // ModificaVelocidade, the value picked at the most recent M press. For example, a
                // value of 0.5 with 10 + 2 gives an x velocity of 6.
                CorpoCarro.linearVelocity = new Vector2((VelocidadePadrao_KMH * (Add_Mais_NumeroMaximo_KMh + ModificaVelocidade)), 0);

            }
        }
        if (PonteiroKMH.localEulerAngles.z < Angulo_KMH_Maximo && PonteiroKMH != null)
        {
            PonteiroKMH.localEulerAngles = new Vector3(0, 180, Mathf.Lerp(Angulo_KMH_Minimo, Angulo_KMH_Maximo, VelocidadePadrao_KMH / DivideVelocidade_Kmh));

        }
    }
    /// <summary>
    /// Falls at the current gear's NumeroMaximo_KMh. The body speed here leaves ModificaVelocidade
    /// out, so releasing A removes the shift bonus or penalty from the body at once.
    /// </summary>
    public void VelocidadeCarroDiminui()
    {
        if (VelocidadePadrao_KMH > 0)
        {
            VelocidadePadrao_KMH -= Time.deltaTime * NumeroMaximo_KMh;
            CorpoCarro.linearVelocity = new Vector2(VelocidadePadrao_KMH * Add_Mais_NumeroMaximo_KMh, 0);
            if (PonteiroKMH.localEulerAngles.z > 0 && PonteiroKMH != null)
            {
                PonteiroKMH.localEulerAngles = new Vector3(0, 180, Mathf.Lerp(Angulo_KMH_Minimo, Angulo_KMH_Maximo, VelocidadePadrao_KMH / DivideVelocidade_Kmh));

            }
        }
        else if (VelocidadePadrao_KMH < 0)
        {
            // Reached one call after the value crosses below 0, by which time ReducaoMarcha has
            // set NumeroMaximo_KMh to 0. The value is left at exactly 0, where neither branch runs
            // until a gear is engaged again.
            VelocidadePadrao_KMH = 0;
            CorpoCarro.linearVelocity = new Vector2(0, 0); //move o carro
        }
    }

    //*************Velocidade RPM Leitura*****************************
    public void VelocidadeRpmAumenta()
    {
        // The rate Add_velocidade_RPM comes from ListaVelocidade_RPM_Ponteiro at the current
        // gear's index, or element 0 in neutral through RpmEmZero, so each gear can rev at its own
        // speed. The ceiling is the same as in easy mode: just past the smaller of 240 and
        // DivideVelocidade_Rpm.
        if (velocidadePadrao_RPM < 240 && velocidadePadrao_RPM <= DivideVelocidade_Rpm)//Quando o ponterio chega na metade para de aumentar
        {
            velocidadePadrao_RPM += Time.deltaTime * Add_velocidade_RPM;

        }
        // The needle position is RPM over DivideVelocidade_Rpm, clamped by Lerp to 0..1.
        // VerificarLuzPerigoAntes and VerificarTrocaMacha read this angle back to pick their
        // bands, so changing the angle limits or the divisor also moves the shift windows.
        if (Ponteiro_Rpm.localEulerAngles.z < Angulo_RPM_Maximo && Ponteiro_Rpm != null)
        {
            Ponteiro_Rpm.localEulerAngles = new Vector3(0, 180, Mathf.Lerp(Angulo_RPM_Minimo, Angulo_RPM_Maximo, velocidadePadrao_RPM / DivideVelocidade_Rpm));

        }
    }
    public void VelocidadeRpmDiminui()
    {
        // Skipped while PodeVoltar is true, so this fall and the post-shift fall in VoltarRpm
        // never subtract in the same step. The rise in VelocidadeRpmAumenta has no such check.
        if (velocidadePadrao_RPM > 0 && PodeVoltar == false)
        {
            velocidadePadrao_RPM -= Time.deltaTime * Add_velocidade_RPM;
            if (Ponteiro_Rpm.localEulerAngles.z > 0 && Ponteiro_Rpm != null)
            {
                Ponteiro_Rpm.localEulerAngles = new Vector3(0, 180, Mathf.Lerp(Angulo_RPM_Minimo, Angulo_RPM_Maximo, velocidadePadrao_RPM / DivideVelocidade_Rpm));

            }
        }
        else if (velocidadePadrao_RPM < 0)
        {
            velocidadePadrao_RPM = 0;
        }
    }
    /// <summary>
    /// Runs from Update in geared mode whatever GetLargada returns. After MarchaAtual sets
    /// PodeVoltar, it pulls RPM down at VelocidadeForcaDiminui_RPM per second. At a rate of 300,
    /// for example, a value of 180 needs 0.6 s to reach 0.
    /// </summary>
    public void VoltarRpm()//Função aplicada quando pisa no vermelho
    {
        if (velocidadePadrao_RPM > 0 && PodeVoltar == true) //Controla a velocidade que o ponterio do motor vai descer
        {
            velocidadePadrao_RPM -= Time.deltaTime * VelocidadeForcaDiminui_RPM;
            if (Ponteiro_Rpm.localEulerAngles.z > 0 && Ponteiro_Rpm != null)
            {
                Ponteiro_Rpm.localEulerAngles = new Vector3(0, 180, Mathf.Lerp(Angulo_RPM_Minimo, Angulo_RPM_Maximo, velocidadePadrao_RPM / DivideVelocidade_Rpm));

            }
        }
        else if (velocidadePadrao_RPM <= 0)
        {
            // PodeVoltar clears once RPM is at or below zero, also when the normal fall has already
            // set it to zero. Every upshift therefore sends the needle all the way to its minimum
            // before the normal fall takes over again.
            velocidadePadrao_RPM = 0;
            PodeVoltar = false;
        }

    }
    /// <summary>
    /// Each frame in neutral, resets the RPM rate to element 0. RecebeValoresMarcha sets no rate
    /// for gear 0, so without this the last gear's rate would stay in place. The list needs at
    /// least one element or the indexer throws.
    /// </summary>
    public void RpmEmZero()
    {
        if (Marcha == 0)
        {
            Add_velocidade_RPM = ListaVelocidade_RPM_Ponteiro[0];
        }
    }
    //***************Aqui faz a redução da marcha parede , linha, neutro quando tirar pe do acelerador e estiver no zero ********************
    public void ReducaoMarcha()
    {
        // The first test fires only on the step where VelocidadeCarroDiminui has just pushed the
        // value below 0. It then drops to neutral and zeroes the km/h rate, the body multiplier
        // and the readout text.
        if (VelocidadePadrao_KMH < 0 && Marcha > 0)
        {
            Marcha = 0;
            NumeroMaximo_KMh = 0;
            KMH_Digital.text = string.Format("{0:0}", 0);
            Add_Mais_NumeroMaximo_KMh = 0;
        }
        // The thresholds sit at or near each gear's ceiling in RecebeValoresMarcha, so falling
        // below gear n's ceiling drops to gear n. The tests run in ascending order, so one call
        // can fall several gears. For example, a value of 1.0 in gear 5 fails the 0.8 test, passes
        // the 1.45 test and ends in gear 2, and no later test matches.
        if (VelocidadePadrao_KMH < 0.8 && Marcha > 1)
        {
            Marcha = 1;
        }
        if (VelocidadePadrao_KMH < 1.45 && Marcha > 2)
        {
            Marcha = 2;
        }
        if (VelocidadePadrao_KMH < 2.20 && Marcha > 3)
        {
            Marcha = 3;

        }
        if (VelocidadePadrao_KMH < 3.07 && Marcha > 4)
        {
            Marcha = 4;
        }
        if (VelocidadePadrao_KMH < 3.80 && Marcha > 5)
        {
            Marcha = 5;
        }
        // This last test also takes gear 7 down; between 4.5 and seventh gear's ceiling of 5 the
        // gear is kept.
        if (VelocidadePadrao_KMH < 4.50 && Marcha > 6)
        {
            Marcha = 6;
        }
    }
    /// <summary>
    /// Called only from the three shift bands of VerificarTrocaMacha, so M is ignored when the
    /// needle is outside them. A shift needs A held, M pressed this frame and a running engine.
    /// GetKeyDown works here because the call comes from Update.
    /// </summary>
    public void Bt_M()
    {

        if (ParouMotor == false)
        {
            if (Input.GetKey(KeyCode.A) && (PlayerPrefs.GetInt("Dificuldade") == 0))
            {
                if (Input.GetKeyDown(KeyCode.M))
                {
                    MarchaAtual();
                    M.image.color = Color.blue;
                    // The flag is true only on the press frame, the one frame a band copies its
                    // value into ModificaVelocidade. The value is written even in top gear, where
                    // MarchaAtual leaves the gear unchanged.
                    PodeModificarVelocidade = true;

                }
                else
                {
                    // With A held and no M press, the flag is cleared every frame; with A
                    // released, the M tint and the flag keep their previous values.
                    M.image.color = Color.white;
                    PodeModificarVelocidade = false;
                }

            }
        }
        else
        {
            M.image.color = Color.white;
        }

    }
    /// <summary>
    /// Used while GetLargada is false: it only paints the lights from the RPM needle angle, with no
    /// timer, stall or shift. The tests are independent ifs, so where ranges overlap the later one
    /// wins. At z 137.5, for example, the first test shows the warning light and the second hides
    /// it again.
    /// </summary>
    public void VerificarLuzPerigoAntes()//Verifica o ponteiro para mostrar a luz da cor certar na hora certa depois sestando vai para o verificar troca marcha
    {
        if (Ponteiro_Rpm.localEulerAngles.z > 137 && Ponteiro_Rpm.localEulerAngles.z < 179)
        {
            Luz_Perigo.color = new Color32(255, 0, 0, 255);
        }
        //Difeente de 0 luz laranja
        if (Ponteiro_Rpm.localEulerAngles.z > 121 && Ponteiro_Rpm.localEulerAngles.z < 138)
        {
            Luz_Image.color = new Color32(254, 149, 0, 255);
            Luz_Perigo.color = new Color32(255, 0, 0, 0);
        }
        //igual a 1 verde
        if (Ponteiro_Rpm.localEulerAngles.z > 104 && Ponteiro_Rpm.localEulerAngles.z < 122)
        {
            Luz_Image.color = new Color32(1, 142, 48, 255);
            Luz_Perigo.color = new Color32(255, 0, 0, 0);
        }
        if (Ponteiro_Rpm.localEulerAngles.z > 85 && Ponteiro_Rpm.localEulerAngles.z < 105)
        {
            Luz_Image.color = new Color32(53, 57, 231, 255);
            Luz_Perigo.color = new Color32(255, 0, 0, 0);
        }
        // Covers z from 0 up to 86, including a needle at rest. A z of 179 or above matches no
        // test and leaves both lights as they were.
        if (Ponteiro_Rpm.localEulerAngles.z < 86)
        {
            Luz_Image.color = new Color32(106, 163, 251, 255);
            Luz_Perigo.color = new Color32(255, 0, 0, 0);
        }
    }
    /// <summary>
    /// The bands follow the RPM needle angle z. From 137 to 179 counts toward a stall. From 121 to
    /// 138 applies PenalidadeLaranja_Depois, from 104 to 122 PenallidadeAmarela_Certo, and from 85
    /// to 105 VantagemVerde_Antes; where two of these overlap the first one alone is taken, so one
    /// M press shifts once. Below 86 no shift is handled, and at 179 or above no band matches and
    /// nothing changes.
    /// </summary>
    public void VerificarTrocaMacha()
    {
        // TempoVermelho adds the frame time while z stays in this band. Once the total passes 0.5
        // s, about 31 frames at 60 fps, ParouMotor is set. Between 137 and 138 the next band also
        // matches and resets the timer in the same frame.
        if (Ponteiro_Rpm.localEulerAngles.z > 137 && Ponteiro_Rpm.localEulerAngles.z < 179)
        {
            TempoVermelho += Time.deltaTime;
            if (TempoVermelho > 0.5f)
            {
                ParouMotor = true;
            }
            Luz_Perigo.color = new Color32(255, 0, 0, 255);
        }
        //Difeente de 0 luz laranja
        if (Ponteiro_Rpm.localEulerAngles.z > 121 && Ponteiro_Rpm.localEulerAngles.z < 138)
        {
            // Each band calls Bt_M first and then reads PodeModificarVelocidade. Reversed, the
            // band would read the flag left over from the previous frame.
            Bt_M();
            if (PodeModificarVelocidade == true)
            {
                ModificaVelocidade = PenalidadeLaranja_Depois;
            }
            // Only this band clears TempoVermelho; the two lower bands leave the timer as it was.
            TempoVermelho = 0;
            Luz_Image.color = new Color32(254, 149, 0, 255);
            Luz_Perigo.color = new Color32(255, 0, 0, 0);
        }
        //igual a 1 verde
        else if (Ponteiro_Rpm.localEulerAngles.z > 104 && Ponteiro_Rpm.localEulerAngles.z < 122)
        {
            Bt_M();
            if (PodeModificarVelocidade == true)
            {
                ModificaVelocidade = PenallidadeAmarela_Certo;
            }
            Luz_Image.color = new Color32(1, 142, 48, 255);
            Luz_Perigo.color = new Color32(255, 0, 0, 0);
        }
        else if (Ponteiro_Rpm.localEulerAngles.z > 85 && Ponteiro_Rpm.localEulerAngles.z < 105)
        {
            Bt_M();
            if (PodeModificarVelocidade == true)
            {
                ModificaVelocidade = VantagemVerde_Antes;
            }
            Luz_Image.color = new Color32(53, 57, 231, 255);
            Luz_Perigo.color = new Color32(255, 0, 0, 0);
        }
        // This test sits outside the else-if chain. Between 85 and 86 the band above has already
        // called Bt_M, and this one only overrides the light colour.
        if (Ponteiro_Rpm.localEulerAngles.z < 86)
        {
            Luz_Image.color = new Color32(106, 163, 251, 255);
            Luz_Perigo.color = new Color32(255, 0, 0, 0);
        }
    }
    /// <summary>
    /// Raises the gear by one up to N_MarchaCarro, which NumeroDeMarchas refreshes later in the
    /// same Update, so the cap checked here is the previous frame's. Setting PodeVoltar hands the
    /// RPM fall over to VoltarRpm.
    /// </summary>
    public void MarchaAtual()
    {
        if (Marcha < N_MarchaCarro)
        {
            Marcha++;
            PodeVoltar = true;


        }
    }
    //===========Recebe valores das listas e jeda os valores KMH e Rpm nos ponteiros=========
    public void RecebeValoresMarcha()
    {
        // Runs every Update in geared mode once GetLargada is true and loads the current car and
        // gear's tuning. It takes the km/h rate from ListaVelocidadeKmhPonteiro[gear-1], the km/h
        // ceiling, the readout divisor, and the RPM rate from ListaVelocidade_RPM_Ponteiro[gear],
        // which is one index ahead because element 0 serves neutral. Gear 0 and car numbers
        // outside 1 to 13 match no case and change nothing.
        switch (NumeroDoCarro_J)
        {

            case 1:


                if (Marcha == 1)
                {


                    NumeroMaximo_KMh = ListaVelocidadeKmhPonteiro[0];//KMH ponteiro velocidade  
                    // VelocidadeCarroAumenta compares the km/h value against this ceiling; it is
                    // not an angle. DivideDigital pairs with it so that ceiling over divisor gives
                    // the top readout, here 0.8 / 0.04 = 20.
                    AnguloMaximoPonteiro = 0.8f;// Ponteiro KMH movimento angulo
                    DivideDigital = 0.04f;
                    // The body multiplier is not replaced: it grows by
                    // VelocidadeCorpoPorMarcha[gear-1] on every Update call, independent of frame
                    // time, until clamped at LimitevelocidadePorMacha[gear-1]. Steps of 0.5
                    // towards a limit of 10, for example, take 20 frames. After a downshift, a
                    // multiplier above the lower gear's limit is cut to that limit on the next
                    // call.
                    Add_Mais_NumeroMaximo_KMh += VelocidadeCorpoPorMarcha[0];
                    Add_velocidade_RPM = ListaVelocidade_RPM_Ponteiro[1];
                    if (Add_Mais_NumeroMaximo_KMh > LimitevelocidadePorMacha[0])
                    {
                        Add_Mais_NumeroMaximo_KMh = LimitevelocidadePorMacha[0];
                    }



                }
                break;
            // Car 2 repeats the first-gear block with its own divisor, topping out near 0.8 /
            // 0.053 ≈ 15, and adds gear 2 with a 1.45 ceiling, about 1.45 / 0.048 ≈ 30 at the top.
            case 2:
                switch (Marcha)
                {
                    case 1:

                        NumeroMaximo_KMh = ListaVelocidadeKmhPonteiro[0];//KMH ponteiro velocidade  
                        AnguloMaximoPonteiro = 0.8f;// Ponteiro KMH movimento angulo
                        DivideDigital = 0.053f;
                        Add_Mais_NumeroMaximo_KMh += VelocidadeCorpoPorMarcha[0];
                        Add_velocidade_RPM = ListaVelocidade_RPM_Ponteiro[1];
                        if (Add_Mais_NumeroMaximo_KMh > LimitevelocidadePorMacha[0])
                        {
                            Add_Mais_NumeroMaximo_KMh = LimitevelocidadePorMacha[0];
                        }
                        break;
                    case 2:
                        NumeroMaximo_KMh = ListaVelocidadeKmhPonteiro[1];//KMH ponteiro velocidade
                        AnguloMaximoPonteiro = 1.45f;// Ponteiro KMH movimento angulo
                        DivideDigital = 0.048f;
                        Add_Mais_NumeroMaximo_KMh += VelocidadeCorpoPorMarcha[1];
                        Add_velocidade_RPM = ListaVelocidade_RPM_Ponteiro[2];
                        if (Add_Mais_NumeroMaximo_KMh > LimitevelocidadePorMacha[1])
                        {
                            Add_Mais_NumeroMaximo_KMh = LimitevelocidadePorMacha[1];
                        }
                        break;



                }
                break;
            // Same layout; gear 3 reads element 2 of the km/h and body lists and element 3 of the
            // RPM list, and its 2.2 ceiling over 0.044 tops out at 50.
            case 3:
                switch (Marcha)
                {
                    case 1:

                        NumeroMaximo_KMh = ListaVelocidadeKmhPonteiro[0];//KMH ponteiro velocidade  
                        AnguloMaximoPonteiro = 0.8f;// Ponteiro KMH movimento angulo
                        DivideDigital = 0.04f;
                        Add_Mais_NumeroMaximo_KMh += VelocidadeCorpoPorMarcha[0];
                        Add_velocidade_RPM = ListaVelocidade_RPM_Ponteiro[1];
                        if (Add_Mais_NumeroMaximo_KMh > LimitevelocidadePorMacha[0])
                        {
                            Add_Mais_NumeroMaximo_KMh = LimitevelocidadePorMacha[0];
                        }
                        break;
                    case 2:
                        NumeroMaximo_KMh = ListaVelocidadeKmhPonteiro[1];//KMH ponteiro velocidade
                        AnguloMaximoPonteiro = 1.45f;// Ponteiro KMH movimento angulo
                        DivideDigital = 0.042f;
                        Add_Mais_NumeroMaximo_KMh += VelocidadeCorpoPorMarcha[1];
                        Add_velocidade_RPM = ListaVelocidade_RPM_Ponteiro[2];
                        if (Add_Mais_NumeroMaximo_KMh > LimitevelocidadePorMacha[1])
                        {
                            Add_Mais_NumeroMaximo_KMh = LimitevelocidadePorMacha[1];
                        }
                        break;
                    case 3:
                        NumeroMaximo_KMh = ListaVelocidadeKmhPonteiro[2];//KMH ponteiro velocidade
                        AnguloMaximoPonteiro = 2.2f;// Ponteiro KMH movimento angulo
                        DivideDigital = 0.044f;
                        Add_Mais_NumeroMaximo_KMh += VelocidadeCorpoPorMarcha[2];
                        Add_velocidade_RPM = ListaVelocidade_RPM_Ponteiro[3];
                        if (Add_Mais_NumeroMaximo_KMh > LimitevelocidadePorMacha[2])
                        {
                            Add_Mais_NumeroMaximo_KMh = LimitevelocidadePorMacha[2];
                        }
                        break;


                }
                break;
            // Fourth gear's ceiling of 3.05 lies below ReducaoMarcha's 3.07 threshold. Unless the
            // last rise overshoots that gap, releasing A in fourth drops to third on the first
            // falling step. Its top readout is 3.05 / 0.051 ≈ 60.
            case 4:
                switch (Marcha)
                {
                    case 1:

                        NumeroMaximo_KMh = ListaVelocidadeKmhPonteiro[0];//KMH ponteiro velocidade  
                        AnguloMaximoPonteiro = 0.8f;// Ponteiro KMH movimento angulo
                        DivideDigital = 0.053f;
                        Add_Mais_NumeroMaximo_KMh += VelocidadeCorpoPorMarcha[0];
                        Add_velocidade_RPM = ListaVelocidade_RPM_Ponteiro[1];
                        if (Add_Mais_NumeroMaximo_KMh > LimitevelocidadePorMacha[0])
                        {
                            Add_Mais_NumeroMaximo_KMh = LimitevelocidadePorMacha[0];
                        }
                        break;
                    case 2:
                        NumeroMaximo_KMh = ListaVelocidadeKmhPonteiro[1];//KMH ponteiro velocidade
                        AnguloMaximoPonteiro = 1.45f;// Ponteiro KMH movimento angulo
                        DivideDigital = 0.042f;
                        Add_Mais_NumeroMaximo_KMh += VelocidadeCorpoPorMarcha[1];
                        Add_velocidade_RPM = ListaVelocidade_RPM_Ponteiro[2];
                        if (Add_Mais_NumeroMaximo_KMh > LimitevelocidadePorMacha[1])
                        {
                            Add_Mais_NumeroMaximo_KMh = LimitevelocidadePorMacha[1];
                        }
                        break;
                    case 3:
                        NumeroMaximo_KMh = ListaVelocidadeKmhPonteiro[2];//KMH ponteiro velocidade
                        AnguloMaximoPonteiro = 2.2f;// Ponteiro KMH movimento angulo
                        DivideDigital = 0.049f;
                        Add_Mais_NumeroMaximo_KMh += VelocidadeCorpoPorMarcha[2];
                        Add_velocidade_RPM = ListaVelocidade_RPM_Ponteiro[3];
                        if (Add_Mais_NumeroMaximo_KMh > LimitevelocidadePorMacha[2])
                        {
                            Add_Mais_NumeroMaximo_KMh = LimitevelocidadePorMacha[2];
                        }
                        break;
                    case 4:
                        NumeroMaximo_KMh = ListaVelocidadeKmhPonteiro[3];//KMH ponteiro velocidade
                        AnguloMaximoPonteiro = 3.05f;//Ponteiro KMH movimento angulo
                        DivideDigital = 0.051f;
                        Add_Mais_NumeroMaximo_KMh += VelocidadeCorpoPorMarcha[3];
                        Add_velocidade_RPM = ListaVelocidade_RPM_Ponteiro[4];
                        if (Add_Mais_NumeroMaximo_KMh > LimitevelocidadePorMacha[3])
                        {
                            Add_Mais_NumeroMaximo_KMh = LimitevelocidadePorMacha[3];
                        }
                        break;

                }
                break;
            // Car 5 has the same four ceilings as car 4 with different divisors; its second gear,
            // for example, tops out at 1.45 / 0.036 ≈ 40.
            case 5:
                switch (Marcha)
                {
                    case 1:

                        NumeroMaximo_KMh = ListaVelocidadeKmhPonteiro[0];//KMH ponteiro velocidade  
                        AnguloMaximoPonteiro = 0.8f;// Ponteiro KMH movimento angulo
                        DivideDigital = 0.04f;
                        Add_Mais_NumeroMaximo_KMh += VelocidadeCorpoPorMarcha[0];
                        Add_velocidade_RPM = ListaVelocidade_RPM_Ponteiro[1];
                        if (Add_Mais_NumeroMaximo_KMh > LimitevelocidadePorMacha[0])
                        {
                            Add_Mais_NumeroMaximo_KMh = LimitevelocidadePorMacha[0];
                        }
                        break;
                    case 2:
                        NumeroMaximo_KMh = ListaVelocidadeKmhPonteiro[1];//KMH ponteiro velocidade
                        AnguloMaximoPonteiro = 1.45f;// Ponteiro KMH movimento angulo
                        DivideDigital = 0.036f;
                        Add_Mais_NumeroMaximo_KMh += VelocidadeCorpoPorMarcha[1];
                        Add_velocidade_RPM = ListaVelocidade_RPM_Ponteiro[2];
                        if (Add_Mais_NumeroMaximo_KMh > LimitevelocidadePorMacha[1])
                        {
                            Add_Mais_NumeroMaximo_KMh = LimitevelocidadePorMacha[1];
                        }
                        break;
                    case 3:
                        NumeroMaximo_KMh = ListaVelocidadeKmhPonteiro[2];//KMH ponteiro velocidade
                        AnguloMaximoPonteiro = 2.2f;// Ponteiro KMH movimento angulo
                        DivideDigital = 0.04f;
                        Add_Mais_NumeroMaximo_KMh += VelocidadeCorpoPorMarcha[2];
                        Add_velocidade_RPM = ListaVelocidade_RPM_Ponteiro[3];
                        if (Add_Mais_NumeroMaximo_KMh > LimitevelocidadePorMacha[2])
                        {
                            Add_Mais_NumeroMaximo_KMh = LimitevelocidadePorMacha[2];
                        }
                        break;
                    case 4:
                        NumeroMaximo_KMh = ListaVelocidadeKmhPonteiro[3];//KMH ponteiro velocidade
                        AnguloMaximoPonteiro = 3.05f;//Ponteiro KMH movimento angulo
                        DivideDigital = 0.038f;
                        Add_Mais_NumeroMaximo_KMh += VelocidadeCorpoPorMarcha[3];
                        Add_velocidade_RPM = ListaVelocidade_RPM_Ponteiro[4];
                        if (Add_Mais_NumeroMaximo_KMh > LimitevelocidadePorMacha[3])
                        {
                            Add_Mais_NumeroMaximo_KMh = LimitevelocidadePorMacha[3];
                        }
                        break;

                }
                break;
            // Fourth gear here has a ceiling of 3.1, above the 3.07 downshift threshold, so
            // releasing A at the top of fourth keeps the gear until the value falls under 3.07.
            // The readout then shows 3.1 / 0.031 = 100.
            case 6:
                switch (Marcha)
                {
                    case 1:

                        NumeroMaximo_KMh = ListaVelocidadeKmhPonteiro[0];//KMH ponteiro velocidade  
                        AnguloMaximoPonteiro = 0.8f;// Ponteiro KMH movimento angulo
                        DivideDigital = 0.032f;
                        Add_Mais_NumeroMaximo_KMh += VelocidadeCorpoPorMarcha[0];
                        Add_velocidade_RPM = ListaVelocidade_RPM_Ponteiro[1];
                        if (Add_Mais_NumeroMaximo_KMh > LimitevelocidadePorMacha[0])
                        {
                            Add_Mais_NumeroMaximo_KMh = LimitevelocidadePorMacha[0];
                        }
                        break;
                    case 2:
                        NumeroMaximo_KMh = ListaVelocidadeKmhPonteiro[1];//KMH ponteiro velocidade
                        AnguloMaximoPonteiro = 1.45f;// Ponteiro KMH movimento angulo
                        DivideDigital = 0.042f;
                        Add_Mais_NumeroMaximo_KMh += VelocidadeCorpoPorMarcha[1];
                        Add_velocidade_RPM = ListaVelocidade_RPM_Ponteiro[2];
                        if (Add_Mais_NumeroMaximo_KMh > LimitevelocidadePorMacha[1])
                        {
                            Add_Mais_NumeroMaximo_KMh = LimitevelocidadePorMacha[1];
                        }
                        break;
                    case 3:
                        NumeroMaximo_KMh = ListaVelocidadeKmhPonteiro[2];//KMH ponteiro velocidade
                        AnguloMaximoPonteiro = 2.2f;// Ponteiro KMH movimento angulo
                        DivideDigital = 0.04f;
                        Add_Mais_NumeroMaximo_KMh += VelocidadeCorpoPorMarcha[2];
                        Add_velocidade_RPM = ListaVelocidade_RPM_Ponteiro[3];
                        if (Add_Mais_NumeroMaximo_KMh > LimitevelocidadePorMacha[2])
                        {
                            Add_Mais_NumeroMaximo_KMh = LimitevelocidadePorMacha[2];
                        }
                        break;
                    case 4:
                        NumeroMaximo_KMh = ListaVelocidadeKmhPonteiro[3];//KMH ponteiro velocidade
                        AnguloMaximoPonteiro = 3.1f;//Ponteiro KMH movimento angulo
                        DivideDigital = 0.031f;
                        Add_Mais_NumeroMaximo_KMh += VelocidadeCorpoPorMarcha[3];
                        Add_velocidade_RPM = ListaVelocidade_RPM_Ponteiro[4];
                        if (Add_Mais_NumeroMaximo_KMh > LimitevelocidadePorMacha[3])
                        {
                            Add_Mais_NumeroMaximo_KMh = LimitevelocidadePorMacha[3];
                        }
                        break;

                }
                break;

            // Car 7's fourth gear has a 3.08 ceiling, which gives 3.08 / 0.028 = 110 at the top of
            // the readout.
            case 7:
                switch (Marcha)
                {
                    case 1:

                        NumeroMaximo_KMh = ListaVelocidadeKmhPonteiro[0];//KMH ponteiro velocidade  
                        AnguloMaximoPonteiro = 0.8f;// Ponteiro KMH movimento angulo
                        DivideDigital = 0.032f;
                        Add_Mais_NumeroMaximo_KMh += VelocidadeCorpoPorMarcha[0];
                        Add_velocidade_RPM = ListaVelocidade_RPM_Ponteiro[1];
                        if (Add_Mais_NumeroMaximo_KMh > LimitevelocidadePorMacha[0])
                        {
                            Add_Mais_NumeroMaximo_KMh = LimitevelocidadePorMacha[0];
                        }
                        break;
                    case 2:
                        NumeroMaximo_KMh = ListaVelocidadeKmhPonteiro[1];//KMH ponteiro velocidade
                        AnguloMaximoPonteiro = 1.45f;// Ponteiro KMH movimento angulo
                        DivideDigital = 0.036f;
                        Add_Mais_NumeroMaximo_KMh += VelocidadeCorpoPorMarcha[1];
                        Add_velocidade_RPM = ListaVelocidade_RPM_Ponteiro[2];
                        if (Add_Mais_NumeroMaximo_KMh > LimitevelocidadePorMacha[1])
                        {
                            Add_Mais_NumeroMaximo_KMh = LimitevelocidadePorMacha[1];
                        }
                        break;
                    case 3:
                        NumeroMaximo_KMh = ListaVelocidadeKmhPonteiro[2];//KMH ponteiro velocidade
                        AnguloMaximoPonteiro = 2.2f;// Ponteiro KMH movimento angulo
                        DivideDigital = 0.037f;
                        Add_Mais_NumeroMaximo_KMh += VelocidadeCorpoPorMarcha[2];
                        Add_velocidade_RPM = ListaVelocidade_RPM_Ponteiro[3];
                        if (Add_Mais_NumeroMaximo_KMh > LimitevelocidadePorMacha[2])
                        {
                            Add_Mais_NumeroMaximo_KMh = LimitevelocidadePorMacha[2];
                        }
                        break;
                    case 4:
                        NumeroMaximo_KMh = ListaVelocidadeKmhPonteiro[3];//KMH ponteiro velocidade
                        AnguloMaximoPonteiro = 3.08f;//Ponteiro KMH movimento angulo
                        DivideDigital = 0.028f;
                        Add_Mais_NumeroMaximo_KMh += VelocidadeCorpoPorMarcha[3];
                        Add_velocidade_RPM = ListaVelocidade_RPM_Ponteiro[4];
                        if (Add_Mais_NumeroMaximo_KMh > LimitevelocidadePorMacha[3])
                        {
                            Add_Mais_NumeroMaximo_KMh = LimitevelocidadePorMacha[3];
                        }
                        break;

                }
                break;
            // First car with a fifth gear, which uses element 4 of the km/h and body lists and
            // element 5 of the RPM list. Its 3.85 ceiling is matched by ReducaoMarcha's 3.8
            // threshold and reads about 3.85 / 0.032 ≈ 120 at the top.
            case 8:
                switch (Marcha)
                {
                    case 1:

                        NumeroMaximo_KMh = ListaVelocidadeKmhPonteiro[0];//KMH ponteiro velocidade  
                        AnguloMaximoPonteiro = 0.8f;// Ponteiro KMH movimento angulo
                        DivideDigital = 0.04f;
                        Add_Mais_NumeroMaximo_KMh += VelocidadeCorpoPorMarcha[0];
                        Add_velocidade_RPM = ListaVelocidade_RPM_Ponteiro[1];
                        if (Add_Mais_NumeroMaximo_KMh > LimitevelocidadePorMacha[0])
                        {
                            Add_Mais_NumeroMaximo_KMh = LimitevelocidadePorMacha[0];
                        }
                        break;
                    case 2:
                        NumeroMaximo_KMh = ListaVelocidadeKmhPonteiro[1];//KMH ponteiro velocidade
                        AnguloMaximoPonteiro = 1.45f;// Ponteiro KMH movimento angulo
                        DivideDigital = 0.032f;
                        Add_Mais_NumeroMaximo_KMh += VelocidadeCorpoPorMarcha[1];
                        Add_velocidade_RPM = ListaVelocidade_RPM_Ponteiro[2];
                        if (Add_Mais_NumeroMaximo_KMh > LimitevelocidadePorMacha[1])
                        {
                            Add_Mais_NumeroMaximo_KMh = LimitevelocidadePorMacha[1];
                        }
                        break;
                    case 3:
                        NumeroMaximo_KMh = ListaVelocidadeKmhPonteiro[2];//KMH ponteiro velocidade
                        AnguloMaximoPonteiro = 2.2f;// Ponteiro KMH movimento angulo
                        DivideDigital = 0.0315f;
                        Add_Mais_NumeroMaximo_KMh += VelocidadeCorpoPorMarcha[2];
                        Add_velocidade_RPM = ListaVelocidade_RPM_Ponteiro[3];
                        if (Add_Mais_NumeroMaximo_KMh > LimitevelocidadePorMacha[2])
                        {
                            Add_Mais_NumeroMaximo_KMh = LimitevelocidadePorMacha[2];
                        }
                        break;
                    case 4:
                        NumeroMaximo_KMh = ListaVelocidadeKmhPonteiro[3];//KMH ponteiro velocidade
                        AnguloMaximoPonteiro = 3.05f;//Ponteiro KMH movimento angulo
                        DivideDigital = 0.034f;
                        Add_Mais_NumeroMaximo_KMh += VelocidadeCorpoPorMarcha[3];
                        Add_velocidade_RPM = ListaVelocidade_RPM_Ponteiro[4];
                        if (Add_Mais_NumeroMaximo_KMh > LimitevelocidadePorMacha[3])
                        {
                            Add_Mais_NumeroMaximo_KMh = LimitevelocidadePorMacha[3];
                        }
                        break;
                    case 5:
                        NumeroMaximo_KMh = ListaVelocidadeKmhPonteiro[4];//KMH ponteiro velocidade
                        AnguloMaximoPonteiro = 3.85f;//Ponteiro KMH movimento angulo
                        DivideDigital = 0.032f;
                        Add_Mais_NumeroMaximo_KMh += VelocidadeCorpoPorMarcha[4];
                        Add_velocidade_RPM = ListaVelocidade_RPM_Ponteiro[5];
                        if (Add_Mais_NumeroMaximo_KMh > LimitevelocidadePorMacha[4])
                        {
                            Add_Mais_NumeroMaximo_KMh = LimitevelocidadePorMacha[4];
                        }
                        break;

                }
                break;
            // Car 9's fifth gear has a ceiling of 3.8, exactly the downshift threshold, so
            // releasing A at the top drops to fourth on the first falling step; the top readout is
            // 3.8 / 0.0238 ≈ 160.
            case 9:
                switch (Marcha)
                {
                    case 1:

                        NumeroMaximo_KMh = ListaVelocidadeKmhPonteiro[0];//KMH ponteiro velocidade  
                        AnguloMaximoPonteiro = 0.8f;// Ponteiro KMH movimento angulo
                        DivideDigital = 0.032f;
                        Add_Mais_NumeroMaximo_KMh += VelocidadeCorpoPorMarcha[0];
                        Add_velocidade_RPM = ListaVelocidade_RPM_Ponteiro[1];
                        if (Add_Mais_NumeroMaximo_KMh > LimitevelocidadePorMacha[0])
                        {
                            Add_Mais_NumeroMaximo_KMh = LimitevelocidadePorMacha[0];
                        }
                        break;
                    case 2:
                        NumeroMaximo_KMh = ListaVelocidadeKmhPonteiro[1];//KMH ponteiro velocidade
                        AnguloMaximoPonteiro = 1.45f;// Ponteiro KMH movimento angulo
                        DivideDigital = 0.029f;
                        Add_Mais_NumeroMaximo_KMh += VelocidadeCorpoPorMarcha[1];
                        Add_velocidade_RPM = ListaVelocidade_RPM_Ponteiro[2];
                        if (Add_Mais_NumeroMaximo_KMh > LimitevelocidadePorMacha[1])
                        {
                            Add_Mais_NumeroMaximo_KMh = LimitevelocidadePorMacha[1];
                        }
                        break;
                    case 3:
                        NumeroMaximo_KMh = ListaVelocidadeKmhPonteiro[2];//KMH ponteiro velocidade
                        AnguloMaximoPonteiro = 2.2f;// Ponteiro KMH movimento angulo
                        DivideDigital = 0.0293f;
                        Add_Mais_NumeroMaximo_KMh += VelocidadeCorpoPorMarcha[2];
                        Add_velocidade_RPM = ListaVelocidade_RPM_Ponteiro[3];
                        if (Add_Mais_NumeroMaximo_KMh > LimitevelocidadePorMacha[2])
                        {
                            Add_Mais_NumeroMaximo_KMh = LimitevelocidadePorMacha[2];
                        }
                        break;
                    case 4:
                        NumeroMaximo_KMh = ListaVelocidadeKmhPonteiro[3];//KMH ponteiro velocidade
                        AnguloMaximoPonteiro = 3.08f;//Ponteiro KMH movimento angulo
                        DivideDigital = 0.028f;
                        Add_Mais_NumeroMaximo_KMh += VelocidadeCorpoPorMarcha[3];
                        Add_velocidade_RPM = ListaVelocidade_RPM_Ponteiro[4];
                        if (Add_Mais_NumeroMaximo_KMh > LimitevelocidadePorMacha[3])
                        {
                            Add_Mais_NumeroMaximo_KMh = LimitevelocidadePorMacha[3];
                        }
                        break;
                    case 5:
                        NumeroMaximo_KMh = ListaVelocidadeKmhPonteiro[4];//KMH ponteiro velocidade
                        AnguloMaximoPonteiro = 3.8f;//Ponteiro KMH movimento angulo
                        DivideDigital = 0.0238f;
                        Add_Mais_NumeroMaximo_KMh += VelocidadeCorpoPorMarcha[4];
                        Add_velocidade_RPM = ListaVelocidade_RPM_Ponteiro[5];
                        if (Add_Mais_NumeroMaximo_KMh > LimitevelocidadePorMacha[4])
                        {
                            Add_Mais_NumeroMaximo_KMh = LimitevelocidadePorMacha[4];
                        }
                        break;

                }
                break;
            // Same five ceilings as car 9 with smaller divisors; fifth gear reads about 3.8 /
            // 0.0211 ≈ 180 at the top.
            case 10:
                switch (Marcha)
                {
                    case 1:

                        NumeroMaximo_KMh = ListaVelocidadeKmhPonteiro[0];//KMH ponteiro velocidade  
                        AnguloMaximoPonteiro = 0.8f;// Ponteiro KMH movimento angulo
                        DivideDigital = 0.027f;
                        Add_Mais_NumeroMaximo_KMh += VelocidadeCorpoPorMarcha[0];
                        Add_velocidade_RPM = ListaVelocidade_RPM_Ponteiro[1];
                        if (Add_Mais_NumeroMaximo_KMh > LimitevelocidadePorMacha[0])
                        {
                            Add_Mais_NumeroMaximo_KMh = LimitevelocidadePorMacha[0];
                        }
                        break;
                    case 2:
                        NumeroMaximo_KMh = ListaVelocidadeKmhPonteiro[1];//KMH ponteiro velocidade
                        AnguloMaximoPonteiro = 1.45f;// Ponteiro KMH movimento angulo
                        DivideDigital = 0.0242f;
                        Add_Mais_NumeroMaximo_KMh += VelocidadeCorpoPorMarcha[1];
                        Add_velocidade_RPM = ListaVelocidade_RPM_Ponteiro[2];
                        if (Add_Mais_NumeroMaximo_KMh > LimitevelocidadePorMacha[1])
                        {
                            Add_Mais_NumeroMaximo_KMh = LimitevelocidadePorMacha[1];
                        }
                        break;
                    case 3:
                        NumeroMaximo_KMh = ListaVelocidadeKmhPonteiro[2];//KMH ponteiro velocidade
                        AnguloMaximoPonteiro = 2.2f;// Ponteiro KMH movimento angulo
                        DivideDigital = 0.0245f;
                        Add_Mais_NumeroMaximo_KMh += VelocidadeCorpoPorMarcha[2];
                        Add_velocidade_RPM = ListaVelocidade_RPM_Ponteiro[3];
                        if (Add_Mais_NumeroMaximo_KMh > LimitevelocidadePorMacha[2])
                        {
                            Add_Mais_NumeroMaximo_KMh = LimitevelocidadePorMacha[2];
                        }
                        break;
                    case 4:
                        NumeroMaximo_KMh = ListaVelocidadeKmhPonteiro[3];//KMH ponteiro velocidade
                        AnguloMaximoPonteiro = 3.05f;//Ponteiro KMH movimento angulo
                        DivideDigital = 0.0235f;
                        Add_Mais_NumeroMaximo_KMh += VelocidadeCorpoPorMarcha[3];
                        Add_velocidade_RPM = ListaVelocidade_RPM_Ponteiro[4];
                        if (Add_Mais_NumeroMaximo_KMh > LimitevelocidadePorMacha[3])
                        {
                            Add_Mais_NumeroMaximo_KMh = LimitevelocidadePorMacha[3];
                        }
                        break;
                    case 5:
                        NumeroMaximo_KMh = ListaVelocidadeKmhPonteiro[4];//KMH ponteiro velocidade
                        AnguloMaximoPonteiro = 3.8f;//Ponteiro KMH movimento angulo
                        DivideDigital = 0.0211f;
                        Add_Mais_NumeroMaximo_KMh += VelocidadeCorpoPorMarcha[4];
                        Add_velocidade_RPM = ListaVelocidade_RPM_Ponteiro[5];
                        if (Add_Mais_NumeroMaximo_KMh > LimitevelocidadePorMacha[4])
                        {
                            Add_Mais_NumeroMaximo_KMh = LimitevelocidadePorMacha[4];
                        }
                        break;

                }
                break;
            // Car 11 adds a sixth gear using element 5 of the km/h and body lists and element 6 of
            // the RPM list. Its 4.5 ceiling is matched by ReducaoMarcha's 4.5 threshold and reads
            // 4.5 / 0.0225 = 200.
            case 11:
                switch (Marcha)
                {
                    case 1:

                        NumeroMaximo_KMh = ListaVelocidadeKmhPonteiro[0];//KMH ponteiro velocidade  
                        AnguloMaximoPonteiro = 0.8f;// Ponteiro KMH movimento angulo
                        DivideDigital = 0.023f;
                        Add_Mais_NumeroMaximo_KMh += VelocidadeCorpoPorMarcha[0];
                        Add_velocidade_RPM = ListaVelocidade_RPM_Ponteiro[1];
                        if (Add_Mais_NumeroMaximo_KMh > LimitevelocidadePorMacha[0])
                        {
                            Add_Mais_NumeroMaximo_KMh = LimitevelocidadePorMacha[0];
                        }
                        break;
                    case 2:
                        NumeroMaximo_KMh = ListaVelocidadeKmhPonteiro[1];//KMH ponteiro velocidade
                        AnguloMaximoPonteiro = 1.45f;// Ponteiro KMH movimento angulo
                        DivideDigital = 0.0208f;
                        Add_Mais_NumeroMaximo_KMh += VelocidadeCorpoPorMarcha[1];
                        Add_velocidade_RPM = ListaVelocidade_RPM_Ponteiro[2];
                        if (Add_Mais_NumeroMaximo_KMh > LimitevelocidadePorMacha[1])
                        {
                            Add_Mais_NumeroMaximo_KMh = LimitevelocidadePorMacha[1];
                        }
                        break;
                    case 3:
                        NumeroMaximo_KMh = ListaVelocidadeKmhPonteiro[2];//KMH ponteiro velocidade
                        AnguloMaximoPonteiro = 2.2f;// Ponteiro KMH movimento angulo
                        DivideDigital = 0.022f;
                        Add_Mais_NumeroMaximo_KMh += VelocidadeCorpoPorMarcha[2];
                        Add_velocidade_RPM = ListaVelocidade_RPM_Ponteiro[3];
                        if (Add_Mais_NumeroMaximo_KMh > LimitevelocidadePorMacha[2])
                        {
                            Add_Mais_NumeroMaximo_KMh = LimitevelocidadePorMacha[2];
                        }
                        break;
                    case 4:
                        NumeroMaximo_KMh = ListaVelocidadeKmhPonteiro[3];//KMH ponteiro velocidade
                        AnguloMaximoPonteiro = 3.05f;//Ponteiro KMH movimento angulo
                        DivideDigital = 0.02345f;
                        Add_Mais_NumeroMaximo_KMh += VelocidadeCorpoPorMarcha[3];
                        Add_velocidade_RPM = ListaVelocidade_RPM_Ponteiro[4];
                        if (Add_Mais_NumeroMaximo_KMh > LimitevelocidadePorMacha[3])
                        {
                            Add_Mais_NumeroMaximo_KMh = LimitevelocidadePorMacha[3];
                        }
                        break;
                    case 5:
                        NumeroMaximo_KMh = ListaVelocidadeKmhPonteiro[4];//KMH ponteiro velocidade
                        AnguloMaximoPonteiro = 3.8f;//Ponteiro KMH movimento angulo
                        DivideDigital = 0.0238f;
                        Add_Mais_NumeroMaximo_KMh += VelocidadeCorpoPorMarcha[4];
                        Add_velocidade_RPM = ListaVelocidade_RPM_Ponteiro[5];
                        if (Add_Mais_NumeroMaximo_KMh > LimitevelocidadePorMacha[4])
                        {
                            Add_Mais_NumeroMaximo_KMh = LimitevelocidadePorMacha[4];
                        }
                        break;
                    case 6:
                        NumeroMaximo_KMh = ListaVelocidadeKmhPonteiro[5];//KMH ponteiro velocidade
                        AnguloMaximoPonteiro = 4.5f;//Ponteiro KMH movimento angulo
                        DivideDigital = 0.0225f;
                        Add_Mais_NumeroMaximo_KMh += VelocidadeCorpoPorMarcha[5];
                        Add_velocidade_RPM = ListaVelocidade_RPM_Ponteiro[6];
                        if (Add_Mais_NumeroMaximo_KMh > LimitevelocidadePorMacha[5])
                        {
                            Add_Mais_NumeroMaximo_KMh = LimitevelocidadePorMacha[5];
                        }
                        break;

                }
                break;
            // Car 12 adds a seventh gear with a ceiling of 5, using element 6 of the km/h and body
            // lists and element 7 of the RPM list; it reads about 5 / 0.02274 ≈ 220 at the top.
            case 12:
                switch (Marcha)
                {
                    case 1:

                        NumeroMaximo_KMh = ListaVelocidadeKmhPonteiro[0];//KMH ponteiro velocidade  
                        AnguloMaximoPonteiro = 0.8f;// Ponteiro KMH movimento angulo
                        DivideDigital = 0.0178f;
                        Add_Mais_NumeroMaximo_KMh += VelocidadeCorpoPorMarcha[0];
                        Add_velocidade_RPM = ListaVelocidade_RPM_Ponteiro[1];
                        if (Add_Mais_NumeroMaximo_KMh > LimitevelocidadePorMacha[0])
                        {
                            Add_Mais_NumeroMaximo_KMh = LimitevelocidadePorMacha[0];
                        }
                        break;
                    case 2:
                        NumeroMaximo_KMh = ListaVelocidadeKmhPonteiro[1];//KMH ponteiro velocidade
                        AnguloMaximoPonteiro = 1.45f;// Ponteiro KMH movimento angulo
                        DivideDigital = 0.01815f;
                        Add_Mais_NumeroMaximo_KMh += VelocidadeCorpoPorMarcha[1];
                        Add_velocidade_RPM = ListaVelocidade_RPM_Ponteiro[2];
                        if (Add_Mais_NumeroMaximo_KMh > LimitevelocidadePorMacha[1])
                        {
                            Add_Mais_NumeroMaximo_KMh = LimitevelocidadePorMacha[1];
                        }
                        break;
                    case 3:
                        NumeroMaximo_KMh = ListaVelocidadeKmhPonteiro[2];//KMH ponteiro velocidade
                        AnguloMaximoPonteiro = 2.2f;// Ponteiro KMH movimento angulo
                        DivideDigital = 0.0169f;
                        Add_Mais_NumeroMaximo_KMh += VelocidadeCorpoPorMarcha[2];
                        Add_velocidade_RPM = ListaVelocidade_RPM_Ponteiro[3];
                        if (Add_Mais_NumeroMaximo_KMh > LimitevelocidadePorMacha[2])
                        {
                            Add_Mais_NumeroMaximo_KMh = LimitevelocidadePorMacha[2];
                        }
                        break;
                    case 4:
                        NumeroMaximo_KMh = ListaVelocidadeKmhPonteiro[3];//KMH ponteiro velocidade
                        AnguloMaximoPonteiro = 3.07f;//Ponteiro KMH movimento angulo
                        DivideDigital = 0.0205f;
                        Add_Mais_NumeroMaximo_KMh += VelocidadeCorpoPorMarcha[3];
                        Add_velocidade_RPM = ListaVelocidade_RPM_Ponteiro[4];
                        if (Add_Mais_NumeroMaximo_KMh > LimitevelocidadePorMacha[3])
                        {
                            Add_Mais_NumeroMaximo_KMh = LimitevelocidadePorMacha[3];
                        }
                        break;
                    case 5:
                        NumeroMaximo_KMh = ListaVelocidadeKmhPonteiro[4];//KMH ponteiro velocidade
                        AnguloMaximoPonteiro = 3.8f;//Ponteiro KMH movimento angulo
                        DivideDigital = 0.0224f;
                        Add_Mais_NumeroMaximo_KMh += VelocidadeCorpoPorMarcha[4];
                        Add_velocidade_RPM = ListaVelocidade_RPM_Ponteiro[5];
                        if (Add_Mais_NumeroMaximo_KMh > LimitevelocidadePorMacha[4])
                        {
                            Add_Mais_NumeroMaximo_KMh = LimitevelocidadePorMacha[4];
                        }
                        break;
                    case 6:
                        NumeroMaximo_KMh = ListaVelocidadeKmhPonteiro[5];//KMH ponteiro velocidade
                        AnguloMaximoPonteiro = 4.5f;//Ponteiro KMH movimento angulo
                        DivideDigital = 0.0225f;
                        Add_Mais_NumeroMaximo_KMh += VelocidadeCorpoPorMarcha[5];
                        Add_velocidade_RPM = ListaVelocidade_RPM_Ponteiro[6];
                        if (Add_Mais_NumeroMaximo_KMh > LimitevelocidadePorMacha[5])
                        {
                            Add_Mais_NumeroMaximo_KMh = LimitevelocidadePorMacha[5];
                        }
                        break;
                    case 7:
                        NumeroMaximo_KMh = ListaVelocidadeKmhPonteiro[6];//KMH ponteiro velocidade
                        AnguloMaximoPonteiro = 5f;//Ponteiro KMH movimento angulo
                        DivideDigital = 0.02274f;
                        Add_Mais_NumeroMaximo_KMh += VelocidadeCorpoPorMarcha[6];
                        Add_velocidade_RPM = ListaVelocidade_RPM_Ponteiro[7];
                        if (Add_Mais_NumeroMaximo_KMh > LimitevelocidadePorMacha[6])
                        {
                            Add_Mais_NumeroMaximo_KMh = LimitevelocidadePorMacha[6];
                        }
                        break;
                }
                break;
            // Car 13 has the same seven ceilings as car 12 with different divisors, so its seventh
            // gear tops out at about 5 / 0.02085 ≈ 240.
            case 13:
                switch (Marcha)
                {
                    case 1:

                        NumeroMaximo_KMh = ListaVelocidadeKmhPonteiro[0];//KMH ponteiro velocidade  
                        AnguloMaximoPonteiro = 0.8f;// Ponteiro KMH movimento angulo
                        DivideDigital = 0.0178f;
                        Add_Mais_NumeroMaximo_KMh += VelocidadeCorpoPorMarcha[0];
                        Add_velocidade_RPM = ListaVelocidade_RPM_Ponteiro[1];
                        if (Add_Mais_NumeroMaximo_KMh > LimitevelocidadePorMacha[0])
                        {
                            Add_Mais_NumeroMaximo_KMh = LimitevelocidadePorMacha[0];
                        }
                        break;
                    case 2:
                        NumeroMaximo_KMh = ListaVelocidadeKmhPonteiro[1];//KMH ponteiro velocidade
                        AnguloMaximoPonteiro = 1.45f;// Ponteiro KMH movimento angulo
                        DivideDigital = 0.0208f;
                        Add_Mais_NumeroMaximo_KMh += VelocidadeCorpoPorMarcha[1];
                        Add_velocidade_RPM = ListaVelocidade_RPM_Ponteiro[2];
                        if (Add_Mais_NumeroMaximo_KMh > LimitevelocidadePorMacha[1])
                        {
                            Add_Mais_NumeroMaximo_KMh = LimitevelocidadePorMacha[1];
                        }
                        break;
                    case 3:
                        NumeroMaximo_KMh = ListaVelocidadeKmhPonteiro[2];//KMH ponteiro velocidade
                        AnguloMaximoPonteiro = 2.2f;// Ponteiro KMH movimento angulo
                        DivideDigital = 0.01835f;
                        Add_Mais_NumeroMaximo_KMh += VelocidadeCorpoPorMarcha[2];
                        Add_velocidade_RPM = ListaVelocidade_RPM_Ponteiro[3];
                        if (Add_Mais_NumeroMaximo_KMh > LimitevelocidadePorMacha[2])
                        {
                            Add_Mais_NumeroMaximo_KMh = LimitevelocidadePorMacha[2];
                        }
                        break;
                    case 4:
                        NumeroMaximo_KMh = ListaVelocidadeKmhPonteiro[3];//KMH ponteiro velocidade
                        AnguloMaximoPonteiro = 3.07f;//Ponteiro KMH movimento angulo
                        DivideDigital = 0.0205f;
                        Add_Mais_NumeroMaximo_KMh += VelocidadeCorpoPorMarcha[3];
                        Add_velocidade_RPM = ListaVelocidade_RPM_Ponteiro[4];
                        if (Add_Mais_NumeroMaximo_KMh > LimitevelocidadePorMacha[3])
                        {
                            Add_Mais_NumeroMaximo_KMh = LimitevelocidadePorMacha[3];
                        }
                        break;
                    case 5:
                        NumeroMaximo_KMh = ListaVelocidadeKmhPonteiro[4];//KMH ponteiro velocidade
                        AnguloMaximoPonteiro = 3.8f;//Ponteiro KMH movimento angulo
                        DivideDigital = 0.02f;
                        Add_Mais_NumeroMaximo_KMh += VelocidadeCorpoPorMarcha[4];
                        Add_velocidade_RPM = ListaVelocidade_RPM_Ponteiro[5];
                        if (Add_Mais_NumeroMaximo_KMh > LimitevelocidadePorMacha[4])
                        {
                            Add_Mais_NumeroMaximo_KMh = LimitevelocidadePorMacha[4];
                        }
                        break;
                    case 6:
                        NumeroMaximo_KMh = ListaVelocidadeKmhPonteiro[5];//KMH ponteiro velocidade
                        AnguloMaximoPonteiro = 4.5f;//Ponteiro KMH movimento angulo
                        DivideDigital = 0.0205f;
                        Add_Mais_NumeroMaximo_KMh += VelocidadeCorpoPorMarcha[5];
                        Add_velocidade_RPM = ListaVelocidade_RPM_Ponteiro[6];
                        if (Add_Mais_NumeroMaximo_KMh > LimitevelocidadePorMacha[5])
                        {
                            Add_Mais_NumeroMaximo_KMh = LimitevelocidadePorMacha[5];
                        }
                        break;
                    case 7:
                        NumeroMaximo_KMh = ListaVelocidadeKmhPonteiro[6];//KMH ponteiro velocidade
                        AnguloMaximoPonteiro = 5f;//Ponteiro KMH movimento angulo
                        DivideDigital = 0.02085f;
                        Add_Mais_NumeroMaximo_KMh += VelocidadeCorpoPorMarcha[6];
                        Add_velocidade_RPM = ListaVelocidade_RPM_Ponteiro[7];
                        if (Add_Mais_NumeroMaximo_KMh > LimitevelocidadePorMacha[6])
                        {
                            Add_Mais_NumeroMaximo_KMh = LimitevelocidadePorMacha[6];
                        }
                        break;
                }
                break;
        }
    }
}
