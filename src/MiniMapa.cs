/*
 * Draws race progress bars. Each frame Update first finds the active computer and player cars by
 * scanning their lists, then sets each bar's fill to the car's x divided by the finish line's x.
 * The player car's transform is kept in Carro2Jogador, which InformaResultado reads for the
 * distance it shows.
 */
using UnityEngine;
using UnityEngine.UI;

public class MiniMapa : MonoBehaviour
{

    public Chegada chegada;

    [Header(" Pega Image do Mapa1Maquina e Image do Mapa2Jogador")]
    public Image mapa1Maquina;

    public Image mapa2Jogador;


    [Header("Pega os transform do CarroMaquina e do CarroJogador e a linha de chegada")]
    public Transform Carro1Maquina;
    public Transform Carro2Jogador;

    public Transform LinhaChegada;


    [Header(" lista dos carros")]
    public AlterarCarroMaquina CarroMaquina;

    public GerenciadorCarros CarroJogador;
    [Header(" lista dos carros")]
    public GameObject CarroMaquinaAtivo;
    public GameObject CarroJogadorAtivo;


    public int NumeroCarMaquina;
    public int NumeroCarJogador;



  
    void Start()
    {
       
    }


    void Update()
    {

        Maquina();
        
            Jogador();

        

   

         CarMaquina();

       

        
            CarJogador();

        
    }

    private void OnEnable()
    {
        
    }

    public void Maquina()
    {

        for(int i = 0;i < CarroMaquina.CarroMaquinas.Count;i++)
        {

            // When several cars are active the highest index wins; when none is, the index keeps
            // its last value, starting from 0.
            if(CarroMaquina.CarroMaquinas[i].activeSelf)
            {

                CarroMaquinaAtivo = CarroMaquina.CarroMaquinas[i];
                NumeroCarMaquina = i;
            }

        }
        
       


    }

    public void Jogador()
    {
        for (int i = 0; i < CarroJogador.CarroJogadorCorrida.Count; i++)
        {
            if (CarroJogador.CarroJogadorCorrida[i].activeSelf)
            {
                CarroJogadorAtivo = CarroJogador.CarroJogadorCorrida[i];
                NumeroCarJogador = i;
            }

        }
        
        

    }
    public void CarMaquina()
    {

        Carro1Maquina = CarroMaquina.CarroMaquinas[NumeroCarMaquina].transform;
         // For example, a car at x 30 with the finish at x 120 gives 0.25, and the 0.01 added
         // before the finish makes it 0.26. Image.fillAmount clamps to 0..1, so a car behind x 0
         // shows an empty bar.
         mapa1Maquina.fillAmount = Carro1Maquina.position.x / LinhaChegada.position.x;

        if (Carro1Maquina.position.x < LinhaChegada.position.x)
        {

            mapa1Maquina.fillAmount = mapa1Maquina.fillAmount + 0.01f;
        }

    }


    public void CarJogador()
    {
        Carro2Jogador = CarroJogador.CarroJogadorCorrida[NumeroCarJogador].transform;

        mapa2Jogador.fillAmount = Carro2Jogador.position.x / LinhaChegada.position.x;
        if (Carro2Jogador.position.x < LinhaChegada.position.x)
        {

            mapa2Jogador.fillAmount = mapa2Jogador.fillAmount + 0.01f;
        }
    }
}
