/*
 * Drives a character screen for a customizable scientist, re-evaluated in full on every Update.
 * Sixteen first-time markers are polled against values stored in PlayerPrefs to pop up one
 * tutorial panel with slot-specific text, and FecharPainel records the active slots as seen. The
 * chosen hair style, face, hair colour, skin colour and coat colour are mirrored onto every
 * scientist copy kept in the parallel Inspector lists. Button handlers record a pending pick and
 * clear that part's saved flag. While a flag is false the display shows the pending pick; while it
 * is true the display reloads the choice from PlayerPrefs. SalvarPersonagem writes the pending
 * picks and starts a roughly one-second confirmation, and ResetarPersonagem writes zero to every
 * stored choice.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// All state lives in this single MonoBehaviour, and most lists are indexed in parallel by the same
/// index, so their lengths have to agree as noted on each group.
/// </summary>
public class Painel_Personagem : MonoBehaviour
{

    /// <summary>
    /// Only indexes 0 and 1 are ever read, so this list needs at least two entries. Their active
    /// state alone decides whether CientistaCorrida is shown.
    /// </summary>
    [Header("Cientista vitoria e derrota")]
    public List<GameObject> Painel_VitoriaDerrota;
    public GameObject CientistaCorrida;

    [Header("lista de painel aberto pela primeira vez")]
    public GameObject PainelPersonagem;

    /// <summary>
    /// Each AbrePrimeiraVezN is only read through activeSelf. An active marker lets
    /// VerificarPaineis open slot N's tutorial and lets FecharPainel mark slot N as seen. All
    /// sixteen must be assigned, because both methods read every one of them unconditionally.
    /// </summary>
    [Header("lista de Painel e Setor aberto pela primeira vez")]
    public GameObject AbrePrimeiraVez1;
    public GameObject AbrePrimeiraVez2, AbrePrimeiraVez3, AbrePrimeiraVez4, AbrePrimeiraVez5;
    public GameObject AbrePrimeiraVez6, AbrePrimeiraVez7, AbrePrimeiraVez8, AbrePrimeiraVez9;
    public GameObject AbrePrimeiraVez10, AbrePrimeiraVez11, AbrePrimeiraVez12, AbrePrimeiraVez13;
    public GameObject AbrePrimeiraVez14, AbrePrimeiraVez15, AbrePrimeiraVez16;

    /// <summary>
    /// porta is used only through its porta member, on which PortaSeguranca sets the AbrirPorta
    /// bool.
    /// </summary>
    [Header("numero do painel atual que esta ativo")]
    public Cards_Eras porta;
    /// <summary>
    /// PainelAtualN is compared each frame with the integer stored under painelsalvoN. The tutorial
    /// for slot N shows only while the two are equal, so the value chosen here decides whether a
    /// slot appears before or after it has been closed once. PainelAtual6 also drives the door.
    /// </summary>
    [Header("numero do painel atual que esta ativo")]
    public int PainelAtual1;
    public int PainelAtual2, PainelAtual3, PainelAtual4, PainelAtual5;
    public int PainelAtual6, PainelAtual7, PainelAtual8, PainelAtual9;
    public int PainelAtual10, PainelAtual11, PainelAtual12, PainelAtual13;
    public int PainelAtual14, PainelAtual15, PainelAtual16;

    /// <summary>
    /// Indexed 0 to 15 by slot number minus one. Any slot whose condition can become true needs its
    /// text at that index, or the lookup fails.
    /// </summary>
    [Header("lista que recebe os texto para informação")]
    public List<string> TextoTutorial;
    [Header("Recebe o texto dialogo que vai mostrar ao jogador")]
    public Text InformaTutorial;

    [Header("Personalizar a Cientista")]
    [Header("Novo Personalizar Cientista Cores")]
    public List<GameObject> PartesGerais;
    public List<Button> Bt_PartesGerais;
    public List<Image> FundoPartesGerais;

    /// <summary>
    /// Selector images tinted to mark the current choice. Their Count sets how many indexes
    /// TrocaCabelo and TrocaDeRosto walk.
    /// </summary>
    [Space(20)]
    public List<Image> ItemCabelo;
    public List<Image> ItemRosto;

    /// <summary>
    /// One object per hair style. CabeloAtivo leaves only the entry at the displayed index enabled.
    /// </summary>
    [Header("Item GameObject cabelo")]
    public List<GameObject> TipoDeCabelo;
    /// <summary>
    /// Unsaved hair preview index moved by the arrow methods. Their wraparound keeps it in 0 to 7.
    /// </summary>
    public int NumeroCabelo;

    /// <summary>
    /// Each flag is true when that part should be shown from PlayerPrefs, and false while a pending
    /// pick is waiting to be saved. The setters clear them and SalvarPersonagem raises them again.
    /// All start true, so the first frames display the stored choices.
    /// </summary>
    [Header("Variaveis para salvamento cientista")]
    public bool Salvo = true, SalvoRosto = true, SalvoCorCabelo = true, SalvoCorPele = true, SalvoCorJaleco = true;

    /// <summary>
    /// Every Troca...Cabelo list is indexed by the same hair index as ItemCabelo. Every
    /// Troca...Rosto list is indexed by the face index as ItemRosto. Each list therefore needs at
    /// least as many entries as the selector it follows, or the loops go out of range.
    /// </summary>
    [Header("Troca o Cabelo, e o rosto Personagem cientista Personalizada")]
    public List<GameObject> TrocaCabeloCientistaPersonaliza;
    public List<GameObject> TrocaRostoCientistaPersonaliza;

    [Header("Troca o Cabelo, e o rosto Personagem cientista Jogo")]
    public List<GameObject> TrocaCabeloCientistaJogo;
    public List<GameObject> TrocaRostoCientistaJogo;

    [Header("Troca o Cabelo, e o rosto Personagem cientista Corrida")]
    public List<GameObject> TrocaCabeloCientistaCorrida;
    public List<GameObject> TrocaRostoCientistaCorrida;

    [Header("Troca o Cabelo, e o rosto Personagem cientista Segurança 2")]
    public List<GameObject> TrocaCabeloCientistaSeguranca2;
    public List<GameObject> TrocaRostoCientistaSeguranca2;

    [Header("Troca o Cabelo, e o rosto Personagem cientista Segurança 3")]
    public List<GameObject> TrocaCabeloCientistaSeguranca3;
    public List<GameObject> TrocaRostoCientistaSeguranca3;

    /// <summary>
    /// Each of the five hair image lists is written at fixed indexes 0 to 7, so each needs at least
    /// eight images. The colour comes from the image colour of the CoresCabelos button at the
    /// chosen index, so the palette is exactly what those buttons display.
    /// </summary>
    [Space(50)]
    [Header("Muda cores das imagens cientista Personaliza")]
    public List<Image> ImageCabeloCientistaPersonaliza;
    public List<Button> CoresCabelos;

    [Header("Muda cores das imagens cientista Jogo")]
    public List<Image> ImageCabeloCientistaJogo;

    [Header("Muda cores das imagens cientista corrida")]
    public List<Image> ImageCabeloCientistaCorrida;

    [Header("Muda cores das imagens cientista Seguranca 2")]
    public List<Image> ImageCabeloCientistaSeguranca2;

    [Header("Muda cores das imagens cientista Seguranca 3")]
    public List<Image> ImageCabeloCientistaSeguranca3;

    /// <summary>
    /// ImagePele and ImageJaleco are written at fixed indexes 0 to 4, so each needs at least five
    /// images. They are tinted from the image colour of the CoresPeles or CoresJalecos button at
    /// the chosen index, the same way hair colour is applied.
    /// </summary>
    [Space(20)]
    [Header("Muda cor de todos os Cientistas a cima")]
    public List<Image> ImagePele;
    public List<Button> CoresPeles;
    public List<Image> ImageJaleco;
    public List<Button> CoresJalecos;


    /// <summary>
    /// These hold the index being displayed. For a saved part it is overwritten from PlayerPrefs
    /// every frame; for an unsaved part it keeps the pending pick. cabelo_escolhido is reloaded
    /// even while a hair preview is pending, and the preview then comes from NumeroCabelo instead.
    /// </summary>
    public int cabelo_escolhido;
    public int rosto_escolhido;
    public int cor_cabelo_escolhido;
    public int cor_pele_escolhido;
    public int cor_jaleco_escolhido;


    /// <summary>
    /// Setting TextoAtivoSalvoPersona starts the confirmation. TempoSalvo accumulates seconds since
    /// then, and Salvamento is the object shown during that time.
    /// </summary>
    [Header("feedback salvamento")]
    public bool TextoAtivoSalvoPersona;
    public GameObject Salvamento;
    public float TempoSalvo;


    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Everything is recomputed every frame rather than on change, so panels and appearance
        // follow PlayerPrefs and the pending picks continuously. PlayerPrefs is read many times
        // per frame.
        VerificarPaineis();
        PortaSeguranca();
        VerificaCientistaCorrida();

        // CabeloAtivo has to run before TrocaCabelo, because it is the step that reloads
        // cabelo_escolhido from PlayerPrefs, which TrocaCabelo relies on while Salvo is true.
        CabeloAtivo();
        TrocaCabelo();
        TrocaDeRosto();
        TrocaCorDeCabelo();
        TrocaCorPele();
        TrocaJalecoCor();

        // Runs after the appearance updates, so a save made by a button this frame is acknowledged
        // in the same frame.
        FeedbackAtoivoSalvo();

    }

    /// <summary>
    /// Only ever sets the parameter to true and never clears it. Once PainelAtual6 holds 6, the
    /// door parameter stays true here even if the field changes later.
    /// </summary>
    public void PortaSeguranca()
    {
        if(PainelAtual6 == 6)
        {
            porta.porta.SetBool("AbrirPorta", true);
        }
    }


    //VERIFICA PAINEIS

    public void VerificarPaineis()
    {
        // PlayerPrefs.GetInt returns 0 for a key that was never written. Example: with
        // PainelAtual1 at 0 and marker 1 active, a fresh install gives 0 == 0 and shows text 0.
        // After FecharPainel stores 1, the comparison 0 == 1 fails and the panel is not reopened.
        // The sixteen checks are independent, so if several match in one frame, the text of the
        // highest-numbered slot is the one left shown. This method only opens the panel; closing
        // happens in FecharPainel.
        if (PainelAtual1 == PlayerPrefs.GetInt("painelsalvo01") && AbrePrimeiraVez1.activeSelf == true)
        {
            PainelPersonagem.SetActive(true);
            InformaTutorial.text = TextoTutorial[0];
        }

        if (PainelAtual2 == PlayerPrefs.GetInt("painelsalvo02") && AbrePrimeiraVez2.activeSelf == true)
        {
            PainelPersonagem.SetActive(true);
            InformaTutorial.text = TextoTutorial[1];
        }

        if (PainelAtual3 == PlayerPrefs.GetInt("painelsalvo03") && AbrePrimeiraVez3.activeSelf == true)
        {
            PainelPersonagem.SetActive(true);
            InformaTutorial.text = TextoTutorial[2];
        }

        if (PainelAtual4 == PlayerPrefs.GetInt("painelsalvo04") && AbrePrimeiraVez4.activeSelf == true)
        {
            PainelPersonagem.SetActive(true);
            InformaTutorial.text = TextoTutorial[3];
        }

        if (PainelAtual5 == PlayerPrefs.GetInt("painelsalvo05") && AbrePrimeiraVez5.activeSelf == true)
        {
            PainelPersonagem.SetActive(true);
            InformaTutorial.text = TextoTutorial[4];
        }

        if (PainelAtual6 == PlayerPrefs.GetInt("painelsalvo06") && AbrePrimeiraVez6.activeSelf == true)
        {
            PainelPersonagem.SetActive(true);
            InformaTutorial.text = TextoTutorial[5];
        }

        if (PainelAtual7 == PlayerPrefs.GetInt("painelsalvo07") && AbrePrimeiraVez7.activeSelf == true)
        {
            PainelPersonagem.SetActive(true);
            InformaTutorial.text = TextoTutorial[6];
        }

        if (PainelAtual8 == PlayerPrefs.GetInt("painelsalvo08") && AbrePrimeiraVez8.activeSelf == true)
        {
            PainelPersonagem.SetActive(true);
            InformaTutorial.text = TextoTutorial[7];
        }

        if (PainelAtual9 == PlayerPrefs.GetInt("painelsalvo09") && AbrePrimeiraVez9.activeSelf == true)
        {
            PainelPersonagem.SetActive(true);
            InformaTutorial.text = TextoTutorial[8];
        }

        if (PainelAtual10 == PlayerPrefs.GetInt("painelsalvo10") && AbrePrimeiraVez10.activeSelf == true)
        {
            PainelPersonagem.SetActive(true);
            InformaTutorial.text = TextoTutorial[9];
        }

        if (PainelAtual11 == PlayerPrefs.GetInt("painelsalvo11") && AbrePrimeiraVez11.activeSelf == true)
        {
            PainelPersonagem.SetActive(true);
            InformaTutorial.text = TextoTutorial[10];
        }

        if (PainelAtual12 == PlayerPrefs.GetInt("painelsalvo12") && AbrePrimeiraVez12.activeSelf == true)
        {
            PainelPersonagem.SetActive(true);
            InformaTutorial.text = TextoTutorial[11];
        }

        if (PainelAtual13 == PlayerPrefs.GetInt("painelsalvo13") && AbrePrimeiraVez13.activeSelf == true)
        {
            PainelPersonagem.SetActive(true);
            InformaTutorial.text = TextoTutorial[12];
        }

        if (PainelAtual14 == PlayerPrefs.GetInt("painelsalvo14") && AbrePrimeiraVez14.activeSelf == true)
        {
            PainelPersonagem.SetActive(true);
            InformaTutorial.text = TextoTutorial[13];
        }

        if (PainelAtual15 == PlayerPrefs.GetInt("painelsalvo15") && AbrePrimeiraVez15.activeSelf == true)
        {
            PainelPersonagem.SetActive(true);
            InformaTutorial.text = TextoTutorial[14];
        }

        if (PainelAtual16 == PlayerPrefs.GetInt("painelsalvo16") && AbrePrimeiraVez16.activeSelf == true)
        {
            PainelPersonagem.SetActive(true);
            InformaTutorial.text = TextoTutorial[15];
        }
    }

    /// <summary>
    /// Hides the panel and stores each active slot's own number N under painelsalvoN. A slot whose
    /// marker is inactive at that moment keeps its old stored value, so its tutorial can still
    /// appear later. Several markers active at once are all recorded by one call.
    /// </summary>
    public void FecharPainel()
    {
        if (AbrePrimeiraVez1.activeSelf == true)
        {
            PainelPersonagem.SetActive(false);
            PlayerPrefs.SetInt("painelsalvo01", 1);
        }
        if (AbrePrimeiraVez2.activeSelf == true)
        {
            PainelPersonagem.SetActive(false);
            PlayerPrefs.SetInt("painelsalvo02", 2);
        }
        if (AbrePrimeiraVez3.activeSelf == true)
        {
            PainelPersonagem.SetActive(false);
            PlayerPrefs.SetInt("painelsalvo03", 3);
        }
        if (AbrePrimeiraVez4.activeSelf == true)
        {
            PainelPersonagem.SetActive(false);
            PlayerPrefs.SetInt("painelsalvo04", 4);
        }
        if (AbrePrimeiraVez5.activeSelf == true)
        {
            PainelPersonagem.SetActive(false);
            PlayerPrefs.SetInt("painelsalvo05", 5);
        }
        if (AbrePrimeiraVez6.activeSelf == true)
        {
            PainelPersonagem.SetActive(false);
            PlayerPrefs.SetInt("painelsalvo06", 6);
        }
        if (AbrePrimeiraVez7.activeSelf == true)
        {
            PainelPersonagem.SetActive(false);
            PlayerPrefs.SetInt("painelsalvo07", 7);
        }
        if (AbrePrimeiraVez8.activeSelf == true)
        {
            PainelPersonagem.SetActive(false);
            PlayerPrefs.SetInt("painelsalvo08", 8);
        }
        if (AbrePrimeiraVez9.activeSelf == true)
        {
            PainelPersonagem.SetActive(false);
            PlayerPrefs.SetInt("painelsalvo09", 9); ;
        }
        if (AbrePrimeiraVez10.activeSelf == true)
        {
            PainelPersonagem.SetActive(false);
            PlayerPrefs.SetInt("painelsalvo10", 10);
        }
        if (AbrePrimeiraVez11.activeSelf == true)
        {
            PainelPersonagem.SetActive(false);
            PlayerPrefs.SetInt("painelsalvo11", 11);
        }
        if (AbrePrimeiraVez12.activeSelf == true)
        {
            PainelPersonagem.SetActive(false);
            PlayerPrefs.SetInt("painelsalvo12", 12);
        }
        if (AbrePrimeiraVez13.activeSelf == true)
        {
            PainelPersonagem.SetActive(false);
            PlayerPrefs.SetInt("painelsalvo13", 13);
        }
        if (AbrePrimeiraVez14.activeSelf == true)
        {
            PainelPersonagem.SetActive(false);
            PlayerPrefs.SetInt("painelsalvo14", 14);
        }
        if (AbrePrimeiraVez15.activeSelf == true)
        {
            PainelPersonagem.SetActive(false);
            PlayerPrefs.SetInt("painelsalvo15", 15);
        }
        if (AbrePrimeiraVez16.activeSelf == true)
        {
            PainelPersonagem.SetActive(false);
            PlayerPrefs.SetInt("painelsalvo16", 16);
        }
    }

    public void VerificaCientistaCorrida()
    {
        // Only entries 0 and 1 are considered; any further entries have no effect. The else branch
        // covers exactly the case where both are inactive.
        if (Painel_VitoriaDerrota[0].activeSelf == true || Painel_VitoriaDerrota[1].activeSelf == true)
        {
            CientistaCorrida.SetActive(true);
        }
        else if (Painel_VitoriaDerrota[0].activeSelf == false && Painel_VitoriaDerrota[1].activeSelf == false)
        {
            CientistaCorrida.SetActive(false);
        }
    }

    //Partes do corpo principais
    public void PartesCorpo(int numeroPartes)
    {

        // A numeroPartes outside 0 to Count-1 matches no i. In that case every part is hidden and
        // every tab shows the unselected colours.
        for(int i = 0; i < PartesGerais.Count; i++)
        {
            if(i == numeroPartes)
            {
                PartesGerais[i].SetActive(true);
                // Selected tab: background becomes black at alpha 100 of 255 and its button turns
                // green.
                FundoPartesGerais[i].color = new Color32(0, 0, 0, 100);
                Bt_PartesGerais[i].image.color = new Color32(100, 210, 120, 255);
            }
            else
            {
                PartesGerais[i].SetActive(false);
                // Unselected tabs: background becomes fully transparent and the button white,
                // which clears the previous selection's highlight.
                FundoPartesGerais[i].color = new Color32(255, 255, 255, 0);
                Bt_PartesGerais[i].image.color = new Color32(255, 255, 255, 255);
            }
        }
    }

    //TROCA CABELO
    public void TrocaCabelo()
    {
        // While Salvo is true, the stored choice cabelo_escolhido is displayed; otherwise the
        // arrow preview NumeroCabelo is. The same index enables one hair object in each of the
        // five scientist copies and disables the rest. Example: NumeroCabelo 3 with Salvo false
        // tints ItemCabelo[3] green at alpha 50 and leaves only index 3 visible in every list.
        for (int i = 0; i < ItemCabelo.Count; i++)
        {
            if (Salvo == true)
            {
                if (i == cabelo_escolhido)
                {
                    ItemCabelo[i].color = new Color32(0, 160, 0, 50);
                    TrocaCabeloCientistaPersonaliza[i].SetActive(true);
                    TrocaCabeloCientistaJogo[i].SetActive(true);
                    TrocaCabeloCientistaCorrida[i].SetActive(true);
                    TrocaCabeloCientistaSeguranca2[i].SetActive(true);
                    TrocaCabeloCientistaSeguranca3[i].SetActive(true);
                }
                else
                {
                    ItemCabelo[i].color = new Color32(0, 0, 0, 50);
                    TrocaCabeloCientistaPersonaliza[i].SetActive(false);
                    TrocaCabeloCientistaJogo[i].SetActive(false);
                    TrocaCabeloCientistaCorrida[i].SetActive(false);
                    TrocaCabeloCientistaSeguranca2[i].SetActive(false);
                    TrocaCabeloCientistaSeguranca3[i].SetActive(false);
                }
            }
            else
            {
                if (i == NumeroCabelo)
                {
                    ItemCabelo[i].color = new Color32(0, 160, 0, 50);
                    TrocaCabeloCientistaPersonaliza[i].SetActive(true);
                    TrocaCabeloCientistaJogo[i].SetActive(true);
                    TrocaCabeloCientistaCorrida[i].SetActive(true);
                    TrocaCabeloCientistaSeguranca2[i].SetActive(true);
                    TrocaCabeloCientistaSeguranca3[i].SetActive(true);
                }
                else
                {
                    ItemCabelo[i].color = new Color32(0, 0, 0, 50);
                    TrocaCabeloCientistaPersonaliza[i].SetActive(false);
                    TrocaCabeloCientistaJogo[i].SetActive(false);
                    TrocaCabeloCientistaCorrida[i].SetActive(false);
                    TrocaCabeloCientistaSeguranca2[i].SetActive(false);
                    TrocaCabeloCientistaSeguranca3[i].SetActive(false);
                }
            }
        }
    }
    //TROCA ROSTO
    public void ParteRosto(int numeroRosto)
    {
        // Records a pending face. From the next Update, TrocaDeRosto shows it instead of the
        // stored one until SalvarPersonagem writes it.
        SalvoRosto = false;

        rosto_escolhido = numeroRosto;
    }
    
    public void TrocaDeRosto()
    {
        for (int i = 0; i < ItemRosto.Count; i++)
        {
            // While saved, rosto_escolhido is overwritten from EscolhaRosto on every iteration.
            // Assigning rosto_escolhido without going through ParteRosto therefore has no lasting
            // effect.
            if (SalvoRosto == true)
            {
                rosto_escolhido = PlayerPrefs.GetInt("EscolhaRosto");

                if (i == PlayerPrefs.GetInt("EscolhaRosto"))
                {
                    // The selected face marker is white at alpha 50 (hair uses green). Unselected
                    // markers are black at alpha 50.
                    ItemRosto[i].color = new Color32(255, 255, 255, 50);
                    TrocaRostoCientistaPersonaliza[i].SetActive(true);
                    TrocaRostoCientistaJogo[i].SetActive(true);
                    TrocaRostoCientistaCorrida[i].SetActive(true);
                    TrocaRostoCientistaSeguranca2[i].SetActive(true);
                    TrocaRostoCientistaSeguranca3[i].SetActive(true);
                }
                else
                {
                    ItemRosto[i].color = new Color32(0, 0, 0, 50);
                    TrocaRostoCientistaPersonaliza[i].SetActive(false);
                    TrocaRostoCientistaJogo[i].SetActive(false);
                    TrocaRostoCientistaCorrida[i].SetActive(false);
                    TrocaRostoCientistaSeguranca2[i].SetActive(false);
                    TrocaRostoCientistaSeguranca3[i].SetActive(false);
                }
            }
            else
            {

                if (i == rosto_escolhido)
                {
                    ItemRosto[i].color = new Color32(255, 255, 255, 50);
                    TrocaRostoCientistaPersonaliza[i].SetActive(true);
                    TrocaRostoCientistaJogo[i].SetActive(true);
                    TrocaRostoCientistaCorrida[i].SetActive(true);
                    TrocaRostoCientistaSeguranca2[i].SetActive(true);
                    TrocaRostoCientistaSeguranca3[i].SetActive(true);
                }
                else
                {
                    ItemRosto[i].color = new Color32(0, 0, 0, 50);
                    TrocaRostoCientistaPersonaliza[i].SetActive(false);
                    TrocaRostoCientistaJogo[i].SetActive(false);
                    TrocaRostoCientistaCorrida[i].SetActive(false);
                    TrocaRostoCientistaSeguranca2[i].SetActive(false);
                    TrocaRostoCientistaSeguranca3[i].SetActive(false);
                }
            }
        }
    }


    //COR CABELO
    public void NumeroCorCabelo(int numerodaCorCabelo)
    {
        // The index must be valid for CoresCabelos, since TrocaCorDeCabelo uses it directly from
        // the next frame on.
        cor_cabelo_escolhido = numerodaCorCabelo;

        SalvoCorCabelo = false;
    }

    public void TrocaCorDeCabelo()
    {
        // Both branches apply one colour to the same forty images. The only difference is that the
        // saved branch first reloads cor_cabelo_escolhido from EscolhaCorCabelo; the other branch
        // uses the pending pick as it stands.
        if (SalvoCorCabelo == true)
        {
            cor_cabelo_escolhido = PlayerPrefs.GetInt("EscolhaCorCabelo");

            //INGAME CIENTISTA PERSONALIZADA
            ImageCabeloCientistaPersonaliza[0].color = CoresCabelos[cor_cabelo_escolhido].image.color;
            ImageCabeloCientistaPersonaliza[1].color = CoresCabelos[cor_cabelo_escolhido].image.color;
            ImageCabeloCientistaPersonaliza[2].color = CoresCabelos[cor_cabelo_escolhido].image.color;
            ImageCabeloCientistaPersonaliza[3].color = CoresCabelos[cor_cabelo_escolhido].image.color;
            ImageCabeloCientistaPersonaliza[4].color = CoresCabelos[cor_cabelo_escolhido].image.color;
            ImageCabeloCientistaPersonaliza[5].color = CoresCabelos[cor_cabelo_escolhido].image.color;
            ImageCabeloCientistaPersonaliza[6].color = CoresCabelos[cor_cabelo_escolhido].image.color;
            ImageCabeloCientistaPersonaliza[7].color = CoresCabelos[cor_cabelo_escolhido].image.color;

            //INGAME CIENTISTA JOGO
            ImageCabeloCientistaJogo[0].color = CoresCabelos[cor_cabelo_escolhido].image.color;
            ImageCabeloCientistaJogo[1].color = CoresCabelos[cor_cabelo_escolhido].image.color;
            ImageCabeloCientistaJogo[2].color = CoresCabelos[cor_cabelo_escolhido].image.color;
            ImageCabeloCientistaJogo[3].color = CoresCabelos[cor_cabelo_escolhido].image.color;
            ImageCabeloCientistaJogo[4].color = CoresCabelos[cor_cabelo_escolhido].image.color;
            ImageCabeloCientistaJogo[5].color = CoresCabelos[cor_cabelo_escolhido].image.color;
            ImageCabeloCientistaJogo[6].color = CoresCabelos[cor_cabelo_escolhido].image.color;
            ImageCabeloCientistaJogo[7].color = CoresCabelos[cor_cabelo_escolhido].image.color;

            //INGAME CIENTISTA CORRIDA
            ImageCabeloCientistaCorrida[0].color = CoresCabelos[cor_cabelo_escolhido].image.color;
            ImageCabeloCientistaCorrida[1].color = CoresCabelos[cor_cabelo_escolhido].image.color;
            ImageCabeloCientistaCorrida[2].color = CoresCabelos[cor_cabelo_escolhido].image.color;
            ImageCabeloCientistaCorrida[3].color = CoresCabelos[cor_cabelo_escolhido].image.color;
            ImageCabeloCientistaCorrida[4].color = CoresCabelos[cor_cabelo_escolhido].image.color;
            ImageCabeloCientistaCorrida[5].color = CoresCabelos[cor_cabelo_escolhido].image.color;
            ImageCabeloCientistaCorrida[6].color = CoresCabelos[cor_cabelo_escolhido].image.color;
            ImageCabeloCientistaCorrida[7].color = CoresCabelos[cor_cabelo_escolhido].image.color;

            //INGAME CIENTISTA Seguranca 2
            ImageCabeloCientistaSeguranca2[0].color = CoresCabelos[cor_cabelo_escolhido].image.color;
            ImageCabeloCientistaSeguranca2[1].color = CoresCabelos[cor_cabelo_escolhido].image.color;
            ImageCabeloCientistaSeguranca2[2].color = CoresCabelos[cor_cabelo_escolhido].image.color;
            ImageCabeloCientistaSeguranca2[3].color = CoresCabelos[cor_cabelo_escolhido].image.color;
            ImageCabeloCientistaSeguranca2[4].color = CoresCabelos[cor_cabelo_escolhido].image.color;
            ImageCabeloCientistaSeguranca2[5].color = CoresCabelos[cor_cabelo_escolhido].image.color;
            ImageCabeloCientistaSeguranca2[6].color = CoresCabelos[cor_cabelo_escolhido].image.color;
            ImageCabeloCientistaSeguranca2[7].color = CoresCabelos[cor_cabelo_escolhido].image.color;

            //INGAME CIENTISTA Seguranca 3
            ImageCabeloCientistaSeguranca3[0].color = CoresCabelos[cor_cabelo_escolhido].image.color;
            ImageCabeloCientistaSeguranca3[1].color = CoresCabelos[cor_cabelo_escolhido].image.color;
            ImageCabeloCientistaSeguranca3[2].color = CoresCabelos[cor_cabelo_escolhido].image.color;
            ImageCabeloCientistaSeguranca3[3].color = CoresCabelos[cor_cabelo_escolhido].image.color;
            ImageCabeloCientistaSeguranca3[4].color = CoresCabelos[cor_cabelo_escolhido].image.color;
            ImageCabeloCientistaSeguranca3[5].color = CoresCabelos[cor_cabelo_escolhido].image.color;
            ImageCabeloCientistaSeguranca3[6].color = CoresCabelos[cor_cabelo_escolhido].image.color;
            ImageCabeloCientistaSeguranca3[7].color = CoresCabelos[cor_cabelo_escolhido].image.color;

        }
        else
        {
            //INGAME CIENTISTA PERSONALIZADA
            ImageCabeloCientistaPersonaliza[0].color = CoresCabelos[cor_cabelo_escolhido].image.color;
            ImageCabeloCientistaPersonaliza[1].color = CoresCabelos[cor_cabelo_escolhido].image.color;
            ImageCabeloCientistaPersonaliza[2].color = CoresCabelos[cor_cabelo_escolhido].image.color;
            ImageCabeloCientistaPersonaliza[3].color = CoresCabelos[cor_cabelo_escolhido].image.color;
            ImageCabeloCientistaPersonaliza[4].color = CoresCabelos[cor_cabelo_escolhido].image.color;
            ImageCabeloCientistaPersonaliza[5].color = CoresCabelos[cor_cabelo_escolhido].image.color;
            ImageCabeloCientistaPersonaliza[6].color = CoresCabelos[cor_cabelo_escolhido].image.color;
            ImageCabeloCientistaPersonaliza[7].color = CoresCabelos[cor_cabelo_escolhido].image.color;

            //INGAME CIENTISTA JOGO
            ImageCabeloCientistaJogo[0].color = CoresCabelos[cor_cabelo_escolhido].image.color;
            ImageCabeloCientistaJogo[1].color = CoresCabelos[cor_cabelo_escolhido].image.color;
            ImageCabeloCientistaJogo[2].color = CoresCabelos[cor_cabelo_escolhido].image.color;
            ImageCabeloCientistaJogo[3].color = CoresCabelos[cor_cabelo_escolhido].image.color;
            ImageCabeloCientistaJogo[4].color = CoresCabelos[cor_cabelo_escolhido].image.color;
            ImageCabeloCientistaJogo[5].color = CoresCabelos[cor_cabelo_escolhido].image.color;
            ImageCabeloCientistaJogo[6].color = CoresCabelos[cor_cabelo_escolhido].image.color;
            ImageCabeloCientistaJogo[7].color = CoresCabelos[cor_cabelo_escolhido].image.color;

            //INGAME CIENTISTA CORRIDA
            ImageCabeloCientistaCorrida[0].color = CoresCabelos[cor_cabelo_escolhido].image.color;
            ImageCabeloCientistaCorrida[1].color = CoresCabelos[cor_cabelo_escolhido].image.color;
            ImageCabeloCientistaCorrida[2].color = CoresCabelos[cor_cabelo_escolhido].image.color;
            ImageCabeloCientistaCorrida[3].color = CoresCabelos[cor_cabelo_escolhido].image.color;
            ImageCabeloCientistaCorrida[4].color = CoresCabelos[cor_cabelo_escolhido].image.color;
            ImageCabeloCientistaCorrida[5].color = CoresCabelos[cor_cabelo_escolhido].image.color;
            ImageCabeloCientistaCorrida[6].color = CoresCabelos[cor_cabelo_escolhido].image.color;
            ImageCabeloCientistaCorrida[7].color = CoresCabelos[cor_cabelo_escolhido].image.color;

            //INGAME CIENTISTA Seguranca 2
            ImageCabeloCientistaSeguranca2[0].color = CoresCabelos[cor_cabelo_escolhido].image.color;
            ImageCabeloCientistaSeguranca2[1].color = CoresCabelos[cor_cabelo_escolhido].image.color;
            ImageCabeloCientistaSeguranca2[2].color = CoresCabelos[cor_cabelo_escolhido].image.color;
            ImageCabeloCientistaSeguranca2[3].color = CoresCabelos[cor_cabelo_escolhido].image.color;
            ImageCabeloCientistaSeguranca2[4].color = CoresCabelos[cor_cabelo_escolhido].image.color;
            ImageCabeloCientistaSeguranca2[5].color = CoresCabelos[cor_cabelo_escolhido].image.color;
            ImageCabeloCientistaSeguranca2[6].color = CoresCabelos[cor_cabelo_escolhido].image.color;
            ImageCabeloCientistaSeguranca2[7].color = CoresCabelos[cor_cabelo_escolhido].image.color;

            //INGAME CIENTISTA Seguranca 3
            ImageCabeloCientistaSeguranca3[0].color = CoresCabelos[cor_cabelo_escolhido].image.color;
            ImageCabeloCientistaSeguranca3[1].color = CoresCabelos[cor_cabelo_escolhido].image.color;
            ImageCabeloCientistaSeguranca3[2].color = CoresCabelos[cor_cabelo_escolhido].image.color;
            ImageCabeloCientistaSeguranca3[3].color = CoresCabelos[cor_cabelo_escolhido].image.color;
            ImageCabeloCientistaSeguranca3[4].color = CoresCabelos[cor_cabelo_escolhido].image.color;
            ImageCabeloCientistaSeguranca3[5].color = CoresCabelos[cor_cabelo_escolhido].image.color;
            ImageCabeloCientistaSeguranca3[6].color = CoresCabelos[cor_cabelo_escolhido].image.color;
            ImageCabeloCientistaSeguranca3[7].color = CoresCabelos[cor_cabelo_escolhido].image.color;
        }
    }

    //COR PELE
    public void NumeroPeleCor(int numeroPele)
    {
        // Must be a valid CoresPeles index. It is displayed from the next frame and stored only
        // when SalvarPersonagem runs.
        cor_pele_escolhido = numeroPele;

        SalvoCorPele = false;
    }

    public void TrocaCorPele()
    {
        // As with hair colour, the branches differ only in the reload from EscolhaCorPele. The
        // same colour reaches all five skin images.
        if (SalvoCorPele == true)
        {
            cor_pele_escolhido = PlayerPrefs.GetInt("EscolhaCorPele");
            //TROCA DE COR PELE
            ImagePele[0].color = CoresPeles[cor_pele_escolhido].image.color;
            ImagePele[1].color = CoresPeles[cor_pele_escolhido].image.color;
            ImagePele[2].color = CoresPeles[cor_pele_escolhido].image.color;
            ImagePele[3].color = CoresPeles[cor_pele_escolhido].image.color;
            ImagePele[4].color = CoresPeles[cor_pele_escolhido].image.color;

        }
        else
        {
            //TROCA DE COR PELE
            ImagePele[0].color = CoresPeles[cor_pele_escolhido].image.color;
            ImagePele[1].color = CoresPeles[cor_pele_escolhido].image.color;
            ImagePele[2].color = CoresPeles[cor_pele_escolhido].image.color;
            ImagePele[3].color = CoresPeles[cor_pele_escolhido].image.color;
            ImagePele[4].color = CoresPeles[cor_pele_escolhido].image.color;
        }
    }

    //COR JALECO
    public void NumeroJalecoCor(int numeroJaleco)
    {
        // Must be a valid CoresJalecos index. It is displayed from the next frame and stored only
        // when SalvarPersonagem runs.
        cor_jaleco_escolhido = numeroJaleco;

        SalvoCorJaleco = false;
    }

    public void TrocaJalecoCor()
    {
        // The saved branch reloads from EscolhaCorJaleco before tinting; the unsaved branch tints
        // with the pending pick.
        if (SalvoCorJaleco == true)
        {
            cor_jaleco_escolhido = PlayerPrefs.GetInt("EscolhaCorJaleco");
            //TROCA DE COR JALECO
            ImageJaleco[0].color = CoresJalecos[cor_jaleco_escolhido].image.color;
            ImageJaleco[1].color = CoresJalecos[cor_jaleco_escolhido].image.color;
            ImageJaleco[2].color = CoresJalecos[cor_jaleco_escolhido].image.color;
            ImageJaleco[3].color = CoresJalecos[cor_jaleco_escolhido].image.color;
            ImageJaleco[4].color = CoresJalecos[cor_jaleco_escolhido].image.color;
        }
        else
        {
            //TROCA DE COR JALECO
            ImageJaleco[0].color = CoresJalecos[cor_jaleco_escolhido].image.color;
            ImageJaleco[1].color = CoresJalecos[cor_jaleco_escolhido].image.color;
            ImageJaleco[2].color = CoresJalecos[cor_jaleco_escolhido].image.color;
            ImageJaleco[3].color = CoresJalecos[cor_jaleco_escolhido].image.color;
            ImageJaleco[4].color = CoresJalecos[cor_jaleco_escolhido].image.color;
        }

    }

    //SETAS DIREITA E ESQUERDA
    public void EncrementaCabelo()
    {
        // Steps forward with wraparound. From 7 the value becomes 8 and the second check resets it
        // to 0, so the usable range is 0 to 7 and TipoDeCabelo needs at least eight entries. Each
        // step marks the hair unsaved, which switches CabeloAtivo and TrocaCabelo to the preview.
        if (NumeroCabelo <= 8)
        {
            NumeroCabelo += 1;
            Salvo = false;
        }

        if (NumeroCabelo == 8)
        {
            NumeroCabelo = 0;
        }
    }

    /// <summary>
    /// Steps back with wraparound: from 0 the value becomes -1 and is set to 7. Each step marks the
    /// hair unsaved.
    /// </summary>
    public void DecrementaCabelo()
    {
        if (NumeroCabelo >= 0)
        {
            NumeroCabelo -= 1;
            Salvo = false;
        }
        if (NumeroCabelo == -1)
        {
            NumeroCabelo = 7;
        }
    }

    public void CabeloAtivo()
    {
        // Reloaded every frame regardless of Salvo, so cabelo_escolhido always mirrors the stored
        // hair style, even while a preview is showing.
        cabelo_escolhido = PlayerPrefs.GetInt("EscolhaCabelo");

        for (int i = 0; i < TipoDeCabelo.Count; i++)
        {
            if (Salvo == true)
            {
                if (i == cabelo_escolhido)
                {
                    TipoDeCabelo[i].SetActive(true);
                }
                else
                {
                    TipoDeCabelo[i].SetActive(false);
                }
            }
            else
            {
                if (i == NumeroCabelo)
                {
                    TipoDeCabelo[i].SetActive(true);
                }
                else
                {
                    TipoDeCabelo[i].SetActive(false);
                }
            }
        }

    }


    //SAVA PERSONAGEM
    public void SalvarPersonagem()
    {
        // Only parts with pending picks are written, so an untouched part keeps its stored value.
        // Raising each flag makes the next Update read the just-written value back from
        // PlayerPrefs, so the display does not jump.
        if (Salvo == false)
        {
            PlayerPrefs.SetInt("EscolhaCabelo", NumeroCabelo);
            Salvo = true;
        }

        if (SalvoRosto == false)
        {
            PlayerPrefs.SetInt("EscolhaRosto", rosto_escolhido);
            SalvoRosto = true;
        }

        if (SalvoCorCabelo == false)
        {
            PlayerPrefs.SetInt("EscolhaCorCabelo", cor_cabelo_escolhido);
            SalvoCorCabelo = true;
        }

        if (SalvoCorPele == false)
        {
            PlayerPrefs.SetInt("EscolhaCorPele", cor_pele_escolhido);
            SalvoCorPele = true;
        }

        if (SalvoCorJaleco == false)
        {
            PlayerPrefs.SetInt("EscolhaCorJaleco", cor_jaleco_escolhido);
            SalvoCorJaleco = true;
        }

        // The confirmation starts on every call, including when nothing was pending.
        TextoAtivoSalvoPersona = true;
    }

    public void FeedbackAtoivoSalvo()
    {
        // Example: at 60 frames per second, TempoSalvo passes 1 after about 60 frames and the flag
        // drops on that frame. On the next frame the timer is reset to 0 and Salvamento is hidden,
        // so the object is visible for roughly one second.
        if (TextoAtivoSalvoPersona == true)
        {
            TempoSalvo = TempoSalvo + Time.deltaTime;

            if (TempoSalvo < 1)
            {
                Salvamento.SetActive(true);
            }
            else if (TempoSalvo > 1)
            {
                TextoAtivoSalvoPersona = false;
            }


        }
        else if (TextoAtivoSalvoPersona == false)
        {
            // Resetting here is what lets a later save restart the full one-second display.
            TempoSalvo = 0;
            Salvamento.SetActive(false);
        }

    }


    //RESETAR PERSONAGEM
    public void ResetarPersonagem()
    {
        // Only PlayerPrefs changes here. On the next frame, parts whose saved flag is true reload
        // index 0. A part with a pending pick keeps showing it, and a later SalvarPersonagem
        // writes that pick over the zero. Zero is also what GetInt returns for a never-saved key,
        // so a reset part looks the same as a fresh one.
        PlayerPrefs.SetInt("EscolhaCabelo", 0);
        PlayerPrefs.SetInt("EscolhaRosto", 0);
        PlayerPrefs.SetInt("EscolhaCorCabelo", 0);
        PlayerPrefs.SetInt("EscolhaCorPele", 0);
        PlayerPrefs.SetInt("EscolhaCorJaleco", 0);
    }
}
