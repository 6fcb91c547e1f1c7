/*
 * Each frame, Update copies entry 2 of Cards3.valores into NumeroConector3, keeping this public
 * field in step with Tecnologia_Era3.
 */
using UnityEngine;

public class DestinoConector3 : MonoBehaviour
{    

    public Tecnologia_Era3 Cards3;    
    public int NumeroConector3;
    
    void Start()
    {
               
    }

    void Update()
    {
        VerificaConector();
    }

    public void VerificaConector()
    {
        NumeroConector3 = Cards3.valores[2];                    
    }
}
