/*
 * Each frame, Update copies entry 4 of Cards5.valores into NumeroConector5, keeping this public
 * field in step with Tecnologia_Era3.
 */
using UnityEngine;

public class DestinoConector5 : MonoBehaviour
{        
    
    public Tecnologia_Era3 Cards5;    
    public int NumeroConector5;
    
    void Start()
    {
               
    }

    void Update()
    {
        VerificaConector();
    }

    public void VerificaConector()
    {
        NumeroConector5 = Cards5.valores[4];                    
    }
}
