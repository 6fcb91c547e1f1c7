/*
 * Each frame, Update copies entry 3 of Cards4.valores into NumeroConector4, keeping this public
 * field in step with Tecnologia_Era3.
 */
using UnityEngine;

public class DestinoConector4 : MonoBehaviour
{    

    public Tecnologia_Era3 Cards4;    
    public int NumeroConector4;
    
    void Start()
    {
               
    }

    void Update()
    {
        VerificaConector();
    }

    public void VerificaConector()
    {
        NumeroConector4 = Cards4.valores[3];                    
    }
}
