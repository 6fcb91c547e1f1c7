/*
 * Scrolls a RectTransform horizontally between preset x positions in NumeroPosicao, indexed by
 * MoverDispositivo. The two buttons shift the index and set a direction flag. Each Update then
 * copies the target x into LimiteDaLista, and the matching direction routine eases contagem toward
 * it at speed, or snaps to it when speed is 0, wrapping the index at either end.
 */
using UnityEngine;

public class Categorias_Seguranca : MonoBehaviour
{
    public RectTransform Content;
    public int MoverDispositivo;
    /// <summary>
    /// The values must rise with the index for the left routine to climb, and the right routine to
    /// descend, toward the target.
    /// </summary>
    public float[] NumeroPosicao;

    [Header("O numero limite dos elementos da lista")]
    public float LimiteDaLista;

    public int LimiteMinimo;

    public bool Ativo1;
    public bool Ativo2;

    [Header("Se Speed for maior que Zero dispositivo se movimenta, se for == Zero dispositivo troca")]
    public float speed;
    public float contagem;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
      VerificaLimites();
      VericarPosicao1();
      VericarPosicao2();
    }

    /// <summary>
    /// An index outside NumeroPosicao leaves LimiteDaLista at its previous value.
    /// </summary>
    public void VerificaLimites(){

        for(int d = 0; d < NumeroPosicao.Length; d++ ){
            if(d == MoverDispositivo){
                LimiteDaLista = NumeroPosicao[d];
            }
        }
    }
    

     public void Bt_Esquerda(){
       if( MoverDispositivo >= 0){
            MoverDispositivo++;   
            Ativo1 = true;
            Ativo2 = false;
        }
    }

    /// <summary>
    /// Example with positions {0, 300, 600}, moving from index 0 to 1 at speed 100: contagem rises
    /// 100 per second and stops once it reaches 300, possibly overshooting by one frame's step.
    /// Past the last index, LimiteMinimo serves as both the x and the new index, and contagem takes
    /// the first position.
    /// </summary>
    public void VericarPosicao1(){
        if(Ativo1){
           
                for(int d = 0; d < NumeroPosicao.Length; d++ ){
                            if(d == MoverDispositivo && contagem < LimiteDaLista  ){
                                if(speed > 0 ){                        
                                contagem += Time.deltaTime * speed;
                                Content.localPosition = new Vector2(contagem,0);                        
                                }
                                else if(speed == 0){
                                    contagem = NumeroPosicao[d];
                                    Content.localPosition = new Vector2(contagem,0);  
                                }
                            }
                            else if(MoverDispositivo > NumeroPosicao.Length - 1){
                                    Content.localPosition = new Vector2(LimiteMinimo,0); 
                                    MoverDispositivo = LimiteMinimo;
                                    contagem = NumeroPosicao[d];
                            }
                
        }
        
        }
    }



    public void Bt_Direita(){
       if( MoverDispositivo >= 0){
            MoverDispositivo--;             
            Ativo2 = true; 
            Ativo1 = false;
        }
    }

    public void VericarPosicao2(){
        if(Ativo2){
                // Example with positions {0, 300, 600}: pressing Direita at index 0 gives -1, the
                // else branch sets the index to 2, and on the next frame contagem becomes 600 and
                // the content jumps there whatever the speed.
                for(int d = NumeroPosicao.Length; d >= 0; d-- ){
                            if(d == MoverDispositivo && contagem > LimiteDaLista){
                                
                                    if(speed > 0 ){
                                        contagem -=  Time.deltaTime * speed;
                                        Content.localPosition = new Vector2(contagem,0);
                                    }
                                    else if(speed == 0){
                                        contagem = NumeroPosicao[d];
                                         Content.localPosition = new Vector2(contagem,0);
                                    }
                            }
                            else if(MoverDispositivo < 0 || MoverDispositivo == NumeroPosicao.Length - 1 ){
                                        Content.localPosition = new Vector2(contagem,0);
                                        MoverDispositivo =  NumeroPosicao.Length - 1;
                                        contagem = LimiteDaLista;
                            }
                                 
                }
        }    
    }
}
