using UnityEngine;

public class RodaMaquina : MonoBehaviour
{
    public Carro_Maquina Carro;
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

        AnimaRoda.SetBool("RodaMaquinaGira", true);
        // Wheel speed follows AccMaquina / 10, so 5 gives 0.5. While the car is held at the start,
        // AccMaquina is 0 and the wheels stand still.
        GetComponent<Animator>().speed = Carro.AccMaquina/ 10;

    }
}
