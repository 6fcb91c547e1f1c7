/*
 * Shows how many cards have been bought in two separate sets, using two rows of five star images.
 * Each row counts from 0 to 15, with each star holding three purchases in thirds. Every frame,
 * Update runs ten fill animations, then Comprado2 and Comprado3 read purchase records from
 * PlayerPrefs to refresh the counts and card buttons, then SalvarEstrelaCheia2 and
 * SalvarEstrelaCheia3 repaint the stars from saved progress. A row animates only after
 * EstrelaAtivo2 or EstrelaAtivo3 raises the first flag of its chain, and each star's method hands
 * over to the next by raising that star's flag. Finished steps are written to one PlayerPrefs key
 * per star, which the repaint methods compare against the current count.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Both rows use the same stages: a star steps through 0.3, 0.6 and full (1, turned yellow), and
/// star k counted from 1 covers counts 3k-2 to 3k. For example, count 8 means stars 1 and 2 full
/// and yellow and star 3 at 0.6, while count 3 means only star 1 full. All state lives in the
/// public fields below and in PlayerPrefs.
/// </summary>
public class Estrlas_cards : MonoBehaviour
{
    /// <summary>
    /// Card UI of the first set. Comprado2 reads its DesetivaBt_Comprar_Cards, AtivaBtAdquirido and
    /// ValorDosCards lists at indices 0 to 14, so each list must hold at least 15 entries.
    /// </summary>
    public Comprar_Patente NumEstrelas;
    /// <summary>
    /// Card UI of the second set, read the same way by Comprado3 with the same 15-entry
    /// requirement.
    /// </summary>
    public Comprar_Patente_3 NumEstrelas3;
    /// <summary>
    /// Star images of the first row, indexed 0 to 4 by VerificarEstrela1 to VerificarEstrela5 and
    /// by SalvarEstrelaCheia2. A list shorter than five throws once the count reaches a missing
    /// star. fillAmount only changes what is drawn when the Image type is Filled.
    /// </summary>
    public List<Image> Estrelas;
    /// <summary>
    /// Star images of the second row, used the same way by VerificarEstrela6 to VerificarEstrela10
    /// and SalvarEstrelaCheia3.
    /// </summary>
    public List<Image> Estrelas3;
    /// <summary>
    /// Purchases counted in the first set, expected in 0 to 15. Whenever Comprado2 finds at least
    /// one bought card it overwrites this from PlayerPrefs key "2", so an inspector value only
    /// lasts until then.
    /// </summary>
    [Header("Recebe a quantia das estrelas atuais que foram compradas")]
    public int QtdEstrelasEra2;
    /// <summary>
    /// Second-set count, reloaded from key "3" by Comprado3.
    /// </summary>
    public int QtdEstrelasEra3;
    /// <summary>
    /// Arm flags for the ten animations: flags 1 to 5 drive Estrelas[0..4] and flags 6 to 10 drive
    /// Estrelas3[0..4]. A flag is cleared when its star reaches the stage for the current count. A
    /// full star raises the next flag only if the count already lies beyond that star, so one
    /// raised flag can walk the chain forward several stars.
    /// </summary>
    [Header("faz a verificação entre as estrelas")]
    public bool VerificarEstrelas;
    public bool VerificarEstrelas2;
    public bool VerificarEstrelas3;
    public bool VerificarEstrelas4;
    public bool VerificarEstrelas5;
    public bool VerificarEstrelas6;
    public bool VerificarEstrelas7;
    public bool VerificarEstrelas8;
    public bool VerificarEstrelas9;
    public bool VerificarEstrelas10;
    /// <summary>
    /// Fill units per second, multiplied by Time.deltaTime in every one of the ten animations, so
    /// both rows fill at this one rate. With 0.5, a step from 0 to 0.3 takes 0.6 seconds.
    /// </summary>
    [Header("controla a velocidade que a estela enche")]
    public float velocidadeEncher;
    public float velocidadeEncher2;
    public float velocidadeEncher3;
    public float velocidadeEncher4;
    public float velocidadeEncher5;
    /// <summary>
    /// Running fill value of each star (1 to 5 for the first row, 6 to 10 for the second). It keeps
    /// its value between steps, so the next purchase continues from the last stage. It is snapped
    /// to exactly 0.3, 0.6 or 1 when a step ends, and is never saved to or restored from
    /// PlayerPrefs.
    /// </summary>
    [Header("contagem para encher as estrelas")]
    public float TempoEncher1;
    public float TempoEncher2;
    public float TempoEncher3;
    public float TempoEncher4;
    public float TempoEncher5;
    public float TempoEncher6;
    public float TempoEncher7;
    public float TempoEncher8;
    public float TempoEncher9;
    public float TempoEncher10;
    /// <summary>
    /// Text targets and line lists for the two dialogue methods. Each list needs at least six
    /// entries, since index 5 is read when the count is exactly 15.
    /// </summary>
    [Header("Dialogo Setor Seguranca 2 e 3 Cientista texto")]
    public Text dialogoInforma2;
    public List<string> DialogoSeguranca_2;
    public Text dialogoInforma3;
    public List<string> DialogoSeguranca_3;
    /// <summary>
    /// Nothing is prepared here; the counts keep their inspector values until the first Update runs
    /// Comprado2 and Comprado3.
    /// </summary>
    void Start()
    {
    }
    /// <summary>
    /// Order within a frame matters. The animations run on the counts from the previous frame, the
    /// Comprado methods then reload the counts, and each SalvarEstrelaCheia runs last on the fresh
    /// count. As a result, a step already saved overrides whatever the animation drew this frame.
    /// Because VerificarEstrela1 runs before VerificarEstrela2 and so on, a flag raised by one star
    /// is acted on by the next star in the same frame.
    /// </summary>
    void Update()
    {
        VerificarEstrela1();
        VerificarEstrela2();
        VerificarEstrela3();
        VerificarEstrela4();
        VerificarEstrela5();
        VerificarEstrela6();
        VerificarEstrela7();
        VerificarEstrela8();
        VerificarEstrela9();
        VerificarEstrela10();
        // Each row's repaint follows its own Comprado call, so its switch sees the count just
        // read.
        Comprado2();
        SalvarEstrelaCheia2();
        Comprado3();
        SalvarEstrelaCheia3();
    }
    /// <summary>
    /// Picks a dialogue line from the first-set count: 0 to 3 gives index 0, 4 to 6 index 1, 7 to 9
    /// index 2, 10 to 12 index 3, 13 to 14 index 4, and exactly 15 gives index 5 behind a fixed
    /// prefix. The ranges do not overlap, so at most one assignment runs. A negative count takes
    /// index 0, and a count above 15 leaves the text as it was. Update does not call this.
    /// </summary>
    public void SegurancaTextoDialogo2()
    {
        if (QtdEstrelasEra2 < 4)
        {
            dialogoInforma2.text = DialogoSeguranca_2[0];
        }
        if (QtdEstrelasEra2 > 3 && QtdEstrelasEra2 < 7)
        {
            dialogoInforma2.text = DialogoSeguranca_2[1];
        }
        if (QtdEstrelasEra2 > 6 && QtdEstrelasEra2 < 10)
        {
            dialogoInforma2.text = DialogoSeguranca_2[2];
        }
        if (QtdEstrelasEra2 > 9 && QtdEstrelasEra2 < 13)
        {
            dialogoInforma2.text = DialogoSeguranca_2[3];
        }
        if (QtdEstrelasEra2 > 12 && QtdEstrelasEra2 < 15)
        {
            dialogoInforma2.text = DialogoSeguranca_2[4];
        }
        // Only the top count builds its text by joining the literal prefix and the list entry;
        // every other range shows its entry unchanged.
        if (QtdEstrelasEra2 == 15)
        {
            dialogoInforma2.text = " finalizado" + DialogoSeguranca_2[5];
        }
    }
    /// <summary>
    /// Same ranges and prefix as SegurancaTextoDialogo2, applied to QtdEstrelasEra3,
    /// dialogoInforma3 and DialogoSeguranca_3.
    /// </summary>
    public void SegurancaTextoDialogo3()
    {
        if (QtdEstrelasEra3 < 4)
        {
            dialogoInforma3.text = DialogoSeguranca_3[0];
        }
        if (QtdEstrelasEra3 > 3 && QtdEstrelasEra3 < 7)
        {
            dialogoInforma3.text = DialogoSeguranca_3[1];
        }
        if (QtdEstrelasEra3 > 6 && QtdEstrelasEra3 < 10)
        {
            dialogoInforma3.text = DialogoSeguranca_3[2];
        }
        if (QtdEstrelasEra3 > 9 && QtdEstrelasEra3 < 13)
        {
            dialogoInforma3.text = DialogoSeguranca_3[3];
        }
        if (QtdEstrelasEra3 > 12 && QtdEstrelasEra3 < 15)
        {
            dialogoInforma3.text = DialogoSeguranca_3[4];
        }
        if (QtdEstrelasEra3 == 15)
        {
            dialogoInforma3.text = " finalizado" + DialogoSeguranca_3[5];
        }
    }
    /// <summary>
    /// Starts the first row's chain by raising only star 1's flag, and does nothing when the count
    /// is 0. Every finished step clears its flag, so this must be called again after each new
    /// purchase. If star 1 is already full, it reaches 1 on its first frame, and when the count is
    /// above 3 it passes on to star 2. The chain thus walks forward to the star holding the latest
    /// purchase, which then animates.
    /// </summary>
    public void EstrelaAtivo2()
    {
        if (QtdEstrelasEra2 > 0)
        {
            VerificarEstrelas = true;
        }
    }
    /// <summary>
    /// Repaints the first row from saved progress. For count n it reads the key of the star holding
    /// n (estrela01 for 1 to 3, up to estrela05 for 13 to 15) and acts only when that key equals n,
    /// which means the animation already finished that step. It then sets every earlier star full
    /// and yellow and the holding star to its stage. Later stars, TempoEncher values and flags are
    /// left alone, and a count of 0 or outside 1 to 15 reaches default with no change.
    /// </summary>
    public void SalvarEstrelaCheia2()
    {
        switch (QtdEstrelasEra2)
        {
            default:
            break;
            case 1:
            // Before the first step is saved, estrela01 reads 0 (GetInt's result for a missing
            // key) or an older count, so nothing is forced and the running animation stays
            // visible.
            if (PlayerPrefs.GetInt("estrela01") == 1)
            {
                Estrelas[0].fillAmount = 0.3f;
            }
            break;
            case 2:
            if (PlayerPrefs.GetInt("estrela01") == 2)
            {
                Estrelas[0].fillAmount = 0.6f;
            }
            break;
            case 3:
            if (PlayerPrefs.GetInt("estrela01") == 3)
            {
                Estrelas[0].fillAmount = 1f;
                Estrelas[0].color = Color.yellow;
            }
            break;
            // From here on each case also rewrites the earlier stars, so a row can be rebuilt in
            // one frame even if it never animated in this session. For example, count 8 with
            // estrela03 equal to 8 sets stars 0 and 1 full and yellow and star 2 to 0.6.
            case 4:
            if (PlayerPrefs.GetInt("estrela02") == 4)
            {
                Estrelas[0].fillAmount = 1f;
                Estrelas[0].color = Color.yellow;
                Estrelas[1].fillAmount = 0.3f;
            }
            break;
            case 5:
            if (PlayerPrefs.GetInt("estrela02") == 5)
            {
                Estrelas[0].fillAmount = 1f;
                Estrelas[0].color = Color.yellow;
                Estrelas[1].fillAmount = 0.6f;
            }
            break;
            case 6:
            if (PlayerPrefs.GetInt("estrela02") == 6)
            {
                Estrelas[0].fillAmount = 1f;
                Estrelas[1].fillAmount = 1f;
                Estrelas[0].color = Color.yellow;
                Estrelas[1].color = Color.yellow;
            }
            break;
            case 7:
            if (PlayerPrefs.GetInt("estrela03") == 7)
            {
                Estrelas[0].fillAmount = 1f;
                Estrelas[1].fillAmount = 1f;
                Estrelas[0].color = Color.yellow;
                Estrelas[1].color = Color.yellow;
                Estrelas[2].fillAmount = 0.3f;
            }
            break;
            case 8:
            if (PlayerPrefs.GetInt("estrela03") == 8)
            {
                Estrelas[0].fillAmount = 1f;
                Estrelas[1].fillAmount = 1f;
                Estrelas[0].color = Color.yellow;
                Estrelas[1].color = Color.yellow;
                Estrelas[2].fillAmount = 0.6f;
            }
            break;
            case 9:
            if (PlayerPrefs.GetInt("estrela03") == 9)
            {
                Estrelas[0].fillAmount = 1f;
                Estrelas[1].fillAmount = 1f;
                Estrelas[2].fillAmount = 1f;
                Estrelas[0].color = Color.yellow;
                Estrelas[1].color = Color.yellow;
                Estrelas[2].color = Color.yellow;
            }
            break;
            case 10:
            if (PlayerPrefs.GetInt("estrela04") == 10)
            {
                Estrelas[0].fillAmount = 1f;
                Estrelas[1].fillAmount = 1f;
                Estrelas[2].fillAmount = 1f;
                Estrelas[0].color = Color.yellow;
                Estrelas[1].color = Color.yellow;
                Estrelas[2].color = Color.yellow;
                Estrelas[3].fillAmount = 0.3f;
            }
            break;
            case 11:
            if (PlayerPrefs.GetInt("estrela04") == 11)
            {
                Estrelas[0].fillAmount = 1f;
                Estrelas[1].fillAmount = 1f;
                Estrelas[2].fillAmount = 1f;
                Estrelas[0].color = Color.yellow;
                Estrelas[1].color = Color.yellow;
                Estrelas[2].color = Color.yellow;
                Estrelas[3].fillAmount = 0.6f;
            }
            break;
            case 12:
            if (PlayerPrefs.GetInt("estrela04") == 12)
            {
                Estrelas[0].fillAmount = 1f;
                Estrelas[1].fillAmount = 1f;
                Estrelas[2].fillAmount = 1f;
                Estrelas[3].fillAmount = 1f;
                Estrelas[0].color = Color.yellow;
                Estrelas[1].color = Color.yellow;
                Estrelas[2].color = Color.yellow;
                Estrelas[3].color = Color.yellow;
            }
            break;
            case 13:
            if (PlayerPrefs.GetInt("estrela05") == 13)
            {
                Estrelas[0].fillAmount = 1f;
                Estrelas[1].fillAmount = 1f;
                Estrelas[2].fillAmount = 1f;
                Estrelas[3].fillAmount = 1f;
                Estrelas[0].color = Color.yellow;
                Estrelas[1].color = Color.yellow;
                Estrelas[2].color = Color.yellow;
                Estrelas[3].color = Color.yellow;
                Estrelas[4].fillAmount = 0.3f;
            }
            break;
            case 14:
            if (PlayerPrefs.GetInt("estrela05") == 14)
            {
                Estrelas[0].fillAmount = 1f;
                Estrelas[1].fillAmount = 1f;
                Estrelas[2].fillAmount = 1f;
                Estrelas[3].fillAmount = 1f;
                Estrelas[0].color = Color.yellow;
                Estrelas[1].color = Color.yellow;
                Estrelas[2].color = Color.yellow;
                Estrelas[3].color = Color.yellow;
                Estrelas[4].fillAmount = 0.6f;
            }
            break;
            // Count 15 is the only case that makes all five stars full and yellow. It needs
            // estrela05 to equal 15, which VerificarEstrela5 writes once its fill reaches 1.
            case 15:
            if (PlayerPrefs.GetInt("estrela05") == 15)
            {
                Estrelas[0].fillAmount = 1f;
                Estrelas[1].fillAmount = 1f;
                Estrelas[2].fillAmount = 1f;
                Estrelas[3].fillAmount = 1f;
                Estrelas[4].fillAmount = 1f;
                Estrelas[0].color = Color.yellow;
                Estrelas[1].color = Color.yellow;
                Estrelas[2].color = Color.yellow;
                Estrelas[3].color = Color.yellow;
                Estrelas[4].color = Color.yellow;
            }
            break;
        }
    }
    /// <summary>
    /// Animates star 1 toward the stage for the count: 0.3 for count 1, 0.6 for count 2, and full
    /// for 3 or more. Each frame TempoEncher1 grows by Time.deltaTime times velocidadeEncher and is
    /// copied into fillAmount. Once the stage is crossed, the value is snapped, the flag cleared
    /// and the count stored in estrela01. Example: with speed 1, TempoEncher1 at 0.3 and count 2,
    /// after about 0.3 s the fill passes 0.6, snaps back to 0.6 and estrela01 becomes 2.
    /// </summary>
    public void VerificarEstrela1()
    {
        if (VerificarEstrelas == true)
        {
            if (QtdEstrelasEra2 == 1)
            {
                TempoEncher1 += Time.deltaTime * velocidadeEncher;
                Estrelas[0].fillAmount = TempoEncher1;
                // The inner equality test is always true right after the assignment, so crossing
                // 0.3 ends the step in the same frame it happens.
                if (Estrelas[0].fillAmount > 0.3f)
                {
                    Estrelas[0].fillAmount = 0.3f;
                    if (Estrelas[0].fillAmount == 0.3f)
                    {
                        VerificarEstrelas = false;
                        // TempoEncher1 is snapped as well as the image, so the next step climbs
                        // from exactly 0.3 rather than from the overshoot.
                        TempoEncher1 = 0.3f;
                        PlayerPrefs.SetInt("estrela01", 1);
                    }
                }
            }
            // Count 2 continues from wherever TempoEncher1 stands, normally 0.3 from the previous
            // step. If the count jumped straight to 2, the star climbs from its stored value to
            // 0.6 in a single run.
            if (QtdEstrelasEra2 == 2)
            {
                TempoEncher1 += Time.deltaTime * velocidadeEncher;
                Estrelas[0].fillAmount = TempoEncher1;
                if (Estrelas[0].fillAmount > 0.6f)
                {
                    Estrelas[0].fillAmount = 0.6f;
                    if (Estrelas[0].fillAmount == 0.6f)
                    {
                        VerificarEstrelas = false;
                        TempoEncher1 = 0.6f;
                        PlayerPrefs.SetInt("estrela01", 2);
                    }
                }
            }
            // Count 3 or above. Covering every higher count lets a row that jumped past star 1
            // still fill it completely. The test is equality rather than "greater than" because
            // Image keeps fillAmount within 0 to 1, so once TempoEncher1 passes 1 the value read
            // back is exactly 1f.
            if (QtdEstrelasEra2 == 3 || QtdEstrelasEra2 > 3)
            {
                TempoEncher1 += Time.deltaTime * velocidadeEncher;
                Estrelas[0].fillAmount = TempoEncher1;
                if (Estrelas[0].fillAmount == 1f)
                {
                    Estrelas[0].fillAmount = 1f;
                    Estrelas[0].color = Color.yellow;
                    VerificarEstrelas = false;
                    TempoEncher1 = 1f;
                    PlayerPrefs.SetInt("estrela01", 3);
                    // The next flag is raised only when purchases extend past this star. Since
                    // VerificarEstrela2 runs later in the same Update, star 2 starts moving in
                    // this same frame.
                    if (QtdEstrelasEra2 > 3)
                    {
                        VerificarEstrelas2 = true;
                    }
                }
            }
        }
    }
    /// <summary>
    /// Same scheme for star 2, Estrelas[1] and TempoEncher2: counts 4 and 5 stop at 0.3 and 0.6,
    /// and 6 or more fills it. Progress is stored in estrela02, and star 3 is armed for counts
    /// above 6.
    /// </summary>
    public void VerificarEstrela2()
    {
        if (VerificarEstrelas2 == true)
        {
            if (QtdEstrelasEra2 == 4)
            {
                TempoEncher2 += Time.deltaTime * velocidadeEncher;
                Estrelas[1].fillAmount = TempoEncher2;
                if (Estrelas[1].fillAmount > 0.3f)
                {
                    Estrelas[1].fillAmount = 0.3f;
                    if (Estrelas[1].fillAmount == 0.3f)
                    {
                        VerificarEstrelas2 = false;
                        TempoEncher2 = 0.3f;
                        PlayerPrefs.SetInt("estrela02", 4);
                    }
                }
            }
            if (QtdEstrelasEra2 == 5)
            {
                TempoEncher2 += Time.deltaTime * velocidadeEncher;
                Estrelas[1].fillAmount = TempoEncher2;
                if (Estrelas[1].fillAmount > 0.6f)
                {
                    Estrelas[1].fillAmount = 0.6f;
                    if (Estrelas[1].fillAmount == 0.6f)
                    {
                        VerificarEstrelas2 = false;
                        TempoEncher2 = 0.6f;
                        PlayerPrefs.SetInt("estrela02", 5);
                    }
                }
            }
            // An already full star 2 completes on its first frame here and hands straight on to
            // star 3 when the count is above 6.
            if (QtdEstrelasEra2 == 6 || QtdEstrelasEra2 > 6)
            {
                TempoEncher2 += Time.deltaTime * velocidadeEncher;
                Estrelas[1].fillAmount = TempoEncher2;
                if (Estrelas[1].fillAmount == 1f)
                {
                    Estrelas[1].fillAmount = 1f;
                    Estrelas[1].color = Color.yellow;
                    VerificarEstrelas2 = false;
                    TempoEncher2 = 1f;
                    PlayerPrefs.SetInt("estrela02", 6);
                    if (QtdEstrelasEra2 > 6)
                    {
                        VerificarEstrelas3 = true;
                    }
                }
            }
        }
    }
    /// <summary>
    /// Star 3 on Estrelas[2] with TempoEncher3: counts 7, 8, and 9 or more, stored in estrela03,
    /// arming star 4 above 9.
    /// </summary>
    public void VerificarEstrela3()
    {
        if (VerificarEstrelas3 == true)
        {
            if (QtdEstrelasEra2 == 7)
            {
                TempoEncher3 += Time.deltaTime * velocidadeEncher;
                Estrelas[2].fillAmount = TempoEncher3;
                if (Estrelas[2].fillAmount > 0.3f)
                {
                    Estrelas[2].fillAmount = 0.3f;
                    if (Estrelas[2].fillAmount == 0.3f)
                    {
                        VerificarEstrelas3 = false;
                        TempoEncher3 = 0.3f;
                        PlayerPrefs.SetInt("estrela03", 7);
                    }
                }
            }
            if (QtdEstrelasEra2 == 8)
            {
                TempoEncher3 += Time.deltaTime * velocidadeEncher;
                Estrelas[2].fillAmount = TempoEncher3;
                if (Estrelas[2].fillAmount > 0.6f)
                {
                    Estrelas[2].fillAmount = 0.6f;
                    if (Estrelas[2].fillAmount == 0.6f)
                    {
                        VerificarEstrelas3 = false;
                        TempoEncher3 = 0.6f;
                        PlayerPrefs.SetInt("estrela03", 8);
                    }
                }
            }
            if (QtdEstrelasEra2 == 9 || QtdEstrelasEra2 > 9)
            {
                TempoEncher3 += Time.deltaTime * velocidadeEncher;
                Estrelas[2].fillAmount = TempoEncher3;
                if (Estrelas[2].fillAmount == 1f)
                {
                    Estrelas[2].fillAmount = 1f;
                    Estrelas[2].color = Color.yellow;
                    VerificarEstrelas3 = false;
                    TempoEncher3 = 1f;
                    PlayerPrefs.SetInt("estrela03", 9);
                    if (QtdEstrelasEra2 > 9)
                    {
                        VerificarEstrelas4 = true;
                    }
                }
            }
        }
    }
    /// <summary>
    /// Star 4 on Estrelas[3] with TempoEncher4: counts 10, 11, and 12 or more, stored in estrela04,
    /// arming star 5 above 12.
    /// </summary>
    public void VerificarEstrela4()
    {
        if (VerificarEstrelas4 == true)
        {
            if (QtdEstrelasEra2 == 10)
            {
                TempoEncher4 += Time.deltaTime * velocidadeEncher;
                Estrelas[3].fillAmount = TempoEncher4;
                if (Estrelas[3].fillAmount > 0.3f)
                {
                    Estrelas[3].fillAmount = 0.3f;
                    if (Estrelas[3].fillAmount == 0.3f)
                    {
                        VerificarEstrelas4 = false;
                        TempoEncher4 = 0.3f;
                        PlayerPrefs.SetInt("estrela04", 10);
                    }
                }
            }
            if (QtdEstrelasEra2 == 11)
            {
                TempoEncher4 += Time.deltaTime * velocidadeEncher;
                Estrelas[3].fillAmount = TempoEncher4;
                if (Estrelas[3].fillAmount > 0.6f)
                {
                    Estrelas[3].fillAmount = 0.6f;
                    if (Estrelas[3].fillAmount == 0.6f)
                    {
                        VerificarEstrelas4 = false;
                        TempoEncher4 = 0.6f;
                        PlayerPrefs.SetInt("estrela04", 11);
                    }
                }
            }
            if (QtdEstrelasEra2 == 12 || QtdEstrelasEra2 > 12)
            {
                TempoEncher4 += Time.deltaTime * velocidadeEncher;
                Estrelas[3].fillAmount = TempoEncher4;
                if (Estrelas[3].fillAmount == 1f)
                {
                    Estrelas[3].fillAmount = 1f;
                    Estrelas[3].color = Color.yellow;
                    VerificarEstrelas4 = false;
                    TempoEncher4 = 1f;
                    PlayerPrefs.SetInt("estrela04", 12);
                    if (QtdEstrelasEra2 > 12)
                    {
                        VerificarEstrelas5 = true;
                    }
                }
            }
        }
    }
    /// <summary>
    /// Last star of the first row, on Estrelas[4]: counts 13 and 14 stop at 0.3 and 0.6, stored in
    /// estrela05. Its full stage matches count 15 only, rather than 15 or more, and nothing follows
    /// it in the chain. With a count above 15 none of its branches runs, so the flag stays raised
    /// while the star does not move.
    /// </summary>
    public void VerificarEstrela5()
    {
        if (VerificarEstrelas5 == true)
        {
            if (QtdEstrelasEra2 == 13)
            {
                TempoEncher5 += Time.deltaTime * velocidadeEncher;
                Estrelas[4].fillAmount = TempoEncher5;
                if (Estrelas[4].fillAmount > 0.3f)
                {
                    Estrelas[4].fillAmount = 0.3f;
                    if (Estrelas[4].fillAmount == 0.3f)
                    {
                        VerificarEstrelas5 = false;
                        TempoEncher5 = 0.3f;
                        PlayerPrefs.SetInt("estrela05", 13);
                    }
                }
            }
            if (QtdEstrelasEra2 == 14)
            {
                TempoEncher5 += Time.deltaTime * velocidadeEncher;
                Estrelas[4].fillAmount = TempoEncher5;
                if (Estrelas[4].fillAmount > 0.6f)
                {
                    Estrelas[4].fillAmount = 0.6f;
                    if (Estrelas[4].fillAmount == 0.6f)
                    {
                        VerificarEstrelas5 = false;
                        TempoEncher5 = 0.6f;
                        PlayerPrefs.SetInt("estrela05", 14);
                    }
                }
            }
            // Reaching 1 stores 15 in estrela05, which lets SalvarEstrelaCheia2's last case
            // repaint all five stars from then on.
            if (QtdEstrelasEra2 == 15)
            {
                TempoEncher5 += Time.deltaTime * velocidadeEncher;
                Estrelas[4].fillAmount = TempoEncher5;
                if (Estrelas[4].fillAmount == 1f)
                {
                    Estrelas[4].fillAmount = 1f;
                    Estrelas[4].color = Color.yellow;
                    VerificarEstrelas5 = false;
                    TempoEncher5 = 1f;
                    PlayerPrefs.SetInt("estrela05", 15);
                }
            }
        }
    }
    /// <summary>
    /// Counterpart of EstrelaAtivo2 for the second row. It raises VerificarEstrelas6 only when
    /// QtdEstrelasEra3 is above 0, and must be called again after each new purchase.
    /// </summary>
    public void EstrelaAtivo3()
    {
        if (QtdEstrelasEra3 > 0)
        {
            VerificarEstrelas6 = true;
        }
    }
    /// <summary>
    /// Mirror of SalvarEstrelaCheia2 for Estrelas3 and QtdEstrelasEra3. It reads keys estrela001 to
    /// estrela005, so the two rows never share saved progress. Each case again requires the key to
    /// equal the current count exactly before it forces any fill or colour.
    /// </summary>
    public void SalvarEstrelaCheia3()
    {
        switch (QtdEstrelasEra3)
        {
            default:
            break;
            case 1:
            if (PlayerPrefs.GetInt("estrela001") == 1)
            {
                Estrelas3[0].fillAmount = 0.3f;
            }
            break;
            case 2:
            if (PlayerPrefs.GetInt("estrela001") == 2)
            {
                Estrelas3[0].fillAmount = 0.6f;
            }
            break;
            case 3:
            if (PlayerPrefs.GetInt("estrela001") == 3)
            {
                Estrelas3[0].fillAmount = 1f;
                Estrelas3[0].color = Color.yellow;
            }
            break;
            case 4:
            if (PlayerPrefs.GetInt("estrela002") == 4)
            {
                Estrelas3[0].fillAmount = 1f;
                Estrelas3[0].color = Color.yellow;
                Estrelas3[1].fillAmount = 0.3f;
            }
            break;
            case 5:
            if (PlayerPrefs.GetInt("estrela002") == 5)
            {
                Estrelas3[0].fillAmount = 1f;
                Estrelas3[0].color = Color.yellow;
                Estrelas3[1].fillAmount = 0.6f;
            }
            break;
            case 6:
            if (PlayerPrefs.GetInt("estrela002") == 6)
            {
                Estrelas3[0].fillAmount = 1f;
                Estrelas3[1].fillAmount = 1f;
                Estrelas3[0].color = Color.yellow;
                Estrelas3[1].color = Color.yellow;
            }
            break;
            case 7:
            if (PlayerPrefs.GetInt("estrela003") == 7)
            {
                Estrelas3[0].fillAmount = 1f;
                Estrelas3[1].fillAmount = 1f;
                Estrelas3[0].color = Color.yellow;
                Estrelas3[1].color = Color.yellow;
                Estrelas3[2].fillAmount = 0.3f;
            }
            break;
            case 8:
            if (PlayerPrefs.GetInt("estrela003") == 8)
            {
                Estrelas3[0].fillAmount = 1f;
                Estrelas3[1].fillAmount = 1f;
                Estrelas3[0].color = Color.yellow;
                Estrelas3[1].color = Color.yellow;
                Estrelas3[2].fillAmount = 0.6f;
            }
            break;
            case 9:
            if (PlayerPrefs.GetInt("estrela003") == 9)
            {
                Estrelas3[0].fillAmount = 1f;
                Estrelas3[1].fillAmount = 1f;
                Estrelas3[2].fillAmount = 1f;
                Estrelas3[0].color = Color.yellow;
                Estrelas3[1].color = Color.yellow;
                Estrelas3[2].color = Color.yellow;
            }
            break;
            case 10:
            if (PlayerPrefs.GetInt("estrela004") == 10)
            {
                Estrelas3[0].fillAmount = 1f;
                Estrelas3[1].fillAmount = 1f;
                Estrelas3[2].fillAmount = 1f;
                Estrelas3[0].color = Color.yellow;
                Estrelas3[1].color = Color.yellow;
                Estrelas3[2].color = Color.yellow;
                Estrelas3[3].fillAmount = 0.3f;
            }
            break;
            case 11:
            if (PlayerPrefs.GetInt("estrela004") == 11)
            {
                Estrelas3[0].fillAmount = 1f;
                Estrelas3[1].fillAmount = 1f;
                Estrelas3[2].fillAmount = 1f;
                Estrelas3[0].color = Color.yellow;
                Estrelas3[1].color = Color.yellow;
                Estrelas3[2].color = Color.yellow;
                Estrelas3[3].fillAmount = 0.6f;
            }
            break;
            case 12:
            if (PlayerPrefs.GetInt("estrela004") == 12)
            {
                Estrelas3[0].fillAmount = 1f;
                Estrelas3[1].fillAmount = 1f;
                Estrelas3[2].fillAmount = 1f;
                Estrelas3[3].fillAmount = 1f;
                Estrelas3[0].color = Color.yellow;
                Estrelas3[1].color = Color.yellow;
                Estrelas3[2].color = Color.yellow;
                Estrelas3[3].color = Color.yellow;
            }
            break;
            case 13:
            if (PlayerPrefs.GetInt("estrela005") == 13)
            {
                Estrelas3[0].fillAmount = 1f;
                Estrelas3[1].fillAmount = 1f;
                Estrelas3[2].fillAmount = 1f;
                Estrelas3[3].fillAmount = 1f;
                Estrelas3[0].color = Color.yellow;
                Estrelas3[1].color = Color.yellow;
                Estrelas3[2].color = Color.yellow;
                Estrelas3[3].color = Color.yellow;
                Estrelas3[4].fillAmount = 0.3f;
            }
            break;
            case 14:
            if (PlayerPrefs.GetInt("estrela005") == 14)
            {
                Estrelas3[0].fillAmount = 1f;
                Estrelas3[1].fillAmount = 1f;
                Estrelas3[2].fillAmount = 1f;
                Estrelas3[3].fillAmount = 1f;
                Estrelas3[0].color = Color.yellow;
                Estrelas3[1].color = Color.yellow;
                Estrelas3[2].color = Color.yellow;
                Estrelas3[3].color = Color.yellow;
                Estrelas3[4].fillAmount = 0.6f;
            }
            break;
            case 15:
            if (PlayerPrefs.GetInt("estrela005") == 15)
            {
                Estrelas3[0].fillAmount = 1f;
                Estrelas3[1].fillAmount = 1f;
                Estrelas3[2].fillAmount = 1f;
                Estrelas3[3].fillAmount = 1f;
                Estrelas3[4].fillAmount = 1f;
                Estrelas3[0].color = Color.yellow;
                Estrelas3[1].color = Color.yellow;
                Estrelas3[2].color = Color.yellow;
                Estrelas3[3].color = Color.yellow;
                Estrelas3[4].color = Color.yellow;
            }
            break;
        }
    }
    /// <summary>
    /// First star of the second row. It has the same stages and timing as VerificarEstrela1, but
    /// reads QtdEstrelasEra3, moves Estrelas3[0] through TempoEncher6, stores progress in
    /// estrela001 and raises VerificarEstrelas7 for counts above 3.
    /// </summary>
    public void VerificarEstrela6()
    {
        if (VerificarEstrelas6 == true)
        {
            if (QtdEstrelasEra3 == 1)
            {
                TempoEncher6 += Time.deltaTime * velocidadeEncher;
                Estrelas3[0].fillAmount = TempoEncher6;
                if (Estrelas3[0].fillAmount > 0.3f)
                {
                    Estrelas3[0].fillAmount = 0.3f;
                    if (Estrelas3[0].fillAmount == 0.3f)
                    {
                        VerificarEstrelas6 = false;
                        TempoEncher6 = 0.3f;
                        PlayerPrefs.SetInt("estrela001", 1);
                    }
                }
            }
            if (QtdEstrelasEra3 == 2)
            {
                TempoEncher6 += Time.deltaTime * velocidadeEncher;
                Estrelas3[0].fillAmount = TempoEncher6;
                if (Estrelas3[0].fillAmount > 0.6f)
                {
                    Estrelas3[0].fillAmount = 0.6f;
                    if (Estrelas3[0].fillAmount == 0.6f)
                    {
                        VerificarEstrelas6 = false;
                        TempoEncher6 = 0.6f;
                        PlayerPrefs.SetInt("estrela001", 2);
                    }
                }
            }
            // As with star 1, the full stage tests fillAmount == 1f, relying on Image clamping the
            // fill to 1 once TempoEncher6 passes it.
            if (QtdEstrelasEra3 == 3 || QtdEstrelasEra3 > 3)
            {
                TempoEncher6 += Time.deltaTime * velocidadeEncher;
                Estrelas3[0].fillAmount = TempoEncher6;
                if (Estrelas3[0].fillAmount == 1f)
                {
                    Estrelas3[0].fillAmount = 1f;
                    Estrelas3[0].color = Color.yellow;
                    VerificarEstrelas6 = false;
                    TempoEncher6 = 1f;
                    PlayerPrefs.SetInt("estrela001", 3);
                    if (QtdEstrelasEra3 > 3)
                    {
                        VerificarEstrelas7 = true;
                    }
                }
            }
        }
    }
    /// <summary>
    /// Star 2 of the second row on Estrelas3[1]: counts 4, 5, and 6 or more, stored in estrela002,
    /// arming VerificarEstrelas8 above 6.
    /// </summary>
    public void VerificarEstrela7()
    {
        if (VerificarEstrelas7 == true)
        {
            if (QtdEstrelasEra3 == 4)
            {
                TempoEncher7 += Time.deltaTime * velocidadeEncher;
                Estrelas3[1].fillAmount = TempoEncher7;
                if (Estrelas3[1].fillAmount > 0.3f)
                {
                    Estrelas3[1].fillAmount = 0.3f;
                    if (Estrelas3[1].fillAmount == 0.3f)
                    {
                        VerificarEstrelas7 = false;
                        TempoEncher7 = 0.3f;
                        PlayerPrefs.SetInt("estrela002", 4);
                    }
                }
            }
            if (QtdEstrelasEra3 == 5)
            {
                TempoEncher7 += Time.deltaTime * velocidadeEncher;
                Estrelas3[1].fillAmount = TempoEncher7;
                if (Estrelas3[1].fillAmount > 0.6f)
                {
                    Estrelas3[1].fillAmount = 0.6f;
                    if (Estrelas3[1].fillAmount == 0.6f)
                    {
                        VerificarEstrelas7 = false;
                        TempoEncher7 = 0.6f;
                        PlayerPrefs.SetInt("estrela002", 5);
                    }
                }
            }
            if (QtdEstrelasEra3 == 6 || QtdEstrelasEra3 > 6)
            {
                TempoEncher7 += Time.deltaTime * velocidadeEncher;
                Estrelas3[1].fillAmount = TempoEncher7;
                if (Estrelas3[1].fillAmount == 1f)
                {
                    Estrelas3[1].fillAmount = 1f;
                    Estrelas3[1].color = Color.yellow;
                    VerificarEstrelas7 = false;
                    TempoEncher7 = 1f;
                    PlayerPrefs.SetInt("estrela002", 6);
                    if (QtdEstrelasEra3 > 6)
                    {
                        VerificarEstrelas8 = true;
                    }
                }
            }
        }
    }
    /// <summary>
    /// Star 3 of the second row on Estrelas3[2]: counts 7, 8, and 9 or more, stored in estrela003,
    /// arming VerificarEstrelas9 above 9.
    /// </summary>
    public void VerificarEstrela8()
    {
        if (VerificarEstrelas8 == true)
        {
            if (QtdEstrelasEra3 == 7)
            {
                TempoEncher8 += Time.deltaTime * velocidadeEncher;
                Estrelas3[2].fillAmount = TempoEncher8;
                if (Estrelas3[2].fillAmount > 0.3f)
                {
                    Estrelas3[2].fillAmount = 0.3f;
                    if (Estrelas3[2].fillAmount == 0.3f)
                    {
                        VerificarEstrelas8 = false;
                        TempoEncher8 = 0.3f;
                        PlayerPrefs.SetInt("estrela003", 7);
                    }
                }
            }
            if (QtdEstrelasEra3 == 8)
            {
                TempoEncher8 += Time.deltaTime * velocidadeEncher;
                Estrelas3[2].fillAmount = TempoEncher8;
                if (Estrelas3[2].fillAmount > 0.6f)
                {
                    Estrelas3[2].fillAmount = 0.6f;
                    if (Estrelas3[2].fillAmount == 0.6f)
                    {
                        VerificarEstrelas8 = false;
                        TempoEncher8 = 0.6f;
                        PlayerPrefs.SetInt("estrela003", 8);
                    }
                }
            }
            if (QtdEstrelasEra3 == 9 || QtdEstrelasEra3 > 9)
            {
                TempoEncher8 += Time.deltaTime * velocidadeEncher;
                Estrelas3[2].fillAmount = TempoEncher8;
                if (Estrelas3[2].fillAmount == 1f)
                {
                    Estrelas3[2].fillAmount = 1f;
                    Estrelas3[2].color = Color.yellow;
                    VerificarEstrelas8 = false;
                    TempoEncher8 = 1f;
                    PlayerPrefs.SetInt("estrela003", 9);
                    if (QtdEstrelasEra3 > 9)
                    {
                        VerificarEstrelas9 = true;
                    }
                }
            }
        }
    }
    /// <summary>
    /// Star 4 of the second row on Estrelas3[3]: counts 10, 11, and 12 or more, stored in
    /// estrela004, arming VerificarEstrelas10 above 12.
    /// </summary>
    public void VerificarEstrela9()
    {
        if (VerificarEstrelas9 == true)
        {
            if (QtdEstrelasEra3 == 10)
            {
                TempoEncher9 += Time.deltaTime * velocidadeEncher;
                Estrelas3[3].fillAmount = TempoEncher9;
                if (Estrelas3[3].fillAmount > 0.3f)
                {
                    Estrelas3[3].fillAmount = 0.3f;
                    if (Estrelas3[3].fillAmount == 0.3f)
                    {
                        VerificarEstrelas9 = false;
                        TempoEncher9 = 0.3f;
                        PlayerPrefs.SetInt("estrela004", 10);
                    }
                }
            }
            if (QtdEstrelasEra3 == 11)
            {
                TempoEncher9 += Time.deltaTime * velocidadeEncher;
                Estrelas3[3].fillAmount = TempoEncher9;
                if (Estrelas3[3].fillAmount > 0.6f)
                {
                    Estrelas3[3].fillAmount = 0.6f;
                    if (Estrelas3[3].fillAmount == 0.6f)
                    {
                        VerificarEstrelas9 = false;
                        TempoEncher9 = 0.6f;
                        PlayerPrefs.SetInt("estrela004", 11);
                    }
                }
            }
            if (QtdEstrelasEra3 == 12 || QtdEstrelasEra3 > 12)
            {
                TempoEncher9 += Time.deltaTime * velocidadeEncher;
                Estrelas3[3].fillAmount = TempoEncher9;
                if (Estrelas3[3].fillAmount == 1f)
                {
                    Estrelas3[3].fillAmount = 1f;
                    Estrelas3[3].color = Color.yellow;
                    VerificarEstrelas9 = false;
                    TempoEncher9 = 1f;
                    PlayerPrefs.SetInt("estrela004", 12);
                    if (QtdEstrelasEra3 > 12)
                    {
                        VerificarEstrelas10 = true;
                    }
                }
            }
        }
    }
    /// <summary>
    /// Last star of the second row on Estrelas3[4], stored in estrela005. As in VerificarEstrela5,
    /// its full stage matches count 15 only, and no later flag exists. A count above 15 leaves this
    /// flag raised with no branch taken.
    /// </summary>
    public void VerificarEstrela10()
    {
        if (VerificarEstrelas10 == true)
        {
            if (QtdEstrelasEra3 == 13)
            {
                TempoEncher10 += Time.deltaTime * velocidadeEncher;
                Estrelas3[4].fillAmount = TempoEncher10;
                if (Estrelas3[4].fillAmount > 0.3f)
                {
                    Estrelas3[4].fillAmount = 0.3f;
                    if (Estrelas3[4].fillAmount == 0.3f)
                    {
                        VerificarEstrelas10 = false;
                        TempoEncher10 = 0.3f;
                        PlayerPrefs.SetInt("estrela005", 13);
                    }
                }
            }
            if (QtdEstrelasEra3 == 14)
            {
                TempoEncher10 += Time.deltaTime * velocidadeEncher;
                Estrelas3[4].fillAmount = TempoEncher10;
                if (Estrelas3[4].fillAmount > 0.6f)
                {
                    Estrelas3[4].fillAmount = 0.6f;
                    if (Estrelas3[4].fillAmount == 0.6f)
                    {
                        VerificarEstrelas10 = false;
                        TempoEncher10 = 0.6f;
                        PlayerPrefs.SetInt("estrela005", 14);
                    }
                }
            }
            if (QtdEstrelasEra3 == 15)
            {
                TempoEncher10 += Time.deltaTime * velocidadeEncher;
                Estrelas3[4].fillAmount = TempoEncher10;
                if (Estrelas3[4].fillAmount == 1f)
                {
                    Estrelas3[4].fillAmount = 1f;
                    Estrelas3[4].color = Color.yellow;
                    VerificarEstrelas10 = false;
                    TempoEncher10 = 1f;
                    PlayerPrefs.SetInt("estrela005", 15);
                }
            }
        }
    }
    /// <summary>
    /// Reflects the first set's purchases every frame. Each of the 15 keys "01" to "15" is compared
    /// with a fixed value that cycles 50, 100, 150. A match hides buy button i, shows acquired
    /// marker i and sets card i's value text to "0". The same SetActive calls repeat every frame
    /// while the stored data stays the same.
    /// </summary>
    public void Comprado2()
    {
        if (PlayerPrefs.GetInt("01") == 50)
        {
            NumEstrelas.DesetivaBt_Comprar_Cards[0].SetActive(false);
            NumEstrelas.AtivaBtAdquirido[0].SetActive(true);
            NumEstrelas.ValorDosCards[0].text = "" + 0;
            // Every branch reloads the count from the same key "2", so the count does not depend
            // on which or how many cards matched. Keys "01" to "15" only decide whether the reload
            // happens at all; with no match the count keeps its previous value.
            QtdEstrelasEra2 = PlayerPrefs.GetInt("2");
        }
        // Card i, counted from 0, is checked through key i+1 written with two digits and uses
        // index i in all three NumEstrelas lists. The expected value repeats every three cards, so
        // key "04" again expects 50.
        if (PlayerPrefs.GetInt("02") == 100)
        {
            NumEstrelas.AtivaBtAdquirido[1].SetActive(true);
            NumEstrelas.ValorDosCards[1].text = "" + 0;
            NumEstrelas.DesetivaBt_Comprar_Cards[1].SetActive(false);
            QtdEstrelasEra2 = PlayerPrefs.GetInt("2");
        }
        if (PlayerPrefs.GetInt("03") == 150)
        {
            NumEstrelas.AtivaBtAdquirido[2].SetActive(true);
            NumEstrelas.ValorDosCards[2].text = "" + 0;
            NumEstrelas.DesetivaBt_Comprar_Cards[2].SetActive(false);
            QtdEstrelasEra2 = PlayerPrefs.GetInt("2");
        }
        if (PlayerPrefs.GetInt("04") == 50)
        {
            NumEstrelas.AtivaBtAdquirido[3].SetActive(true);
            NumEstrelas.ValorDosCards[3].text = "" + 0;
            NumEstrelas.DesetivaBt_Comprar_Cards[3].SetActive(false);
            QtdEstrelasEra2 = PlayerPrefs.GetInt("2");
        }
        if (PlayerPrefs.GetInt("05") == 100)
        {
            NumEstrelas.AtivaBtAdquirido[4].SetActive(true);
            NumEstrelas.ValorDosCards[4].text = "" + 0;
            NumEstrelas.DesetivaBt_Comprar_Cards[4].SetActive(false);
            QtdEstrelasEra2 = PlayerPrefs.GetInt("2");
        }
        if (PlayerPrefs.GetInt("06") == 150)
        {
            NumEstrelas.AtivaBtAdquirido[5].SetActive(true);
            NumEstrelas.ValorDosCards[5].text = "" + 0;
            NumEstrelas.DesetivaBt_Comprar_Cards[5].SetActive(false);
            QtdEstrelasEra2 = PlayerPrefs.GetInt("2");
        }
        if (PlayerPrefs.GetInt("07") == 50)
        {
            NumEstrelas.AtivaBtAdquirido[6].SetActive(true);
            NumEstrelas.ValorDosCards[6].text = "" + 0;
            NumEstrelas.DesetivaBt_Comprar_Cards[6].SetActive(false);
            QtdEstrelasEra2 = PlayerPrefs.GetInt("2");
        }
        if (PlayerPrefs.GetInt("08") == 100)
        {
            NumEstrelas.AtivaBtAdquirido[7].SetActive(true);
            NumEstrelas.ValorDosCards[7].text = "" + 0;
            NumEstrelas.DesetivaBt_Comprar_Cards[7].SetActive(false);
            QtdEstrelasEra2 = PlayerPrefs.GetInt("2");
        }
        if (PlayerPrefs.GetInt("09") == 150)
        {
            NumEstrelas.AtivaBtAdquirido[8].SetActive(true);
            NumEstrelas.ValorDosCards[8].text = "" + 0;
            NumEstrelas.DesetivaBt_Comprar_Cards[8].SetActive(false);
            QtdEstrelasEra2 = PlayerPrefs.GetInt("2");
        }
        if (PlayerPrefs.GetInt("10") == 50)
        {
            NumEstrelas.AtivaBtAdquirido[9].SetActive(true);
            NumEstrelas.ValorDosCards[9].text = "" + 0;
            NumEstrelas.DesetivaBt_Comprar_Cards[9].SetActive(false);
            QtdEstrelasEra2 = PlayerPrefs.GetInt("2");
        }
        if (PlayerPrefs.GetInt("11") == 100)
        {
            NumEstrelas.AtivaBtAdquirido[10].SetActive(true);
            NumEstrelas.ValorDosCards[10].text = "" + 0;
            NumEstrelas.DesetivaBt_Comprar_Cards[10].SetActive(false);
            QtdEstrelasEra2 = PlayerPrefs.GetInt("2");
        }
        if (PlayerPrefs.GetInt("12") == 150)
        {
            NumEstrelas.AtivaBtAdquirido[11].SetActive(true);
            NumEstrelas.ValorDosCards[11].text = "" + 0;
            NumEstrelas.DesetivaBt_Comprar_Cards[11].SetActive(false);
            QtdEstrelasEra2 = PlayerPrefs.GetInt("2");
        }
        if (PlayerPrefs.GetInt("13") == 50)
        {
            NumEstrelas.AtivaBtAdquirido[12].SetActive(true);
            NumEstrelas.ValorDosCards[12].text = "" + 0;
            NumEstrelas.DesetivaBt_Comprar_Cards[12].SetActive(false);
            QtdEstrelasEra2 = PlayerPrefs.GetInt("2");
        }
        if (PlayerPrefs.GetInt("14") == 100)
        {
            NumEstrelas.AtivaBtAdquirido[13].SetActive(true);
            NumEstrelas.ValorDosCards[13].text = "" + 0;
            NumEstrelas.DesetivaBt_Comprar_Cards[13].SetActive(false);
            QtdEstrelasEra2 = PlayerPrefs.GetInt("2");
        }
        // The fifteenth card uses index 14, the highest index these lists are read at.
        if (PlayerPrefs.GetInt("15") == 150)
        {
            NumEstrelas.AtivaBtAdquirido[14].SetActive(true);
            NumEstrelas.ValorDosCards[14].text = "" + 0;
            NumEstrelas.DesetivaBt_Comprar_Cards[14].SetActive(false);
            QtdEstrelasEra2 = PlayerPrefs.GetInt("2");
        }
    }
    /// <summary>
    /// Second-set counterpart of Comprado2. Keys "001" to "015" must each equal 200, the matching
    /// card's buttons and value text on NumEstrelas3 are switched the same way, and any match
    /// reloads QtdEstrelasEra3 from key "3".
    /// </summary>
    public void Comprado3()
    {
        // Card i is checked through key i+1 written with three digits, a separate key space from
        // the first set's two-digit keys.
        if (PlayerPrefs.GetInt("001") == 200)
        {
            NumEstrelas3.DesetivaBt_Comprar_Cards[0].SetActive(false);
            NumEstrelas3.AtivaBtAdquirido[0].SetActive(true);
            NumEstrelas3.ValorDosCards[0].text = "" + 0;
            QtdEstrelasEra3 = PlayerPrefs.GetInt("3");
        }
        if (PlayerPrefs.GetInt("002") == 200)
        {
            NumEstrelas3.AtivaBtAdquirido[1].SetActive(true);
            NumEstrelas3.ValorDosCards[1].text = "" + 0;
            NumEstrelas3.DesetivaBt_Comprar_Cards[1].SetActive(false);
            QtdEstrelasEra3 = PlayerPrefs.GetInt("3");
        }
        if (PlayerPrefs.GetInt("003") == 200)
        {
            NumEstrelas3.AtivaBtAdquirido[2].SetActive(true);
            NumEstrelas3.ValorDosCards[2].text = "" + 0;
            NumEstrelas3.DesetivaBt_Comprar_Cards[2].SetActive(false);
            QtdEstrelasEra3 = PlayerPrefs.GetInt("3");
        }
        if (PlayerPrefs.GetInt("004") == 200)
        {
            NumEstrelas3.AtivaBtAdquirido[3].SetActive(true);
            NumEstrelas3.ValorDosCards[3].text = "" + 0;
            NumEstrelas3.DesetivaBt_Comprar_Cards[3].SetActive(false);
            QtdEstrelasEra3 = PlayerPrefs.GetInt("3");
        }
        if (PlayerPrefs.GetInt("005") == 200)
        {
            NumEstrelas3.AtivaBtAdquirido[4].SetActive(true);
            NumEstrelas3.ValorDosCards[4].text = "" + 0;
            NumEstrelas3.DesetivaBt_Comprar_Cards[4].SetActive(false);
            QtdEstrelasEra3 = PlayerPrefs.GetInt("3");
        }
        if (PlayerPrefs.GetInt("006") == 200)
        {
            NumEstrelas3.AtivaBtAdquirido[5].SetActive(true);
            NumEstrelas3.ValorDosCards[5].text = "" + 0;
            NumEstrelas3.DesetivaBt_Comprar_Cards[5].SetActive(false);
            QtdEstrelasEra3 = PlayerPrefs.GetInt("3");
        }
        if (PlayerPrefs.GetInt("007") == 200)
        {
            NumEstrelas3.AtivaBtAdquirido[6].SetActive(true);
            NumEstrelas3.ValorDosCards[6].text = "" + 0;
            NumEstrelas3.DesetivaBt_Comprar_Cards[6].SetActive(false);
            QtdEstrelasEra3 = PlayerPrefs.GetInt("3");
        }
        if (PlayerPrefs.GetInt("008") == 200)
        {
            NumEstrelas3.AtivaBtAdquirido[7].SetActive(true);
            NumEstrelas3.ValorDosCards[7].text = "" + 0;
            NumEstrelas3.DesetivaBt_Comprar_Cards[7].SetActive(false);
            QtdEstrelasEra3 = PlayerPrefs.GetInt("3");
        }
        if (PlayerPrefs.GetInt("009") == 200)
        {
            NumEstrelas3.AtivaBtAdquirido[8].SetActive(true);
            NumEstrelas3.ValorDosCards[8].text = "" + 0;
            NumEstrelas3.DesetivaBt_Comprar_Cards[8].SetActive(false);
            QtdEstrelasEra3 = PlayerPrefs.GetInt("3");
        }
        if (PlayerPrefs.GetInt("010") == 200)
        {
            NumEstrelas3.AtivaBtAdquirido[9].SetActive(true);
            NumEstrelas3.ValorDosCards[9].text = "" + 0;
            NumEstrelas3.DesetivaBt_Comprar_Cards[9].SetActive(false);
            QtdEstrelasEra3 = PlayerPrefs.GetInt("3");
        }
        if (PlayerPrefs.GetInt("011") == 200)
        {
            NumEstrelas3.AtivaBtAdquirido[10].SetActive(true);
            NumEstrelas3.ValorDosCards[10].text = "" + 0;
            NumEstrelas3.DesetivaBt_Comprar_Cards[10].SetActive(false);
            QtdEstrelasEra3 = PlayerPrefs.GetInt("3");
        }
        if (PlayerPrefs.GetInt("012") == 200)
        {
            NumEstrelas3.AtivaBtAdquirido[11].SetActive(true);
            NumEstrelas3.ValorDosCards[11].text = "" + 0;
            NumEstrelas3.DesetivaBt_Comprar_Cards[11].SetActive(false);
            QtdEstrelasEra3 = PlayerPrefs.GetInt("3");
        }
        if (PlayerPrefs.GetInt("013") == 200)
        {
            NumEstrelas3.AtivaBtAdquirido[12].SetActive(true);
            NumEstrelas3.ValorDosCards[12].text = "" + 0;
            NumEstrelas3.DesetivaBt_Comprar_Cards[12].SetActive(false);
            QtdEstrelasEra3 = PlayerPrefs.GetInt("3");
        }
        if (PlayerPrefs.GetInt("014") == 200)
        {
            NumEstrelas3.AtivaBtAdquirido[13].SetActive(true);
            NumEstrelas3.ValorDosCards[13].text = "" + 0;
            NumEstrelas3.DesetivaBt_Comprar_Cards[13].SetActive(false);
            QtdEstrelasEra3 = PlayerPrefs.GetInt("3");
        }
        // Last card of the second set, index 14 in NumEstrelas3's three lists. Like the others,
        // its match rereads key "3" rather than adding to the count.
        if (PlayerPrefs.GetInt("015") == 200)
        {
            NumEstrelas3.AtivaBtAdquirido[14].SetActive(true);
            NumEstrelas3.ValorDosCards[14].text = "" + 0;
            NumEstrelas3.DesetivaBt_Comprar_Cards[14].SetActive(false);
            QtdEstrelasEra3 = PlayerPrefs.GetInt("3");
        }
    }
}
