/*
 * Runs the start light. While the tutorial character is hidden and the light panel is shown, a
 * timer lights three pairs of lamps in turn, then hides the panel and raises the start flag read
 * through GetLargada.
 */
using System.Collections.Generic;
using UnityEngine;

public class LuzSemaforo : MonoBehaviour
{

    public GameObject PersonagemTutorial;

    bool largar;
   
    public GameObject Semaforo;

    public float tempo;

    [Header("Pega as Luzes do semaforo")]
    public List<GameObject> Luz;

    // Start is called before the first frame update
    void Start()
    {

       
    }

 

    // Update is called once per frame
    void Update()
    {


        if(!PersonagemTutorial.activeSelf)
        {
            Contagem();
        }
        
    }


    public void Contagem()
    {

        if(Semaforo.activeSelf == true)
        {
            // tempo grows 0.1 per second, so the thresholds 0.2, 0.3, 0.4 and 0.47 fall at 2, 3, 4
            // and 4.7 seconds; Luz needs at least six entries.
            tempo += 0.1f * Time.deltaTime;



            // The flag stays true after the panel hides, because Contagem then stops touching it,
            // and it drops as soon as the panel is shown again.
            if (largar == true)
            {

                largar = false;
            }



            if (tempo >= 0.2)
            {

                Luz[0].SetActive(true);
                Luz[1].SetActive(true);
            }

            if (tempo >= 0.3)
            {

                Luz[0].SetActive(false);
                Luz[1].SetActive(false);

                Luz[2].SetActive(true);
                Luz[3].SetActive(true);
            }


            if (tempo >= 0.4)
            {


                Luz[2].SetActive(false);
                Luz[3].SetActive(false);


                Luz[4].SetActive(true);
                Luz[5].SetActive(true);
            }

            if (tempo >= 0.47)
            {

                Luz[4].SetActive(false);
                Luz[5].SetActive(false);
                Semaforo.SetActive(false);


                largar = true;


                tempo = 0;
            }


        }

    }


    public bool GetLargada()
    {

        return largar;

    }


    /// <summary>
    /// Clears only the timer and the lamps; largar and the panel stay as they are.
    /// </summary>
    public void ResetTempo()

    {

        tempo = 0;

        Luz[0].SetActive(false);
        Luz[1].SetActive(false);

        Luz[2].SetActive(false);
        Luz[3].SetActive(false);


        Luz[4].SetActive(false);
        Luz[5].SetActive(false);
    }
}
