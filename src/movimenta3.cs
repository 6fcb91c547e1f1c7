/*
 * Lets the player drag a card with the mouse and, once it is released, pulls it onto a board slot
 * or its home connector within range, then records which slot it sits on. The mouse callbacks set
 * the Rigidbody2D velocity and toggle estaArrastando and estaConectado. Each physics step runs
 * Movimentar and then NumeroDoCard. Movimentar steps the loose card toward nearby connectors and
 * snaps it when close. NumeroDoCard turns a zeroed slot distance into a single true comCards flag
 * and copies the five flags into ComCarta. Other cards' occupancy is read from
 * tecnologia3.comcards1..5, which this class never writes.
 */
using System.Collections.Generic;
using UnityEngine;

public class movimenta3 : MonoBehaviour
{
    public Tecnologia_Era3 tecnologia3;
    public Lista_Cards_Tecnologia BancoListaCards;
    /// <summary>
    /// Overwritten every physics step from BancoListaCards.Card_davez[2] and not read anywhere else
    /// in this class.
    /// </summary>
    public int Card3;

    [Header("Movimentação")]
    public Rigidbody2D corpo;
    public RectTransform TamanhoCard;
    /// <summary>
    /// Offset from the mouse's world point to the card at press time, so the grab point stays under
    /// the cursor instead of the card jumping to centre on it.
    /// </summary>
    public Vector3 posInicial;
    public Vector3 posDestino;
    /// <summary>
    /// Last drag gap; multiplying it by 0 is how release and snapping zero the Rigidbody2D
    /// velocity.
    /// </summary>
    public Vector3 vetorDirecao;
    public bool estaArrastando;
    [Range(0.1f, 10f)]
    [Space(10)]
    public float velocidadeDeMovimento = 1f;
    [Range(0.1f, 2f)]
    public float distanciaMinimaConector = 0.5f;

    [Header("Puxa o objeto para o centro quando chegar no destino")]
    public float MoverAproximacao;
    

    
    [Space(10)]
    public float distancia;
    [Space(10)]
    public float distancia1;
    public float distancia2;
    public float distancia3;
    public float distancia4;
    public float distancia5;


    public bool estaConectado;
    /// <summary>
    /// This card's own claim on each slot, which lets it re-enter a slot that tecnologia3 marks as
    /// taken.
    /// </summary>
    public bool comCards1;
    public bool comCards2;
    public bool comCards3;
    public bool comCards4;
    public bool comCards5;

    [Header("lista de bool teste")]
    public List<bool> ComCarta;

    [Space(10)]
    public Transform conectorOriginal;
    [Space(10)]
    public Transform conector1;
    public Transform conector2;
    public Transform conector3;
    public Transform conector4;
    public Transform conector5;

    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void FixedUpdate()
    {
        // Order matters: NumeroDoCard reads the zeroed distances that Movimentar writes in the
        // same step.
        Movimentar();
        NumeroDoCard();
    }

