/*
 * Drives an era-3 card screen: each frame it shows the card sprite at index pdavez, plays the
 * security door animation and runs delayed swaps between the Parte_1 panel and the card image. The
 * button methods only set an index or a flag, and all the timed work happens in Update.
 * AtivaDesativa reads ContagemTempoPorta to time its device-panel switch.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Cards_Era3 : MonoBehaviour
{

    public Lista_ImagensCards BancoListaCards;
    [Header("Pega as Imagens da Patentes")]
     public Image imagem;
     public int pdavez;

 [Header("Controle da Porta Segurança")]
     public GameObject Cenario3;
     public Animator porta2;
    public float TempoDaPorta;
    public bool PortaVerificada;
    public float ContagemTempoPorta;

 [Header("Proteção ")]
     public GameObject ImageProtecao;

    [Header("Transição parte 1 ")]
    public GameObject Image_Cards;
    public GameObject Parte_1;
    public float ControlaTempoTroca;
    public float TempoTroca;
    public bool CardsAtivado;
    public bool CardsDesativado;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        ExibirCards();
        VerificarPorta();
        VerificaParte1Desativado();
        VerificaParte1Ativado();

    }

    public void ExibirCards(){

        imagem.sprite = BancoListaCards.ImagensCardEra[pdavez];

    }

    public void Bt_Ampliar(int numero){

        pdavez = numero; 

    }
    public void FechaPorta(){
        PortaVerificada = true;
    }

     /// <summary>
     /// While the door is not closing and Cenario3 is active, the animator is held open. Once
     /// FechaPorta sets the flag, the door closes and ContagemTempoPorta counts up until it passes
     /// TempoDaPorta; then both reset, and the open branch resumes on the next frame.
     /// </summary>
     public void VerificarPorta(){

      if(PortaVerificada == false && Cenario3.activeSelf){
            porta2.SetBool("FecharPorta",false);
            porta2.SetBool("AbrirPorta",true);
           
        } 
        if(PortaVerificada == true){
            
            ImageProtecao.SetActive(true); 
            porta2.SetBool("FecharPorta",true);
            porta2.SetBool("AbrirPorta",false);
            ContagemTempoPorta += Time.deltaTime;
            if(ContagemTempoPorta > TempoDaPorta){
                 PortaVerificada = false;
                ContagemTempoPorta = 0;
            }
        }  
    }
    public void Ativa_Cards(){

        CardsAtivado = true;

    }
    public void Desativa_Cards(){

        CardsDesativado = true;
    }
    /// <summary>
    /// Waits ControlaTempoTroca seconds after Ativa_Cards before hiding Parte_1 and showing the
    /// cards. Both transition methods add to the same TempoTroca, so overlapping requests advance
    /// it twice per frame.
    /// </summary>
    public void VerificaParte1Desativado(){

        if(CardsAtivado == true){

            TempoTroca += Time.deltaTime;
            if(TempoTroca > ControlaTempoTroca){

                Parte_1.SetActive(false);
                Image_Cards.SetActive(true);
                CardsAtivado = false;
                TempoTroca = 0;
            }
        }
    }

    public void VerificaParte1Ativado(){

        if(CardsDesativado == true){

            TempoTroca += Time.deltaTime;
            if(TempoTroca > ControlaTempoTroca){

                Parte_1.SetActive(true);
                Image_Cards.SetActive(false);
                CardsDesativado = false;
                TempoTroca = 0;
            }
        }
    }
}
