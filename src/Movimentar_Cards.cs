using UnityEngine;
/// <summary>
/// Same drag and snap as movimenta5, but with no slot bookkeeping. The pull ignores whether a slot
/// is taken, and seating records nothing beyond estaConectado and the scale. On mouse down it
/// stores the card-to-cursor offset. Each drag event sets the velocity to the gap times
/// velocidadeDeMovimento, so a gap of 0.5 at speed 4 gives 2 units per second. Release zeroes the
/// velocity. Movimentar acts only while estaConectado is false, so a seated card is left alone
/// until it is grabbed again.
/// </summary>
public class Movimentar_Cards : MonoBehaviour
{
    //pegando a tecnologia para poder analisar quantas cartas estão nela
    public Tecnologia_Era3 tecnologia3;
    //0--0--0
    [Range(0.1f, 10)]
    public float velocidadeDeMovimento = 1;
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
    /// distancia1 to distancia5 are refreshed only while the card is free and not dragged. While it
    /// is dragged or seated they keep their last measured values.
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

    //aqui a gente guarda onde deve ir o card quando ele encaixar na tecnologia
    [Space(10)]
    public Transform conectorOriginal;
    /// <summary>
    /// All six connectors must be assigned, because their positions are read every physics step
    /// while the card is free.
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
    
    [Range(0.1f, 2)]
    public float distanciaMinimaConector = 0.5f;

    void Start()
    {

    }
    void Update()
    {
   
    }
    /// <summary>
    /// In FixedUpdate because it writes Rigidbody2D velocity and transform position, which makes
    /// MoverAproximacao a distance per physics step.
    /// </summary>
    void FixedUpdate()
    {

        //vai ficar chamando a função de movimentar durante o updat
        Movimentar();
        
    }
    /// <summary>
    /// Measures, pulls, then seats, in that order. Distances are taken before the pull, so seating
    /// reacts to the previous step's position. The card seats only below 0.1, so a step landing at
    /// exactly 0.1 waits one more step. Seating at a slot shrinks the card to 0.7 by 0.68, while
    /// seating at conectorOriginal keeps the current scale. The full-size reset at the end runs
    /// only when nothing seated in this call. It fires once the card lies beyond
    /// distanciaMinimaConector of at least one slot.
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
                // MoveTowards caps each step at MoverAproximacao and never overshoots. With
                // overlapping ranges each pull applies in turn, and later slots act last. A slot
                // already holding another card still pulls this one, since no occupancy is checked
                // here.
                transform.position = Vector2.MoveTowards(transform.position, conectorOriginal.position, MoverAproximacao);
            }
            //caso a distancia 1:
            //se a distancia for menor que a minima pra essa posição:
            if(distancia1 < distanciaMinimaConector){
                //vai se aproximar do conector
                transform.position = Vector2.MoveTowards(transform.position, conector1.position, MoverAproximacao);
            }
            //caso a distancia 2:
            //se a distancia for menor que a minima pra essa posição:
            if(distancia2 < distanciaMinimaConector){
                //vai se aproximar do conector
                transform.position = Vector2.MoveTowards(transform.position, conector2.position, MoverAproximacao);
            }
            //caso a distancia 3:
            //se a distancia for menor que a minima pra essa posição:
            if(distancia3 < distanciaMinimaConector){
                //vai se aproximar do conector
                transform.position = Vector2.MoveTowards(transform.position, conector3.position, MoverAproximacao);
            }
            //caso a distancia 4:
            //se a distancia for menor que a minima pra essa posição:
            if(distancia4 < distanciaMinimaConector){
                //vai se aproximar do conector
                transform.position = Vector2.MoveTowards(transform.position, conector4.position, MoverAproximacao);
            }
            //caso a distancia 5:
            //se a distancia for menor que a minima pra essa posição:
            if(distancia5 < distanciaMinimaConector){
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
                //aqui fazer com que o objeto não se move, porque Fisica ne
                corpo.linearVelocity = Vector2.zero;
            }
            //caso a distancia 1:
            //se a distancia for muito pequena, tipo menor que 1 decimo
            if (distancia1 < 0.1f) 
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
            }
            //caso a distancia 2:
            //se a distancia for muito pequena, tipo menor que 1 decimo
            if (distancia2 < 0.1f) 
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
            }
            //caso a distancia 3:
            //se a distancia for muito pequena, tipo menor que 1 decimo
            if (distancia3 < 0.1f) 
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
            }
            //caso a distancia 4:
            //se a distancia for muito pequena, tipo menor que 1 decimo
            if (distancia4 < 0.1f) 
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
            }
            //caso a distancia 5:
            //se a distancia for muito pequena, tipo menor que 1 decimo
            if (distancia5 < 0.1f) 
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
            }
            ///0 -- 0 -- 0 ///
            //se o card estiver longe do conector e não estiver conectado
            if (distancia1 > distanciaMinimaConector && estaConectado == false)
            {
                //e ele pode virar normal novamente
                TamanhoCard.localScale = new Vector2(1, 1);

            }
            //caso a distancia 2:
            if (distancia2 > distanciaMinimaConector && estaConectado == false)
            {
                //e ele pode virar normal novamente
                TamanhoCard.localScale = new Vector2(1, 1);

            }
            //caso a distancia 3:
            if (distancia3 > distanciaMinimaConector && estaConectado == false)
            {
                //e ele pode virar normal novamente
                TamanhoCard.localScale = new Vector2(1, 1);

            }
            //caso a distancia 4:
            if (distancia4 > distanciaMinimaConector && estaConectado == false)
            {
                //e ele pode virar normal novamente
                TamanhoCard.localScale = new Vector2(1, 1);

            }
            //caso a distancia 5:
            if (distancia5 > distanciaMinimaConector && estaConectado == false)
            {
                //e ele pode virar normal novamente
                TamanhoCard.localScale = new Vector2(1, 1);

            }

            ///0 -- 0 -- 0 ///
        }
       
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

    //tirando o percentual do card selecionado para retornar ao tamanho
    public void ResetarMovimento()
    {
        // Returns the card to its parent's origin at full scale; local z becomes 0. estaConectado
        // and the distances are left as they were.
        TamanhoCard.localPosition = new Vector2(0f, 0f);
        TamanhoCard.localScale = new Vector2(1, 1); 
    }
}
