/*
 * Moves a card with the mouse by setting its Rigidbody2D velocity from the pointer offset. Once
 * released, each physics step pulls it toward the home connector or one of five slot connectors
 * within range, then snaps and stops it near enough. A slot snap shrinks the card and stores an
 * exact zero distance. NumeroDoCard converts that zero into one comCards flag and the ComCarta
 * list. The matching flags on tecnologia3 keep a slot from pulling this card while another card
 * occupies it.
 */
using System.Collections.Generic;
using UnityEngine;

public class movimenta2 : MonoBehaviour
{
    public Tecnologia_Era3 tecnologia3;
    public Lista_Cards_Tecnologia BancoListaCards;
    /// <summary>
    /// Updated on each physics step from BancoListaCards.Card_davez[1], so every redeal is
    /// reflected here.
    /// </summary>
    public int Card2;
    

    [Header("Movimentação")]
    public Rigidbody2D corpo;
    public RectTransform TamanhoCard; 
    public Vector3 posInicial, posDestino, vetorDirecao;
    public bool estaArrastando;
    [Space(10)] [Range(0.1f, 10)] public float velocidadeDeMovimento = 1.0f;
    [Range(0.1f, 2)] public float distanciaMinimaConector = 0.5f;
    [Space(10)]
    public float distancia;    
    [Space(10)]
    public float distancia1;
    public float distancia2;
    public float distancia3;
    public float distancia4;
    public float distancia5;
    public bool estaConectado;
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
    public Transform conector1, conector2, conector3, conector4, conector5;
    [Header("Puxa o objeto para o centro quando chegar no destino")]
    public float MoverAproximacao;
    void Start()
    {
        
    }

    void Update()
    {
        

    }

    /// <summary>
    /// Movimentar has to come first so that NumeroDoCard reads a snap's zero within the same step.
    /// </summary>
    private void FixedUpdate()
    {
        Movimentar();
        NumeroDoCard();
    }