    public void Movimentar()
    {

        // Skipped while dragging, so slot distances and claims stay frozen from the last seat
        // until the card is released.
        if (!estaArrastando && !estaConectado)

        {
            //calcula a distancia entre o objeto atual e o conector original
            distancia = Vector2.Distance(transform.position, conectorOriginal.position);
            distancia1 = Vector2.Distance(transform.position, conector1.position);
            distancia2 = Vector2.Distance(transform.position, conector2.position);
            distancia3 = Vector2.Distance(transform.position, conector3.position);
            distancia4 = Vector2.Distance(transform.position, conector4.position);
            distancia5 = Vector2.Distance(transform.position, conector5.position);

            //Se a distancia for menor que a distancia minima, move o objeto atual para o conetor original
            if (distancia < distanciaMinimaConector)
            {

                // Distances were measured before any move, so several connectors in range can each
                // pull the card within one step.
                transform.position = Vector2.MoveTowards(transform.position, conectorOriginal.position, MoverAproximacao);
            }
            
            
            
            // A slot whose tecnologia3 flag is set by another card counts as taken and does not
            // pull or seat the card.
            if (distancia1 < distanciaMinimaConector && (!tecnologia3.comcards1 || comCards1))
            {
                transform.position = Vector2.MoveTowards(transform.position, conector1.position, MoverAproximacao);
            }


            
            if (distancia2 < distanciaMinimaConector && (!tecnologia3.comcards2 || comCards2))
            {
                transform.position = Vector2.MoveTowards(transform.position, conector2.position, MoverAproximacao);
            }
            
            
            
            if (distancia3 < distanciaMinimaConector && (!tecnologia3.comcards3 || comCards3))
            {
                transform.position = Vector2.MoveTowards(transform.position, conector3.position, MoverAproximacao);
          
            }



            if (distancia4 < distanciaMinimaConector && (!tecnologia3.comcards4 || comCards4))
            {

                transform.position = Vector2.MoveTowards(transform.position, conector4.position, MoverAproximacao);
            }


            if (distancia5 < distanciaMinimaConector && (!tecnologia3.comcards5 || comCards5))
            {

                transform.position = Vector2.MoveTowards(transform.position, conector5.position, MoverAproximacao);
            }





            // Snapping uses the pre-move distances. With MoverAproximacao 0.05, a card released
            // 0.3 away reads roughly 0.3, 0.25, 0.2 and so on, and it snaps on the first step that
            // reads under 0.1.
            if (distancia < 0.1f)
            {
                estaConectado = true;
                transform.position = (conectorOriginal.position);
                // The home connector restores full size, while slots shrink the card to 0.7 ×
                // 0.68.
                TamanhoCard.localScale = new Vector2(1, 1);
                corpo.linearVelocity = vetorDirecao * 0;
                // Zeroing here lets the second block below run in this same step.
                distancia = 0;


            }
            if (distancia1 < 0.1f && (!tecnologia3.comcards1 || comCards1))
            {
                estaConectado = true;
                transform.position = conector1.position;
                corpo.linearVelocity = vetorDirecao * 0;
                TamanhoCard.localScale = new Vector2(.7f, .68f);
                // This literal 0 is the marker that NumeroDoCard turns into comCards1 = true.
                distancia1 = 0;


            }
            if (distancia2 < 0.1f && (!tecnologia3.comcards2 || comCards2))
            {
                estaConectado = true;
                transform.position = conector2.position;
                corpo.linearVelocity = vetorDirecao * 0;
                TamanhoCard.localScale = new Vector2(.7f, .68f);
                distancia2 = 0;


            }
            if (distancia3 < 0.1f && (!tecnologia3.comcards3 || comCards3))
            {
                estaConectado = true;
                transform.position = conector3.position;
                corpo.linearVelocity = vetorDirecao * 0;
                TamanhoCard.localScale = new Vector2(.7f, .68f);
                distancia3 = 0;


            }

            if (distancia4 < 0.1f && (!tecnologia3.comcards4 || comCards4))
            {
                estaConectado = true;
                transform.position = conector4.position;
                corpo.linearVelocity = vetorDirecao * 0;
                TamanhoCard.localScale = new Vector2(.7f, .68f);
                distancia4 = 0;


            }
            if (distancia5 < 0.1f && (!tecnologia3.comcards5 || comCards5))
            {
                estaConectado = true;
                transform.position = conector5.position;
                corpo.linearVelocity = vetorDirecao * 0;
                TamanhoCard.localScale = new Vector2(.7f, .68f);
                distancia5 = 0;


            }
            // Runs only while still loose: a slot beyond the radius drops this card's claim, so
            // tecnologia3's flag gates it again, and the card returns to full size.
            if (distancia1 > distanciaMinimaConector && !estaConectado)

            {
                TamanhoCard.localScale = new Vector2(1, 1);
                comCards1 = false;
            }

            if (distancia2 > distanciaMinimaConector && !estaConectado)

            {
                TamanhoCard.localScale = new Vector2(1, 1);
                comCards2 = false;
            }
            if (distancia3 > distanciaMinimaConector && !estaConectado)

            {
                TamanhoCard.localScale = new Vector2(1, 1);
                comCards3 = false;
            }
            if (distancia4 > distanciaMinimaConector && !estaConectado)

            {
                TamanhoCard.localScale = new Vector2(1, 1);
                comCards4 = false;
            }
            if (distancia5 > distanciaMinimaConector && !estaConectado)

            {
                TamanhoCard.localScale = new Vector2(1, 1);
                comCards5 = false;
            }
        }
        // When seated at home, slot distances are recomputed from the current position and every
        // claim is cleared, so NumeroDoCard sets a flag only if a distance still comes out exactly
        // 0. While the card sits on a slot, distancia keeps its last measured value, so this block
        // stays off unless VoltarMovimento3 zeroes it.
        if (!estaArrastando && estaConectado && distancia < 0.1f)
        {



            distancia1 = Vector2.Distance(transform.position, conector1.position);
            distancia2 = Vector2.Distance(transform.position, conector2.position);
            distancia3 = Vector2.Distance(transform.position, conector3.position);
            distancia4 = Vector2.Distance(transform.position, conector4.position);
            distancia5 = Vector2.Distance(transform.position, conector5.position);
            comCards1 = false;
            comCards2 = false;
            comCards3 = false;
            comCards4 = false;
            comCards5 = false;



        }



    }
    public void NumeroDoCard()
    {
        // Reads index 2; the sibling movimenta4 reads index 3.
        Card3 = BancoListaCards.Card_davez[2];

        // Exact equality works because the snap writes a literal 0. The checks run in order, so if
        // several distances are 0, the highest-numbered slot wins. If none is 0, the flags keep
        // their previous values.
        if (distancia1 ==0)
        {
            comCards1 = true;
            comCards2 = false;
            comCards3 = false;
            comCards4 = false;
            comCards5 = false;

        }
        if (distancia2 == 0)

        {
            comCards1 = false;
            comCards2 = true;
            comCards3 = false;
            comCards4 = false;
            comCards5 = false;
        }

        if (distancia3 == 0)


        {
            comCards1 = false;
            comCards2 = false;
            comCards3 = true;
            comCards4 = false;
            comCards5 = false;
        }

        if (distancia4 == 0)
        {
            comCards1 = false;
            comCards2 = false;
            comCards3 = false;
            comCards4 = true;
            comCards5 = false;
        }
        if (distancia5 == 0)

        {
            comCards1 = false;
            comCards2 = false;
            comCards3 = false;
            comCards4 = false;
            comCards5 = true;
        }

        // Mirrors the five flags into the inspector list.
        ComCarta[0] = comCards1;
        ComCarta[1] = comCards2;
        ComCarta[2] = comCards3;
        ComCarta[3] = comCards4;
        ComCarta[4] = comCards5;
    }


