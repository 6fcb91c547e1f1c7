using UnityEngine;
using System;
using System.Collections.Generic;
/// <summary>
/// Drags a card with the mouse through its Rigidbody2D and seats it on the technology board,
/// recording which of five slots it sits in. On mouse down it stores the offset between the card
/// and the cursor, so the card keeps the spot where it was grabbed. Each drag event sets the
/// velocity to the remaining gap times velocidadeDeMovimento. For example, a gap of 2 units at
/// speed 3 gives 6 units per second, and the card slows as it catches up. Release zeroes the
/// velocity, so the pull in FixedUpdate takes over only if the card lies within
/// distanciaMinimaConector of a connector.
/// </summary>
public class movimenta5 : MonoBehaviour
{
    [Space(10)]
    //velocidade de aproximação
    [Range(0.1f, 10)]
    public float velocidadeDeMovimento = 1;
    //distancia minima do conetor pra aproximar
    [Range(0.1f, 2)]
    public float distanciaMinimaConector = 0.5f;
    //pegando a tecnologia para poder analisar quantas cartas estão nela
    public Tecnologia_Era3 tecnologia3;
    //lista com os numeros das cartas da vez
    public Lista_Cards_Tecnologia BancoListaCards;
    //numero da carta que fica na posição 4 da lista
    public int Card5;
    //0--0--0

    [Header("Movimentação")]
    //corpo do objeto para mexer com fisica
    public Rigidbody2D corpo;
    //pegando o tamanho do Card para poder fazer com que ele fique menor 
    public RectTransform TamanhoCard;
   
 //coordenadas x e y de onde o mouse clicará no objeto
    public Vector3 posInicial; 
  //este é para onde o objeto deve ir
    public Vector3 posDestino;
    //e com isso calculamos a diferença de coordenadas entre a posição de clique do objeto e o destino do mesmo, sendo assim
    //a direção em uma linha reta de onde o objeto está para onde deve ir.
    public Vector3 vetorDirecao;
    //o bool ta aqui para poder ficar bem caracterizado a victor de arrastar a coisa, True/false.
    //no caso se o objeto estiver sendo arrastado, ele ta "True", se não ta como false
    public bool estaArrastando;

    //a distancia está aqui como float por ser mais preciso que o Int e serve pra fazer o objeto "grudar"
    //no conector da tecnologia, porque sem isso ele não encaixaria e faria com que o usuario sentisse que não encaixa
    [Space(10)]
    public float distancia;
    /// <summary>
    /// distancia1 to distancia5 hold the distance to conector1 to conector5 as of the last refresh.
    /// A seated card gets exactly 0 written into its slot's field, and NumeroDoCard reads that zero
    /// as "this card sits here". A recomputed value is never exactly 0 in practice, so it stops the
    /// slot from being marked again. While the card is dragged none of these are refreshed, so the
    /// marker and its flag survive until release.
    /// </summary>
    [Space(10)]
    public float distancia1;
    public float distancia2;
    public float distancia3;
    public float distancia4;
    public float distancia5;

    //0--0--0

    //esse bool serve para podermos trancar ou destrancar o arrastador do card, no caso
    //eu preciso disso porque se eu quero prender o card no lugar é melhor eu travar o movimento do mesmo
    public bool estaConectado;

    //0--0--0

    //aqui vai mostrar se o card esta com outro card de cima, ou não:
    public bool comCards1;
    /// <summary>
    /// Only NumeroDoCard sets these true, and it always writes all five at once with a single true.
    /// So at most one of them is true at any time.
    /// </summary>
    public bool comCards2;
    public bool comCards3;
    public bool comCards4;
    public bool comCards5;

    //0--0--0

    //lista com os bools de cada conector, pra ficar mais facil de ler:
    [Header("lista de bool teste")]
    public List<bool> ComCarta;

    //aqui a gente guarda onde deve ir o card quando ele encaixar na tecnologia
    [Space(10)]
    public Transform conectorOriginal;
    /// <summary>
    /// All six connectors must be assigned, because Movimentar reads their positions every physics
    /// step while the card is free.
    /// </summary>
    [Space(10)]
    public Transform conector1;
    public Transform conector2;
    public Transform conector3;
    public Transform conector4;
    public Transform conector5;

