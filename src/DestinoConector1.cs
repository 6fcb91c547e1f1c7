/*
 * Each frame, Update copies entry 0 of Cards1.valores into NumeroConector1, keeping this public
 * field in step with Tecnologia_Era3.
 */
using UnityEngine;

public class DestinoConector1 : MonoBehaviour
{    

    public Tecnologia_Era3 Cards1;    
    public int NumeroConector1;
    
    void Start()
    {
               
    }

    void Update()
    {
        VerificaConector();
    }

    public void VerificaConector()
    {
        NumeroConector1 = Cards1.valores[0];                    
    }
}
