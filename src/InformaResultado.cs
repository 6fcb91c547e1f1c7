/*
 * Fills the victory and defeat panels and pays out the race reward. Each frame Update shows time
 * and distance, hands the current coin and point values to GerenciadorDoJogo, runs the payout
 * cycle, and then sets the win flag from Chegada. Because the win flag is set last, the reward
 * table is applied on the next frame. The non-zero values reach GJ one frame after that, before
 * the cycle clears them.
 */
using UnityEngine;
using UnityEngine.UI;

public class InformaResultado : MonoBehaviour
{


    [Header("Referencias para acessar informações")]
    public GerenciadorDoJogo GJ;
    public GerenciadorCarros GC;
    public GameObject CorridaAtiva;

    public Chegada chegada;

    public MiniMapa minimapa;

    [Header("Textos que vão mostrar Resultado Vitoria")]
    public Text ResultadoDistancia;
    public Text ResultadoTempo;
    public Text ResultadoMoedaGanha;
    public Text ResultadoPontoGanho;

    [Header("Valor da moeda")]
    public int moeda_Carro;
    public int MostraMoeda;




    [Header("..........Valor Pontos..........")]
    public int Pontos_Carro;
    public int MostraPonto;

    public bool Ganhou;
    public bool NaoGanhou;

    [Header("Controlador Ganha Moeda e Ponto")]
    public int soma_moeda;
    public int soma_ponto;


    [Header("Textos que vão mostrar Resultado Derrota")]
    public Text ResultadoDistanciaDerrota;
    public Text ResultadoTempoDerrota;
    public Text ResultadoMoedaGanhaDerrota;
    public Text ResultadoPontoGanhoDerrota;






    // Start is called before the first frame update
    void Start()
    {

        // The controller is found by the GameController tag, overriding any Inspector value; with
        // no object carrying that tag the lookup returns null and this line throws.
        GJ = GameObject.FindGameObjectWithTag("GameController").GetComponent<GerenciadorDoJogo>();

    }

    // Update is called once per frame
    void Update()
    {

       
       
           // The order matters: VerificarGanhoMoeda reads moeda_Carro before GanhouMoedaPonto can
           // reset it, and VerificarCarroAtivo runs last, so a win seen this frame is paid out
           // from the next.
           MostrarResult();

           VerificarGanhoMoeda();
           GanhouMoedaPonto();
            VerificarCarroAtivo();

    }

    public void MostrarResult()
    {
      

        // Results are written only while the race panel is active and the start light is hidden.
        // The defeat texts always show zero coins and points, and the time uses the format 00.00,
        // so 7.456 seconds reads 07.46.
        if (CorridaAtiva.activeSelf && !chegada.TempoIniciado.Semaforo.activeSelf)
        {
           
            ResultadoTempo.text = "Tempo: " + chegada.contagem.ToString("00.00");
            ResultadoMoedaGanha.text = MostraMoeda.ToString();
            ResultadoPontoGanho.text = "Pontos: " + MostraPonto.ToString();



            ResultadoTempoDerrota.text = "Tempo: " + chegada.contagem.ToString("00.00");
            ResultadoMoedaGanhaDerrota.text = 0.ToString();
            ResultadoPontoGanhoDerrota.text = "Pontos: " + 0.ToString();




            DistanciaResultadoCorrida();

        }
    }

    public void DistanciaResultadoCorrida()
    {
        // Distance is the player car's local x from the minimap, rounded by format 0, so 123.6
        // shows 124. On defeat a negative x shows 0; an x of exactly 0 matches neither defeat
        // branch and leaves that text as it was.
        if(chegada.Vitoria.activeSelf)
        {
            ResultadoDistancia.text = "Distância: " + minimapa.Carro2Jogador.localPosition.x.ToString("0") + " metros";



          
        }

        else if (chegada.Perdeu.activeSelf && minimapa.Carro2Jogador.localPosition.x > 0)
        {


            ResultadoDistanciaDerrota.text = "Distância: " + minimapa.Carro2Jogador.localPosition.x.ToString("0") + " metros";



       



        }
        else if (chegada.Perdeu.activeSelf && minimapa.Carro2Jogador.localPosition.x < 0)
        {


            ResultadoDistanciaDerrota.text = "Distância: " + 0.ToString() + " metros";





        }

    }

