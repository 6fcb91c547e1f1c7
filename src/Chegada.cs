/*
 * Runs the finish line of a race. Each frame it advances the race clock while the start light is
 * hidden, pauses the game once a result panel shows, and watches player cars whose engine stopped.
 * A trigger from the player's car registers a win with ServidorJogo and shows Vitoria, while one
 * from the computer car registers a loss and shows Perdeu. Both paths then deactivate this object,
 * which halts its own Update and so freezes the clock.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Chegada : MonoBehaviour
{
    public GerenciadorDoJogo GJ;
    public GameObject CientistaPersonagem;
   
    public GameObject Vitoria;

    public GameObject Perdeu;

    public GerenciadorCarros GC;

    public Carro_Jogador CarroJogador;

    public Carro_Maquina CarroComputer;

    public bool chegouPrimeiro;

    public bool chegou;

    public bool naochegou;

    public Text Tempo;

    public float contagem;

    public LuzSemaforo TempoIniciado;

    public int NumeroChegadaVitoria;

    [Header("Lista jogador Carro parado chama Painel Perdeu")]
    public List<Carro_Jogador> carros;

    [Header("Ajusta o tempo do painel perdeu quando para o motor")]
    public float TempoCarroParou;

    [Header("Texto motor Explode")]
    public GameObject MotorPara;

    public GameObject CenaCorridaPainel;
   




    // Start is called before the first frame update
    void Start()
    {

       


    }


    // Update is called once per frame
    void Update()
    {



        TempoCorrida();


       
        VerificarPainelResultado();



        MotorParou();

       

    }

    public void TempoCorrida()
    {
        if (!TempoIniciado.Semaforo.activeSelf)
       {
            contagem += Time.deltaTime;
            Tempo.text = contagem.ToString("00.00");
       }
   


    }
    public void ZerarTempoCorrida()
    {
         contagem = 0;
       
        Tempo.text = contagem.ToString("00.00");
        GJ.VoltarJogo();

    }

    public void VerificarPainelResultado()
    {
        if (Vitoria.activeSelf || Perdeu.activeSelf)
        {
           
            MotorPara.SetActive(false);
            GJ.PausarJogo();
        }
    }


    public void OnTriggerEnter2D(Collider2D Colidir)
    {

        if (Colidir.gameObject.tag == "CarroJogador")
        {
            ServidorJogo.RegistrarCorrida(GC, true, contagem);
            chegou = true;

            chegouPrimeiro = true;
            Vitoria.SetActive(true);
            CientistaPersonagem.SetActive(true);
            // The collider sits on this same object, so the whole finish line goes inactive and no
            // second trigger can arrive.
            GetComponent<PolygonCollider2D>().gameObject.SetActive(false);
            MotorPara.SetActive(false);

            naochegou = false;

        }
        else if (Colidir.gameObject.tag == "CarroMaquina")
        {

            // Skipping the call when the defeat panel is already up keeps a loss from being
            // registered twice, for instance after MotorParou has already declared one.
            if (!Perdeu.activeSelf)
            {
                ServidorJogo.RegistrarCorrida(GC, false, contagem);
            }

            Perdeu.SetActive(true);
            CientistaPersonagem.SetActive(true);
            GetComponent<PolygonCollider2D>().gameObject.SetActive(false);
            naochegou = true;
            chegou = false;
            MotorPara.SetActive(false);
        }
         
    }
    public void MotorParou()
    {
        for (int n = 0; n < carros.Count; n++)
        {


            if (carros[n].ParouMotor == true)
            {




                // The timer grows only on frames where a car is flagged, and it grows once per
                // flagged car; at 60 fps one flagged car passes 2.5 after about 150 frames.
                TempoCarroParou += Time.deltaTime;



                MotorPara.SetActive(true);






                if (TempoCarroParou > 2.5f)
                {
                    MotorPara.SetActive(false);

                    if (!Perdeu.activeSelf)
                    {
                        ServidorJogo.RegistrarCorrida(GC, false, contagem);
                    }

                    Perdeu.SetActive(true);
                    CientistaPersonagem.SetActive(true);
                    naochegou = true;




                    NumeroChegadaVitoria = 0;


                    TempoCarroParou = 0;

                }



                // For the first second of a stall the warning stays hidden, then it shows until
                // the 2.5 second mark.
                if (TempoCarroParou < 1f)
                {

                    MotorPara.SetActive(false);
                   
                    
                }


            }
        }




    }


    public void DesativarTextoMotor()
    {

        MotorPara.SetActive(false);

    }
}
