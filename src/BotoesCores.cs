using System.Collections.Generic;
using UnityEngine;

public class BotoesCores : MonoBehaviour
{
    // Start is called before the first frame update
    public List<GameObject> Bt_Ligado;
    public List<GameObject> Bt_Desligado;
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Turns on the "on" button only at index BtCor and the "off" button at every other index.
    /// Bt_Desligado needs at least as many entries as Bt_Ligado. If BtCor is out of range, every
    /// button shows "off".
    /// </summary>
    public void AtivaDesativaCor(int BtCor){
        for (int d=0; d < Bt_Ligado.Count; d++){
            if(d == BtCor){
                Bt_Ligado[d].SetActive(true);
                Bt_Desligado[d].SetActive(false);
            }
            else
            {
                Bt_Ligado[d].SetActive(false);
                Bt_Desligado[d].SetActive(true);
            }
        }
    }
}
