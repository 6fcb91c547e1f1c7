/*
 * Lets the player choose Normal or Easy difficulty and saves the choice in PlayerPrefs under
 * "Dificuldade". Every frame, Update reads the saved value and repaints both button highlights,
 * the label and three race objects, so the display follows the stored setting.
 */
using UnityEngine;
using UnityEngine.UI;
public class ModoDoJogo : MonoBehaviour
{
    [Header("Altera a dificuldade do jogo entre Normal ou Facil")]
    public Text MostraDificuldade;
    public int ModoFacil_Ativado;
    public Image[] fundoFeedback,bt_Feedback;
    [Header("Modo Dificuldade Facil oculta objetos da carrida")]
    public GameObject[] OcultaModoObjetosFacil;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        FeedBackModoAtivado();
    }
    /// <summary>
    /// Both setters save whatever integer they receive, so the argument, not which method is
    /// called, picks the mode.
    /// </summary>
    public void ModoNormal(int normal)
    {
        ModoFacil_Ativado = normal;
        PlayerPrefs.SetInt("Dificuldade",ModoFacil_Ativado);
    }
    public void ModoFacil(int facil)
    {
        ModoFacil_Ativado = facil;
        PlayerPrefs.SetInt("Dificuldade", ModoFacil_Ativado);
    }
    public void FeedBackModoAtivado()
    {
        // With no saved key GetInt returns 0, so Normal shows by default; values other than 0 or 1
        // leave everything unchanged.
        if(PlayerPrefs.GetInt("Dificuldade") == 0)
        {
            fundoFeedback[0].color = new Color32(0, 255, 0, 100);
            bt_Feedback[0].color = new Color32(130, 255, 0, 255);
            fundoFeedback[1].color = new Color32(255, 255, 255, 100);
            bt_Feedback[1].color = new Color32(255, 255, 255, 255);
            MostraDificuldade.text = "Normal";
            OcultaModoObjetosFacil[0].SetActive(true);
            OcultaModoObjetosFacil[1].SetActive(true);
            OcultaModoObjetosFacil[2].SetActive(true);

        }
        else if(PlayerPrefs.GetInt("Dificuldade") == 1)
        {
            // Index 1 is the Easy pair: it turns green and the Normal pair turns white.
            fundoFeedback[1].color = new Color32(0, 255, 0, 100);
            bt_Feedback[1].color = new Color32(130, 255, 0, 255);
            fundoFeedback[0].color = new Color32(255, 255, 255, 100);
            bt_Feedback[0].color = new Color32(255, 255, 255, 255);
            MostraDificuldade.text = "Fácil";
            OcultaModoObjetosFacil[0].SetActive(false);
            OcultaModoObjetosFacil[1].SetActive(false);
            OcultaModoObjetosFacil[2].SetActive(false);

        }
    }
}
