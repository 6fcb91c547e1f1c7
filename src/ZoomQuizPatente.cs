/*
 * Scales TelaZoomm as a square between LimitadorMin and LimitadorMax from two sources: the mouse
 * wheel drives alteracao in Zoom, and the plus and minus buttons drive numero in Verifica through
 * timed soma and diminue flags. Both write sizeDelta and Vidro's raycast flag every frame;
 * Verifica runs second, so its values are what stand at the end of each frame.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class ZoomQuizPatente : MonoBehaviour
{

    [Header("Valores Zoom")]
    public RectTransform TelaZoomm;
    public GameObject Vidro;
    public float largura, altura;
    public float alteracao;
    public float speed1, speed2;
    public bool ativo;

    public bool soma, diminue;

    //------Velocidade de suavização------
    [Header("Velocidade de suavização")]
    public float tempo;
    public float ValorReguladorDoTempo;
    public float numero;
    public float velocidade;
    public float controle1;//controla para mais
    public float controle2;//controla para menos

    [Header("LimitadoresZoom")]
    public float LimitadorMax;
    public float LimitadorMin;

    //-----------------------------------------------

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        Zoom();
        Verifica();
    }
    public void Zoom()
    {
        largura = alteracao;
        altura = alteracao;
        TelaZoomm.sizeDelta = new Vector2(largura, altura);
        //Faz o Zoom aumentar
        if ((alteracao >= LimitadorMin) && (alteracao <= LimitadorMax))
        {
            // Both scroll steps run in one frame, so the net change is axis × (speed1 − speed2) ×
            // deltaTime: axis 0.1, speeds 300 and 100, a 0.02 s frame gives +0.6 − 0.2 = +0.4.
            alteracao = alteracao + Input.GetAxis("Mouse ScrollWheel") * speed1 * Time.deltaTime;
        }
        //Faz o zoom diminuir
        if ((alteracao >= LimitadorMin) && (alteracao <= LimitadorMax))
        {
            alteracao = alteracao - Input.GetAxis("Mouse ScrollWheel") * speed2 * Time.deltaTime;
        }

        if (alteracao <= LimitadorMin)
        {
            alteracao = LimitadorMin;
            Vidro.GetComponent<Image>().raycastTarget = true;

        }
        else
        {
            //Desativa o vidro para poder clicar nos botões
            Vidro.GetComponent<Image>().raycastTarget = false;
        }

        if (alteracao >= LimitadorMax)
        {
            alteracao = LimitadorMax;
        }
    }
    //-------------------------------------------------
    public void Verifica()
    {
        largura = numero;
        altura = numero;
        TelaZoomm.sizeDelta = new Vector2(largura, altura);

        // One press keeps changing numero until tempo reaches ValorReguladorDoTempo: controle1 1,
        // velocidade 200 and a 0.5 s limit add about 100.
        if (soma)
        {
            tempo += Time.deltaTime;
            numero += controle1 * velocidade * Time.deltaTime;
        }
        if (diminue)
        {
            tempo += Time.deltaTime;
            numero -= controle2 * velocidade * Time.deltaTime;
        }
        else
        {
            // The clamp sits in the else of the diminue check, so it applies only while no shrink
            // runs; a shrink stops once numero reaches the minimum below.
            if (numero < LimitadorMin)
            {
                numero = LimitadorMin;
            }
            else
            {
                if (numero > LimitadorMax)
                {
                    numero = LimitadorMax;
                }
            }
        }
        if (tempo >= ValorReguladorDoTempo)
        {
            soma = false;
            diminue = false;
            tempo = 0;
        }

        if (numero <= LimitadorMin)
        {

            diminue = false;
            tempo = 0;
            Vidro.GetComponent<Image>().raycastTarget = true;
        }
        else
        {
            //Desativa o vidro para poder clicar nos botões
            Vidro.GetComponent<Image>().raycastTarget = false;
        }
    }

    public void Mais()
    {
        soma = true; //Pressionar o botão de mais
    }

    public void Menos()
    {
        diminue = true; //Pressionar o botão de menos
    }
    public void CentralizarZoom()
    {
        // Only the wheel value changes; if 0 is below LimitadorMin, the next Zoom clamps it there.
        alteracao = 0;
    }
}