    // outra forma de detectar toque ou click

    private void OnMouseDown()
    {

        posInicial = transform.position - Camera.main.ScreenToWorldPoint(Input.mousePosition);
        estaArrastando = true;
        // Unseating on press lets Movimentar re-evaluate every connector after release.
        estaConectado = false;
    }
    private void OnMouseDrag()
    {
        posDestino = posInicial + Camera.main.ScreenToWorldPoint(Input.mousePosition);
        vetorDirecao = (posDestino - transform.position);
        // Velocity is proportional to the remaining gap: 2 units behind with velocidadeDeMovimento
        // 1 gives 2 units/s, slowing as the card catches up.
        corpo.linearVelocity = vetorDirecao * velocidadeDeMovimento;

    }
    private void OnMouseUp()
    {
        estaArrastando = false;
        // Stops the card where it is released, so only the connector pull moves it afterward.
        corpo.linearVelocity = vetorDirecao * 0;
    }
    public void VoltarMovimento3()
    {

        // If the card is connected and not dragged, this turns on the second block of Movimentar
        // at the next physics step.
        distancia = 0;
    }



    public void ResetarMovimento3()
    {
        // Touches only TamanhoCard; estaConectado, the distances and the flags are left unchanged.
        TamanhoCard.localPosition = new Vector2(0,0);
        TamanhoCard.localScale = new Vector2(1, 1);


    }
}