    public void VerificarCarroAtivo()
    {

        // Ganhou is set only when Chegada reports the player first and GC.CarroSelecionado is
        // true.
        if(chegada.chegouPrimeiro)
        {


            if (GC.CarroSelecionado && chegada.chegouPrimeiro)
            {
                Ganhou = true;
                NaoGanhou = false;


            }
            else if (GC.CarroSelecionado && chegada.naochegou)
            {
                NaoGanhou = true;
                Ganhou = false;
            }


        }


    }


    /// <summary>
    /// Trace of one win with both counters at 0: the first call applies the reward table and raises
    /// each counter to 1. The second call applies it again, then each counter passes 1, so the
    /// counter, the paid value and Ganhou are cleared. Chegada.chegouPrimeiro is also set false,
    /// which stops VerificarCarroAtivo from raising Ganhou again.
    /// </summary>
    public void GanhouMoedaPonto()
    {

        if (Ganhou)
        {
          
           

            VerificarCarroGanhou();

            soma_moeda += 1;
            if (soma_moeda > 1)
            {
                soma_moeda = 0;
                moeda_Carro = 0;
                Ganhou = false;
                chegada.chegouPrimeiro = false;
            }

            soma_ponto += 1;

            if (soma_ponto > 1)
            {
                soma_ponto = 0;
                Pontos_Carro = 0;
                Ganhou = false;

                chegada.chegouPrimeiro = false;
            }
        }

    }

    /// <summary>
    /// Maps GC.carroCamera, 0 to 12, to a coin and point reward; for example, index 3 gives 14
    /// coins and 3 points. The Mostra values are set alongside because the payout cycle zeroes only
    /// moeda_Carro and Pontos_Carro, so the panel keeps showing the reward after payout. Other
    /// indices leave all four values unchanged.
    /// </summary>
    public void VerificarCarroGanhou()
    {

        if(GC.carroCamera == 0 && chegada.chegouPrimeiro)
        {
            moeda_Carro = 4;
            Pontos_Carro = 1;


            MostraMoeda = 4;
            MostraPonto = 1;
        }

        if (GC.carroCamera == 1 && chegada.chegouPrimeiro)
        {
            moeda_Carro = 7;
            Pontos_Carro = 1;
            MostraMoeda = 7;
            MostraPonto = 1;
        }
        if (GC.carroCamera == 2 && chegada.chegouPrimeiro)
        {
            moeda_Carro = 9;
            Pontos_Carro = 2;
            MostraMoeda = 9;
            MostraPonto = 2;
        }
        if (GC.carroCamera == 3 && chegada.chegouPrimeiro)
        {
            moeda_Carro = 14;
            Pontos_Carro = 3;
            MostraMoeda = 14;
            MostraPonto = 3;
        }
        if (GC.carroCamera == 4 && chegada.chegouPrimeiro)
        {
            moeda_Carro = 16;
            Pontos_Carro = 4;
            MostraMoeda = 16;
            MostraPonto = 4;
        }
       

        if (GC.carroCamera == 5 && chegada.chegouPrimeiro)
        {
            moeda_Carro = 22;
            Pontos_Carro = 4;
            MostraMoeda = 22;
            MostraPonto = 4;
        }
        if (GC.carroCamera == 6 && chegada.chegouPrimeiro)
        {
            moeda_Carro = 27;
            Pontos_Carro = 6;
            MostraMoeda = 27;
            MostraPonto = 6;
        }
        if (GC.carroCamera == 7 && chegada.chegouPrimeiro)
        {
            moeda_Carro = 32;
            Pontos_Carro = 8;
            MostraMoeda = 32;
            MostraPonto = 8;
        }
        if (GC.carroCamera == 8 && chegada.chegouPrimeiro)
        {
            moeda_Carro = 37;
            Pontos_Carro = 11;
            MostraMoeda = 37;
            MostraPonto = 11;
        }
        if (GC.carroCamera == 9 && chegada.chegouPrimeiro)
        {
            moeda_Carro = 42;
            Pontos_Carro = 13;
            MostraMoeda = 42;
            MostraPonto = 13;
        }

        if (GC.carroCamera == 10 && chegada.chegouPrimeiro)
        {
            moeda_Carro = 47;
            Pontos_Carro = 17;
            MostraMoeda = 47;
            MostraPonto = 17;
        }

        if (GC.carroCamera == 11 && chegada.chegouPrimeiro)
        {
            moeda_Carro = 51;
            Pontos_Carro = 21;
            MostraMoeda = 51;
            MostraPonto = 21;
        }

        if (GC.carroCamera == 12 && chegada.chegouPrimeiro)
        {
            moeda_Carro = 60;
            Pontos_Carro = 25;
            MostraMoeda = 60;
            MostraPonto = 25;
        }


    }

