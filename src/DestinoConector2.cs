/*
 * Each frame, Update copies entry 1 of Cards2.valores into NumeroConector2, keeping this public
 * field in step with Tecnologia_Era3.
 */
using UnityEngine;

public class DestinoConector2 : MonoBehaviour
{       
    
    public Tecnologia_Era3 Cards2;    
    public int NumeroConector2;
    
    void Start()
    {
               
    }

    void Update()
    {
        VerificaConector();
    }

    public void VerificaConector()
    {
        NumeroConector2 = Cards2.valores[1];                    
    }
}