    public void Movimentar()
    {       

        // Pulls and snaps apply only when the mouse is up and the card is unconnected. OnMouseDown
        // resets estaConectado, so each new drag can end in a new snap.
        if (!estaArrastando && !estaConectado)
        {
            distancia = Vector2.Distance(transform.position, conectorOriginal.position);

            distancia1 = Vector2.Distance(transform.position, conector1.position);
            distancia2 = Vector2.Distance(transform.position, conector2.position);
            distancia3 = Vector2.Distance(transform.position, conector3.position);
            distancia4 = Vector2.Distance(transform.position, conector4.position);
            distancia5 = Vector2.Distance(transform.position, conector5.position);

            if (distancia < distanciaMinimaConector)
            {
               
                // MoveTowards yields a Vector2, so z becomes 0 when it is stored in position. The
                // pull checks do not exclude each other, so overlapping ranges can move the card
                // twice in one step.
                transform.position = Vector2.MoveTowards(transform.position, conectorOriginal.position, MoverAproximacao);
            }



            // A slot pulls the card only while the matching comcards flag on tecnologia3 is false,
            // or set by this card itself.
            if (distancia1 < distanciaMinimaConector && (tecnologia3.comcards1 == false || comCards1))
            {
                transform.position = Vector2.MoveTowards(transform.position, conector1.position, MoverAproximacao);                
            }

            if (distancia2 < distanciaMinimaConector && (tecnologia3.comcards2 == false || comCards2))
            {
                transform.position = Vector2.MoveTowards(transform.position, conector2.position, MoverAproximacao);                
            }

            if (distancia3 < distanciaMinimaConector && (tecnologia3.comcards3 == false || comCards3))
            {
                transform.position = Vector2.MoveTowards(transform.position, conector3.position, MoverAproximacao);                
            }

            if (distancia4 < distanciaMinimaConector && (tecnologia3.comcards4 == false || comCards4))
            {
                transform.position = Vector2.MoveTowards(transform.position, conector4.position, MoverAproximacao);                
            }

            if (distancia5 < distanciaMinimaConector && (tecnologia3.comcards5 == false || comCards5))
            {
                transform.position = Vector2.MoveTowards(transform.position, conector5.position, MoverAproximacao);                
            }




            // The 0.1 snap radius sits inside the pull radius, so the card drifts in before it
            // locks. A later matching slot check can still replace this position.
            if (distancia < 0.1f)
            {
                estaConectado = true;
                transform.position = conectorOriginal.position;
                TamanhoCard.localScale = new Vector2(1f, 1f);
                corpo.linearVelocity = vetorDirecao * 0;
                distancia = 0;
            }

            // A slot snap shrinks the card to 0.7 by 0.68 and stores an exact 0. NumeroDoCard
            // reads that 0 as the card sitting in this slot. A slot another card holds does not
            // take it.
            if (distancia1 < 0.1f && (tecnologia3.comcards1 == false || comCards1))
            {
                estaConectado = true;
                transform.position = conector1.position;
                corpo.linearVelocity = vetorDirecao * 0;

                TamanhoCard.localScale = new Vector2(0.700f, 0.680f);
                distancia1 = 0;
            }

            if (distancia2 < 0.1f && (tecnologia3.comcards2 == false || comCards2))
            {
                estaConectado = true;
                transform.position = conector2.position;
                corpo.linearVelocity = vetorDirecao * 0;

                TamanhoCard.localScale = new Vector2(0.700f, 0.680f);
                distancia2 = 0;
            }

            if (distancia3 < 0.1f && (tecnologia3.comcards3 == false || comCards3))
            {
                estaConectado = true;
                transform.position = conector3.position;
                corpo.linearVelocity = vetorDirecao * 0;

                TamanhoCard.localScale = new Vector2(0.700f, 0.680f);
                distancia3 = 0;
            }

            if (distancia4 < 0.1f && (tecnologia3.comcards4 == false || comCards4))
            {
                estaConectado = true;
                transform.position = conector4.position;
                corpo.linearVelocity = vetorDirecao * 0;

                TamanhoCard.localScale = new Vector2(0.700f, 0.680f);
                distancia4 = 0;
            }


            if (distancia5 < 0.1f && (tecnologia3.comcards5 == false || comCards5))
            {
                estaConectado = true;
                transform.position = conector5.position;
                corpo.linearVelocity = vetorDirecao * 0;

                TamanhoCard.localScale = new Vector2(0.700f, 0.680f);
                distancia5 = 0;
            }


            // For an unconnected card, every slot beyond the pull radius resets the scale to 1 and
            // clears this card's flag for that slot.
            if (distancia1 > distanciaMinimaConector && !estaConectado)
            {
                TamanhoCard.localScale = new Vector2(1f, 1f);
                comCards1 = false;
            }

            if (distancia2 > distanciaMinimaConector && !estaConectado)
            {
                TamanhoCard.localScale = new Vector2(1f, 1f);
                comCards2 = false;
            }


            if (distancia3 > distanciaMinimaConector && !estaConectado)
            {
                TamanhoCard.localScale = new Vector2(1f, 1f);
                comCards3 = false;
            }

            if (distancia4 > distanciaMinimaConector && !estaConectado)
            {
                TamanhoCard.localScale = new Vector2(1f, 1f);
                comCards4 = false;
            }


            if (distancia5 > distanciaMinimaConector && !estaConectado)
            {
                TamanhoCard.localScale = new Vector2(1f, 1f);
                comCards5 = false;
            }
        }


        // Runs when the card rests at home or after VoltarMovimento2. It recomputes the slot
        // distances so that old zeros disappear, then clears every flag so the slot is released.
        if (!estaArrastando && estaConectado == true && distancia < 0.1f)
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

    /// <summary>
    /// Picks a single flag from whichever slot distance is exactly 0. The last matching check wins,
    /// and with no zero the flags stay as they were.
    /// </summary>
    public void NumeroDoCard()
    {
        Card2 = BancoListaCards.Card_davez[1];

        // Comparing a float to 0 is reliable here because the zero comes from a literal assignment
        // in Movimentar.
        if (distancia1 == 0)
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

        ComCarta[0] = comCards1;
        ComCarta[1] = comCards2;
        ComCarta[2] = comCards3;
        ComCarta[3] = comCards4;
        ComCarta[4] = comCards5;
    }





    /// <summary>
    /// Unity calls this when a click lands on this object's collider. The saved offset between the
    /// card and the pointer's world point keeps the card from snapping its center to the cursor.
    /// </summary>
    private void OnMouseDown()
    {
        posInicial = transform.position - Camera.main.ScreenToWorldPoint(Input.mousePosition);
        estaArrastando = true;
        estaConectado = false;
    }

    /// <summary>
    /// Velocity is proportional to the remaining gap. For example, 2 units away at speed 1 gives 2
    /// units per second, so the card trails the pointer smoothly.
    /// </summary>
    private void OnMouseDrag()
    {
        posDestino = posInicial + Camera.main.ScreenToWorldPoint(Input.mousePosition);
        vetorDirecao = posDestino - transform.position;
        corpo.linearVelocity = vetorDirecao * velocidadeDeMovimento;
    }

    /// <summary>
    /// Multiplying by 0 gives a zero velocity, so the card halts at the release point before the
    /// next FixedUpdate pulls or snaps it.
    /// </summary>
    private void OnMouseUp()
    {
        estaArrastando = false;
        corpo.linearVelocity = vetorDirecao * 0;
    }

    /// <summary>
    /// A zero distancia triggers the home block in Movimentar on the next physics step, provided
    /// the card is connected and not being dragged.
    /// </summary>
    public void VoltarMovimento2()
    {
        distancia = 0;        
    }

    /// <summary>
    /// Returns the card to its parent's origin at full scale, without touching estaConectado, the
    /// distances or the flags.
    /// </summary>
    public void ResetarMovimento2()
    {
        TamanhoCard.localPosition =  new Vector2(0, 0);
        TamanhoCard.localScale = new Vector2(1f, 1f);
    }


}