    public void VerificarCarroNaoGanhou()
    {
        // Zeroes the reward when any of the first 13 player cars is active and Chegada reports a
        // loss; GC.CarroJogadorCorrida must hold at least 13 entries or the indexing throws.
        if(GC.CarroJogadorCorrida[0].activeSelf && chegada.naochegou)
        {
            moeda_Carro = 0;
            Pontos_Carro = 0;

            MostraMoeda = 0;
            MostraPonto = 0;

        }
        if (GC.CarroJogadorCorrida[1].activeSelf && chegada.naochegou)
        {
            moeda_Carro = 0;
            Pontos_Carro = 0;

            MostraMoeda = 0;
            MostraPonto = 0;

        }
        if (GC.CarroJogadorCorrida[2].activeSelf && chegada.naochegou)
        {
            moeda_Carro = 0;
            Pontos_Carro = 0;

            MostraMoeda = 0;
            MostraPonto = 0;

        }
        if (GC.CarroJogadorCorrida[3].activeSelf && chegada.naochegou)
        {
            moeda_Carro = 0;
            Pontos_Carro =0;

            MostraMoeda = 0;
            MostraPonto = 0;

        }
        if (GC.CarroJogadorCorrida[4].activeSelf && chegada.naochegou)
        {
            moeda_Carro = 0;
            Pontos_Carro =0;

            MostraMoeda = 0;
            MostraPonto = 0;

        }

        if (GC.CarroJogadorCorrida[5].activeSelf && chegada.naochegou)
        {
            moeda_Carro = 0;
            Pontos_Carro = 0;

            MostraMoeda = 0;
            MostraPonto = 0;

        }
        if (GC.CarroJogadorCorrida[6].activeSelf && chegada.naochegou)
        {
            moeda_Carro = 0;
            Pontos_Carro =0;

            MostraMoeda = 0;
            MostraPonto = 0;

        }
        if (GC.CarroJogadorCorrida[7].activeSelf && chegada.naochegou)
        {
            moeda_Carro = 0;
            Pontos_Carro =0;

            MostraMoeda = 0;
            MostraPonto = 0;

        }
        if (GC.CarroJogadorCorrida[8].activeSelf && chegada.naochegou)
        {
            moeda_Carro = 0;
            Pontos_Carro =0;

            MostraMoeda = 0;
            MostraPonto = 0;

        }

        if (GC.CarroJogadorCorrida[9].activeSelf && chegada.naochegou)
        {
            moeda_Carro = 0;
            Pontos_Carro =0;

            MostraMoeda = 0;
            MostraPonto = 0;

        }
        if (GC.CarroJogadorCorrida[10].activeSelf && chegada.naochegou)
        {
            moeda_Carro = 0;
            Pontos_Carro =0;

            MostraMoeda = 0;
            MostraPonto = 0;

        }
        if (GC.CarroJogadorCorrida[11].activeSelf && chegada.naochegou)
        {
            moeda_Carro = 0;
            Pontos_Carro =0;

            MostraMoeda = 0;
            MostraPonto = 0;

        }
        if (GC.CarroJogadorCorrida[12].activeSelf && chegada.naochegou)
        {
            moeda_Carro = 0;
            Pontos_Carro =0;

            MostraMoeda = 0;
            MostraPonto = 0;

        }



    }

    public void VerificarGanhoMoeda()
    {

        // This runs every frame, so after a win GJ also receives zeros on every frame except the
        // one that carries the reward.
        GJ.RecebeMoedaganhou(moeda_Carro);
        GJ.RecebePontosganhou(Pontos_Carro);




    }
}
