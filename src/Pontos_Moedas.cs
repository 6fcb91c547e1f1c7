/*
 * Turns a shown victory panel into a coin and point reward for GerenciadorDoJogo, but only on
 * enable. OnEnable first hands GJ the current values and then runs the payout step.
 * VerificarVitoria loads the reward from the Inspector values, colours the bars and writes the
 * texts.
 */
using UnityEngine;
using UnityEngine.UI;

public class Pontos_Moedas : MonoBehaviour
{
    public GerenciadorDoJogo GJ;

    public GameObject PainelVitoria;

    public bool Ganhou;


    [Header("feedback BarraMoedas e Pontos")]
    public Image BarraMoedas;
    public Image BarraPontos;

    [Header("Valor da moeda Epoca1")]
    public Text MoedaGanha;
    public int valor_moeda_Carro;
    public int moeda_total,moeda_total1;
    public int moeda_Carro;



    [Header("..........Valor Pontos..........")]
    public Text PontoGanho;
    public int valor_Pontos_epc1;
    public int Pontos_total, Pontos_total1;
    public int Pontos_Carro;
  

    // Start is called before the first frame update
    void Start()
    {


        GJ = GameObject.FindGameObjectWithTag("GameController").GetComponent<GerenciadorDoJogo>();



    }

    // Update is called once per frame
    void Update()
    {


      

    }

   

    private void OnEnable()
    {

        // On the first enable this runs before Start, so GJ must already be set in the Inspector.
        VerificarGanhoMoeda();

       

        GanhouMoedaPonto();

       
    }

    public void VerificarVitoria()
    {

        if(PainelVitoria.activeSelf)
        {

            Ganhou = true;
            moeda_total = valor_moeda_Carro;


            BarraMoedas.color = Color.yellow;


            Pontos_total = valor_Pontos_epc1;


            BarraPontos.color = Color.green;
            MoedaGanha.text = "Ganhou " + moeda_total.ToString() + " Moedas";
            PontoGanho.text = "Ganhou " + Pontos_total.ToString() + " Pontos";
        }
    }

    public void GanhouMoedaPonto()
    {
        if(Ganhou)
        {

            // With the counters at 0 and Ganhou set, the first enable copies the totals into
            // moeda_Carro and Pontos_Carro. The next enable sends them to GJ and then clears them
            // and Ganhou.
            moeda_total1 += 1;
            moeda_Carro = moeda_total;

            if(moeda_total1 > 1)
            {
                moeda_total1 = 0;
                moeda_Carro = 0;
                Ganhou = false;
            }
         

            Pontos_total1 += 1;
            Pontos_Carro = Pontos_total;

            if(Pontos_total1 > 1)
            {

                Pontos_total1 = 0;
                Pontos_Carro = 0;
                Ganhou = false;
            }



        }
       

    }


    public void PontoMoeda()
    {


    }

    public void VerificarGanhoMoeda()
    {

        GJ.RecebeMoedaganhou(moeda_Carro);
        GJ.RecebePontosganhou(Pontos_Carro);




    }
}
