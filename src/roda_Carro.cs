using UnityEngine;

public class roda_Carro : MonoBehaviour
{
    public Carro_Jogador Carro;
    public Animator AnimaRoda;

    // Start is called before the first frame update
    void Start()
    {
        AnimaRoda = GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {

       
    }


    private void FixedUpdate()
    {
        MoverRoda();
    }

    public void MoverRoda()
    {


        // Speed is set only while the car moves forward; standing, the wheels stop turning.
        // Velo_Roda_Carro must not be 0. For example, 60 / 20 plays at 3x.
        if (Carro.VelocidadePadrao_KMH > 0)
        {
            AnimaRoda.SetBool("RodaJogadorGira", true);
            GetComponent<Animator>().speed = Carro.VelocidadePadrao_KMH / Carro.Velo_Roda_Carro;
        }
        else
        {
            AnimaRoda.SetBool("RodaJogadorGira", false);
        }
        
        

    }
}