    //isso aqui faz com que o objeto fique atraido para o "connector" da tecnologia para ficar encaixado
    [Header("Puxa o objeto para o centro quando chegar no destino")]
    public float MoverAproximacao;
    //no caso ta aqui como variavel para poder ficar gostoso de mexer

    void Start()
    {
    }
    void Update()
    {
   
    }
    /// <summary>
    /// Runs in FixedUpdate because it writes Rigidbody2D velocity and transform position.
    /// MoverAproximacao is therefore a distance per physics step, so changing the fixed timestep
    /// changes how fast the pull feels.
    /// </summary>
    void FixedUpdate()
    {

        //vai ficar chamando a função de movimentar durante o updat
        Movimentar();
        // Must run after Movimentar, since it reads the zero markers Movimentar writes when the
        // card seats in this same step.
        NumeroDoCard();
    }
    /// <summary>
    /// While the card is free, each step measures, then pulls toward every connector in range, then
    /// seats on any connector already closer than 0.1. Distances are taken before the pull, so
    /// seating lags the pull by one step. With MoverAproximacao 0.1 and a start 0.4 away, the
    /// measured distances run roughly 0.4, 0.3, 0.2, 0.1, 0.0, and the card seats on the fifth step
    /// because 0.1 is not below 0.1. With MoverAproximacao 0 nothing is pulled, and a card seats
    /// only if released within 0.1.
    /// </summary>
    public void Movimentar(){
        //caso o objeto não estiver sendo SA... (não, não é isso que vocês estão pensando, aqui não é lugar de fazer SAcanagem ok?)
        //eu quero dizer que se o objeto não estiver sendo arrastado, e não estiver conectado
        //então vai ser isso daí
        if(estaArrastando == false  && estaConectado == false)
        {
            //essa é a distancia do objeto para os conectores
            distancia = Vector2.Distance(this.transform.position, conectorOriginal.position);
            distancia1 = Vector2.Distance(this.transform.position, conector1.position);
            distancia2 = Vector2.Distance(this.transform.position, conector2.position);
            distancia3 = Vector2.Distance(this.transform.position, conector3.position);
            distancia4 = Vector2.Distance(this.transform.position, conector4.position);
            distancia5 = Vector2.Distance(this.transform.position, conector5.position);

            //se a distancia do objeto for menor que a distancia minima do conector original, ele vai ser aproximado do conector original
            if (distancia < distanciaMinimaConector){
                // MoveTowards caps each step at MoverAproximacao and never overshoots. When ranges
                // overlap, each pull applies in turn from the already moved position, so later
                // slots act last. The slots below pull only when tecnologia3 reports them empty or
                // held by this card.
                transform.position = Vector2.MoveTowards(transform.position, conectorOriginal.position, MoverAproximacao);
            }
            //caso a distancia 1:
            //se a distancia for menor que a minima pra essa posição, e não tiver card em cima:
            if(distancia1 < distanciaMinimaConector && (tecnologia3.comcards1 == false || comCards1)){
                //vai se aproximar do conector
                transform.position = Vector2.MoveTowards(transform.position, conector1.position, MoverAproximacao);
            }
            //caso a distancia 2:
            //se a distancia for menor que a minima pra essa posição, e não tiver card em cima:
            if(distancia2 < distanciaMinimaConector && (tecnologia3.comcards2 == false || comCards2)){
                //vai se aproximar do conector
                transform.position = Vector2.MoveTowards(transform.position, conector2.position, MoverAproximacao);
            }
            //caso a distancia 3:
            //se a distancia for menor que a minima pra essa posição, e não tiver card em cima:
            if(distancia3 < distanciaMinimaConector && (tecnologia3.comcards3 == false || comCards3)){
                //vai se aproximar do conector
                transform.position = Vector2.MoveTowards(transform.position, conector3.position, MoverAproximacao);
            }
            //caso a distancia 4:
            //se a distancia for menor que a minima pra essa posição, e não tiver card em cima:
            if(distancia4 < distanciaMinimaConector && (tecnologia3.comcards4 == false || comCards4)){
                //vai se aproximar do conector
                transform.position = Vector2.MoveTowards(transform.position, conector4.position, MoverAproximacao);
            }
            //caso a distancia 5:
            //se a distancia for menor que a minima pra essa posição, e não tiver card em cima:
            if(distancia5 < distanciaMinimaConector && (tecnologia3.comcards5 == false || comCards5)){
                //vai se aproximar do conector
                transform.position = Vector2.MoveTowards(transform.position, conector5.position, MoverAproximacao);
            }
            ///0 -- 0 -- 0 ///

            //se a distancia for quase zero do mesmo
            if (distancia < 0.1f) 
            {
                //o estado de conectado vai ser verdadeiro, ou seja,
                //fica expresso que o objeto está conectado e deve parar
                estaConectado = true;
                //e deixar ele no conector central direitinho
                transform.position = conectorOriginal.position;
                TamanhoCard.localScale = new Vector2(1, 1);
                //aqui fazer com que o objeto não se move, porque Fisica ne
                corpo.linearVelocity = Vector2.zero;
                // Writing 0 keeps the home-seat block at the end of this method true in this same
                // call, since estaConectado was just set. That block then refreshes the slot
                // distances and clears all five flags.
                distancia = 0;
            }
            //caso a distancia 1:
            //se a distancia for muito pequena, tipo menor que 1 decimo
            if (distancia1 < 0.1f && (tecnologia3.comcards1 == false || comCards1)) 
            {
                //o estado de conectado vai ser verdadeiro, ou seja,
                //fica expresso que o objeto está conectado e deve parar
                estaConectado = true;
                //e deixar ele no conector central direitinho
                transform.position = conector1.position;
                //aqui fazer com que o objeto não se move, porque Fisica ne
                corpo.linearVelocity = Vector2.zero;
                //e para ele ficar diminuido uns 30% por ser card de tecnologia
                TamanhoCard.localScale = new Vector2(0.7f, 0.68f);
                // NumeroDoCard tests this zero with ==, and a measured float would almost never be
                // exactly 0, so without it the slot would not be recorded. As for the pull above, a
                // slot another card holds does not seat this one.
                distancia1 = 0;
            }
            //caso a distancia 2:
            //se a distancia for muito pequena, tipo menor que 1 decimo
            if (distancia2 < 0.1f && (tecnologia3.comcards2 == false || comCards2)) 
            {
                //o estado de conectado vai ser verdadeiro, ou seja,
                //fica expresso que o objeto está conectado e deve parar
                estaConectado = true;
                //e deixar ele no conector central direitinho
                transform.position = conector2.position;
                //aqui fazer com que o objeto não se move, porque Fisica ne
                corpo.linearVelocity = Vector2.zero;
                //e para ele ficar diminuido uns 30% por ser card de tecnologia
                TamanhoCard.localScale = new Vector2(0.7f, 0.68f);
                distancia2 = 0;
            }
            //caso a distancia 3:
            //se a distancia for muito pequena, tipo menor que 1 decimo
            if (distancia3 < 0.1f && (tecnologia3.comcards3 == false || comCards3)) 
            {
                //o estado de conectado vai ser verdadeiro, ou seja,
                //fica expresso que o objeto está conectado e deve parar
                estaConectado = true;
                //e deixar ele no conector central direitinho
                transform.position = conector3.position;
                //aqui fazer com que o objeto não se move, porque Fisica ne
                corpo.linearVelocity = Vector2.zero;
                //e para ele ficar diminuido uns 30% por ser card de tecnologia
                TamanhoCard.localScale = new Vector2(0.7f, 0.68f);
                distancia3 = 0;
            }
            //caso a distancia 4:
            //se a distancia for muito pequena, tipo menor que 1 decimo
            if (distancia4 < 0.1f && (tecnologia3.comcards4 == false || comCards4)) 
            {
                //o estado de conectado vai ser verdadeiro, ou seja,
                //fica expresso que o objeto está conectado e deve parar
                estaConectado = true;
                //e deixar ele no conector central direitinho
                transform.position = conector4.position;
                //aqui fazer com que o objeto não se move, porque Fisica ne
                corpo.linearVelocity = Vector2.zero;
                //e para ele ficar diminuido uns 30% por ser card de tecnologia
                TamanhoCard.localScale = new Vector2(0.7f, 0.68f);
                distancia4 = 0;
            }
            //caso a distancia 5:
            //se a distancia for muito pequena, tipo menor que 1 decimo
            if (distancia5 < 0.1f && (tecnologia3.comcards5 == false || comCards5)) 
            {
                //o estado de conectado vai ser verdadeiro, ou seja,
                //fica expresso que o objeto está conectado e deve parar
                estaConectado = true;
                //e deixar ele no conector central direitinho
                transform.position = conector5.position;
                //aqui fazer com que o objeto não se move, porque Fisica ne
                corpo.linearVelocity = Vector2.zero;
                //e para ele ficar diminuido uns 30% por ser card de tecnologia
                TamanhoCard.localScale = new Vector2(0.7f, 0.68f);
                distancia5 = 0;
            }
            ///0 -- 0 -- 0 ///
            //se o card estiver longe do conector e não estiver conectado
            //o conector fica sem carta
            if (distancia1 > distanciaMinimaConector && estaConectado == false)
            {
                //e ele pode virar normal novamente
                TamanhoCard.localScale = new Vector2(1, 1);
            // Frees this card's record of slot 1 once it is free and out of range. The block runs
            // only when nothing seated earlier in this call, because the seat blocks set
            // estaConectado first. Since every slot's check resets the scale, a free card is back
            // at full size as soon as it lies beyond range of any one slot. At exactly
            // distanciaMinimaConector neither the pull nor this reset applies.
            comCards1 = false;

            }
            //caso a distancia 2:
            if (distancia2 > distanciaMinimaConector && estaConectado == false)
            {
                //e ele pode virar normal novamente
                TamanhoCard.localScale = new Vector2(1, 1);
            comCards2 = false;

            }
            //caso a distancia 3:
            if (distancia3 > distanciaMinimaConector && estaConectado == false)
            {
                //e ele pode virar normal novamente
                TamanhoCard.localScale = new Vector2(1, 1);
            comCards3 = false;

            }
            //caso a distancia 4:
            if (distancia4 > distanciaMinimaConector && estaConectado == false)
            {
                //e ele pode virar normal novamente
                TamanhoCard.localScale = new Vector2(1, 1);
            comCards4 = false;

            }
            //caso a distancia 5:
            if (distancia5 > distanciaMinimaConector && estaConectado == false)
            {
                //e ele pode virar normal novamente
                TamanhoCard.localScale = new Vector2(1, 1);
            comCards5 = false;

            }

            ///0 -- 0 -- 0 ///
        }
        //se o card não estiver sendo arrastado e estiver conectado no conector original
        if(estaArrastando == false && estaConectado == true && distancia < 0.1f)
        {
            //descobrindo a distancia dos connectores pra ajustar o scaleTamanho de 70%
            //distancia para mudar o scaleTamanho do card caso nao esteja proximo
            distancia1 = Vector2.Distance(this.transform.position, conector1.position);
            // Runs every step while the card rests at home, not only once. The refresh replaces
            // any leftover 0 marker, so NumeroDoCard stops re-marking a slot the card has left.
            distancia2 = Vector2.Distance(this.transform.position, conector2.position);
            distancia3 = Vector2.Distance(this.transform.position, conector3.position);
            distancia4 = Vector2.Distance(this.transform.position, conector4.position);
            distancia5 = Vector2.Distance(this.transform.position, conector5.position);
            
            //comprovando matereticamente se tem carta aqui:
            comCards1 = false;
            // Clearing all five here wipes this card's slot record when it comes home, or when
            // VoltarMovimento5 zeroes distancia.
            comCards2 = false;
            comCards3 = false;
            comCards4 = false;
            comCards5 = false;
        }
    }

