/*
 * Keeps at most one device panel and its matching title visible, picked by an index stored from a
 * button, but only while a linked door timer is past tempoTrocaCards. Update runs the era-2 check
 * and then the era-3 check every frame, so if both door timers are past the threshold, the
 * Categoria3 choice is the one left showing.
 */
using UnityEngine;

public class AtivaDesativa : MonoBehaviour
{
    [Header("Lista do painel Eras")]
    public GameObject[] listaDispositivos;
    [Header("Lista Titulos dos Dispositivos")]
    public GameObject[] listaTituloDispositivos;
    public int Categoria;
    public int Categoria3;
    [Header("Controla o tempo da Troca Dos Cards ")]
    public Cards_Eras Porta;
    public Cards_Era3 Porta3;
    /// <summary>
    /// The door timers reset to 0 once they pass their own TempoDaPorta, so this value must be
    /// below that or no switch ever happens.
    /// </summary>
    public float tempoTrocaCards;
   
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        Dispositivos();
        Dispositivos3();
    }

    public void Bt_Dispositivos(int NumeroDispositivo){
            Categoria = NumeroDispositivo;

        }
    

    public void Dispositivos(){
        if(Porta.ContagemTempoPorta > tempoTrocaCards ){
            // listaTituloDispositivos must be at least as long as listaDispositivos, and an index
            // outside the list leaves every entry hidden.
            for(int d = 0; d < listaDispositivos.Length;d++){
                if(d == Categoria){
                    
                    listaDispositivos[d].SetActive(true);
                    listaTituloDispositivos[d].SetActive(true);
                } 
                else{
                    
                    listaDispositivos[d].SetActive(false);
                    listaTituloDispositivos[d].SetActive(false);
                }
            }
        }
    }
    public void Bt_Dispositivos3(int NumeroDispositivo3){
            Categoria3 = NumeroDispositivo3;

        }
        public void Dispositivos3(){
        if(Porta3.ContagemTempoPorta > tempoTrocaCards ){
            for(int d = 0; d < listaDispositivos.Length;d++){
                if(d == Categoria3){
                    
                    listaDispositivos[d].SetActive(true);
                    listaTituloDispositivos[d].SetActive(true);
                } 
                else{
                    
                    listaDispositivos[d].SetActive(false);
                    listaTituloDispositivos[d].SetActive(false);
                }
            }
        }
    }
    
}
