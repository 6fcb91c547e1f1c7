/*
 * Drives a draggable card: mouse input moves it through its Rigidbody2D, and after release it is
 * drawn to and seated on a slot or home connector within range. FixedUpdate calls Movimentar
 * first, which measures distances, pulls the card in steps and snaps it under 0.1. NumeroDoCard
 * then converts a zeroed slot distance into exactly one true comCards flag and mirrors the flags
 * into ComCarta. Slots already flagged in tecnologia3.comcards1..5 are honoured only for reading;
 * nothing here writes them.
 */
using System.Collections.Generic;
using UnityEngine;

public class movimenta4 : MonoBehaviour
{
    public Tecnologia_Era3 tecnologia3;
    public Lista_Cards_Tecnologia BancoListaCards;
    /// <summary>
    /// Refreshed every physics step from BancoListaCards.Card_davez[3]; nothing else in this class
    /// reads it.
    /// </summary>
    public int Card4;

    [Header("Movimentação")]
    public Rigidbody2D corpo;
    public RectTransform TamanhoCard;
    /// <summary>
    /// Offset between the card and the mouse world point captured on press, keeping the card's grab
    /// point under the cursor while dragging.
    /// </summary>
    public Vector3 posInicial;
    public Vector3 posDestino;
    /// <summary>
    /// Drag gap from the last OnMouseDrag; scaled by 0 to stop the body on release and on snap.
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
    /// Per-slot claims of this card, allowing it back into a slot that tecnologia3 reports as
    /// occupied.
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
        // NumeroDoCard depends on the distances Movimentar zeroes in this same step, so the call
        // order must stay.
        Movimentar();
        NumeroDoCard();
    }

    public void Movimentar()
    {

        // Not entered during a drag, so the previous slot's zero distance and claim survive until
        // the mouse is released.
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

                // All checks use distances taken before moving, so more than one connector in
                // range can each nudge the card in a single step.
                transform.position = Vector2.MoveTowards(transform.position, conectorOriginal.position, MoverAproximacao);
            }
            
            
            
            // A slot flagged in tecnologia3 by another card is skipped here and in the exact snap,
            // so a card is never drawn into an occupied slot.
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





            // Uses the pre-move distance: at MoverAproximacao 0.05 from 0.3 away the readings fall
            // by about 0.05 per step, and the card seats on the first reading below 0.1.
            if (distancia < 0.1f)
            {
                estaConectado = true;
                transform.position = (conectorOriginal.position);
                // Full size at home; slot seats scale the card to 0.7 × 0.68.
                TamanhoCard.localScale = new Vector2(1, 1);
                corpo.linearVelocity = vetorDirecao * 0;
                // Setting this to 0 makes the block after this one run within the same step.
                distancia = 0;


            }
            if (distancia1 < 0.1f && (!tecnologia3.comcards1 || comCards1))
            {
                estaConectado = true;
                transform.position = conector1.position;
                corpo.linearVelocity = vetorDirecao * 0;
                TamanhoCard.localScale = new Vector2(.7f, .68f);
                // NumeroDoCard reads this zero as the card occupying slot 1.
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
            // Applies only while unseated: any slot beyond the radius loses this card's claim and
            // the card goes back to full scale.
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
        // Seated at home, the card recomputes its slot distances and drops all claims, so a slot
        // flag returns only if a distance is still exactly 0. Seated on a slot, distancia holds
        // its last reading and this block is skipped until VoltarMovimento4 zeroes it.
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
        // Index 3 here; movimenta3 reads index 2.
        Card4 = BancoListaCards.Card_davez[3];

        // A literal 0 from the snap makes the equality test reliable. Later checks overwrite
        // earlier ones, so with several zeros the highest slot is kept. With no zero, the previous
        // flags stay.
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

        // Copies the flags into the list in slot order.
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
        // Clearing the seat on press makes Movimentar reconsider every connector once the mouse is
        // released.
        estaConectado = false;
    }
    private void OnMouseDrag()
    {
        posDestino = posInicial + Camera.main.ScreenToWorldPoint(Input.mousePosition);
        vetorDirecao = (posDestino - transform.position);
        // Speed scales with the gap: with velocidadeDeMovimento 1, a 2-unit gap gives 2 units/s
        // and shrinks as the card closes in.
        corpo.linearVelocity = vetorDirecao * velocidadeDeMovimento;

    }
    private void OnMouseUp()
    {
        estaArrastando = false;
        // Leaves the card at rest at the release point, so only connector pulls move it afterward.
        corpo.linearVelocity = vetorDirecao * 0;
    }
    public void VoltarMovimento4()
    {

        // For a seated, undragged card, this enables the second block of Movimentar on the next
        // physics step.
        distancia = 0;
    }



    public void ResetarMovimento4()
    {
        // Changes only TamanhoCard; the connection state, distances and claims stay as they were.
        TamanhoCard.localPosition = new Vector2(0,0);
        TamanhoCard.localScale = new Vector2(1, 1);


    }
}