    //aqui eu quero ver com que card estou dependendo da distancia do connector!
   public void NumeroDoCard(){
    //pegando o numero da carta que esta na posição 4 da lista
    Card5 = BancoListaCards.Card_davez[4];
            //distancia 1 zerada = carta no conector 1
            if(distancia1 == 0f){
            // Each zero marker rewrites all five flags, so if two distances were 0 at once the
            // later check wins and the highest slot is kept. When no distance is 0 the flags keep
            // their previous values. BancoListaCards.Card_davez must have an element at index 4,
            // since it is read on every physics step.
            comCards1 = true;
            comCards2 = false;
            comCards3 = false;
            comCards4 = false;
            comCards5 = false;
            }
            //distancia 2 zerada = carta no conector 2
            if(distancia2 == 0f){
            comCards1 = false;
            comCards2 = true;
            comCards3 = false;
            comCards4 = false;
            comCards5 = false;
            }
            //distancia 3 zerada = carta no conector 3
            if(distancia3 == 0f){
            comCards1 = false;
            comCards2 = false;
            comCards3 = true;
            comCards4 = false;
            comCards5 = false;
            }
            if(distancia4 == 0f){
            comCards1 = false;
            comCards2 = false;
            comCards3 = false;
            comCards4 = true;
            comCards5 = false;
            }
            if(distancia5 == 0f){
            comCards1 = false;
            comCards2 = false;
            comCards3 = false;
            comCards4 = false;
            comCards5 = true;
            }
    // ComCarta must already hold at least five entries; List<bool> indexing does not grow the list
    // and throws ArgumentOutOfRangeException otherwise. Index 0 mirrors slot 1.
    ComCarta[0] = comCards1;
    ComCarta[1] = comCards2;
    ComCarta[2] = comCards3;
    ComCarta[3] = comCards4;
    ComCarta[4] = comCards5;
   }
    //quando o usuario clicar no card
    void OnMouseDown()
    {
        //captar onde o mouse bateu no objeto em questão no formato para seja manipulavel pela fisica
        posInicial = this.transform.position - Camera.main.ScreenToWorldPoint(Input.mousePosition);
        //esta clicando
        estaArrastando = true;
        //e pode se arrastar tbm ne
        estaConectado = false;
    }
    //em quanto o cliente estiver segurando o objeto e arrastando
    void OnMouseDrag()
    {
        //a posição destino vai ser igual a posição inicial mais a onde o mouse ta indo
        posDestino = posInicial + Camera.main.ScreenToWorldPoint(Input.mousePosition);
        //e com isso calculamos a diferença de coordenadas entre a posição de clique do objeto e o destino do mesmo, sendo assim
        //a direção em uma linha reta de onde o objeto está para onde deve ir.
        vetorDirecao = posDestino - this.transform.position;
        //velocidade de mexer esse objetinho
        corpo.linearVelocity = vetorDirecao * velocidadeDeMovimento;
    }
    //e quando o ususario soltar o objeto
    void OnMouseUp() 
    {
        //não esta mais arrastando o objeto
        estaArrastando = false;
        //com o objeto parado para ficar bunitinho
        corpo.linearVelocity = vetorDirecao * 0;
    }

    //Funcionalidade de reset para quando arrastar o card de tecnologia
    //zera a distancia do conector original
    public void VoltarMovimento5()
    {
        // If the card is connected and not being dragged, this makes the home-seat block in
        // Movimentar run on the next step, which refreshes the slot distances and clears the slot
        // flags. It does not move the card.
        distancia = 0;
    }
    //tirando o percentual do card selecionado para retornar ao tamanho
    public void ResetarMovimento5()
    {
        // Puts the card at its parent's origin and full scale; converting from Vector2 sets local
        // z to 0. estaConectado and the distances are left untouched, so Movimentar carries on
        // from the new position with the old connection state.
        TamanhoCard.localPosition = new Vector2(0f, 0f);
        TamanhoCard.localScale = new Vector2(1, 1); 
    }
}
