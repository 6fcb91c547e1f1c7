/*
 * Moves the computer car along x once the traffic light gives the start. Each physics step it asks
 * luz.GetLargada() and either ramps the speed through MoverCarro or holds the car at the position
 * saved in OnEnable with zero velocity. OnDisable applies the same reset through Inicializar.
 */
using UnityEngine;

public class Carro_Maquina : MonoBehaviour
{
    public AlterarCarroMaquina MaquinaCarro;

    public Rigidbody2D CorpoMaquina;


    public LuzSemaforo luz;
      

    public float AccMaquina;

    public float VelocidadeMaquina;

    public float LimitadorAccMaquina;
    Vector3 posInicial;

    public Chegada chegada;

   
    void Start()
    {
        CorpoMaquina = GetComponent<Rigidbody2D>();
    }
    private void OnEnable()
    {
        chegada = GameObject.FindGameObjectWithTag("chegada1").GetComponent<Chegada>();

        posInicial = transform.position;
    }

  

    void Update()
    {
    }
    private void FixedUpdate()
    {


        if (luz.GetLargada())
        {
           
            MoverCarro();
        }
        else if (!luz.GetLargada())
        {
           

            transform.position = posInicial;
            CorpoMaquina.linearVelocity = Vector3.zero;
            CorpoMaquina.angularVelocity = 0;
            AccMaquina = 0;
         
        }

    }


    public void MoverCarro()
    {

        if (AccMaquina <= LimitadorAccMaquina)
        {

         
            // In FixedUpdate, Time.deltaTime is the fixed step, so with VelocidadeMaquina 10 and a
            // 0.02 s step the speed grows 0.2 per step; once it passes LimitadorAccMaquina the
            // velocity is no longer written.
            AccMaquina += VelocidadeMaquina * Time.deltaTime;
            CorpoMaquina.linearVelocity = new Vector2(AccMaquina, 0);
        }
       
    }

    public void Inicializar()
    {
        transform.position = posInicial;
        CorpoMaquina.linearVelocity = Vector3.zero;
        CorpoMaquina.angularVelocity = 0;
        AccMaquina = 0;
    }

    private void OnDisable()
    {
        Inicializar();
    }
}
