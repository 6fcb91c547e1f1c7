/*
 * Deals five distinct random card indices into Card_davez and shows the matching sprites on two
 * sets of five scene images. A deal starts when AtivaTrocaCards sets TrocaAtiva. The Update timer
 * then redeals on every frame between 2 and 2.5 seconds and stops after that. Bt_Ampliar picks one
 * dealt index into NumeroAmpliado, and every frame that sprite is pushed into Card_Ampliado, where
 * Card_Ampliado.MudaImage_Patente and the movimenta scripts read the current state.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Lista_Cards_Tecnologia : MonoBehaviour
{

   
    public bool TrocaAtiva;
    public float TempoMudarCards = 0;
    /// <summary>
    /// Holds the five dealt indices into ImagensCardTecnologia, so it must have at least five
    /// entries. The movimenta scripts read their own entry from it on each physics step.
    /// </summary>
    public List<int> Card_davez;
    public int NumeroAmpliado;
    public Image Card_Ampliado;
    [Header("As 5 imagens dos Cards da Cena")]
    public List<Image> Imagem_Card_Fundo_Cena;
    public List<Image> Imagem_Card_Movimento; 
    [Header("Controla o limite Randomico das Listas a baixo")]
    public int LimiteDaLista;
    [Header("As listas a baixo tem que ter a mesma quantidade deste: (Limite Da Lista)")]
    [Space(20)]
    [Header("Listas Imagens Cards Tecnologia")]
    public List<Sprite> ImagensCardTecnologia;  
    [Header("Listas Anos das Cards Tecnologia")]
    public List<int> AnoDaCarta;

    void Start()
    {
                
    }

    void Update()
    {
        VerificarCardsAtivo();
        MostraImageAmpliado();
    }

    /// <summary>
    /// Maps a button number from 1 to 5 onto Card_davez[0] to [4]. Any other number leaves
    /// NumeroAmpliado unchanged. The loop body never uses d, so it repeats the same assignment, and
    /// an empty Card_davez sets nothing.
    /// </summary>
    public void Bt_Ampliar(int numeroAmpliado)
    {
        for (int d = 0; d < Card_davez.Count; d++)
        {
            if (numeroAmpliado == 1)
            {
                NumeroAmpliado = Card_davez[0];
            }

            if(numeroAmpliado == 2)
            {
                NumeroAmpliado = Card_davez[1];
            }
            if (numeroAmpliado == 3)
            {
                NumeroAmpliado = Card_davez[2];
            }
            if (numeroAmpliado == 4)
            {
                NumeroAmpliado = Card_davez[3];
            }

            if (numeroAmpliado == 5)
            {
                NumeroAmpliado = Card_davez[4];
            }
        }
        
    }

    public void AtivaTrocaCards()
    {
        TrocaAtiva = true;
    }

    /// <summary>
    /// Runs each frame while TrocaAtiva is true. For example, at 60 frames per second the timer
    /// passes 2 seconds and then deals once per frame for about 0.5 seconds, roughly 30 redeals.
    /// Passing 2.5 seconds zeroes the timer and clears the flag, so the last redeal stays on
    /// screen.
    /// </summary>
    public void VerificarCardsAtivo()
    {
        if(TrocaAtiva == true)
        {
            TempoMudarCards += Time.deltaTime;

            if (TempoMudarCards > 2)
            {
                ExibeImagensCards();

                if (TempoMudarCards > 2.5f)
                {
                    TempoMudarCards = 0;
                    TrocaAtiva = false;
                }
            }
        }
    }    
    public void ExibeImagensCards()
    {

        Card_davez[0] = Random.Range(0, LimiteDaLista);
        Card_davez[1] = Random.Range(0, LimiteDaLista);
        Card_davez[2] = Random.Range(0, LimiteDaLista);
        Card_davez[3] = Random.Range(0, LimiteDaLista);
        Card_davez[4] = Random.Range(0, LimiteDaLista);

       

        // Each loop rerolls one slot until it differs from all four others. Because it also
        // compares against slots that were already fixed, earlier slots stay unique, and slot 4
        // ends distinct without a loop of its own. Example: starting from 3,3,7,1,7, slot 0
        // rerolls until it avoids 3, 7 and 1; slot 2 then rerolls until it avoids the 7 in slot 4.
        while (Card_davez[0] == Card_davez[1] || Card_davez[0] == Card_davez[2] || Card_davez[0] == Card_davez[3] || Card_davez[0] == Card_davez[4])
        {
            Card_davez[0] = Random.Range(0, LimiteDaLista);
        }

        while (Card_davez[1] == Card_davez[0] || Card_davez[1] == Card_davez[2] || Card_davez[1] == Card_davez[3]  || Card_davez[1] == Card_davez[4])
        {
            Card_davez[1] = Random.Range(0, LimiteDaLista);
        }
        while (Card_davez[2] == Card_davez[0] || Card_davez[2] == Card_davez[1] || Card_davez[2] == Card_davez[3] || Card_davez[2] == Card_davez[4])
        {
            Card_davez[2] = Random.Range(0, LimiteDaLista);
        }

        while (Card_davez[3] == Card_davez[0] || Card_davez[3] == Card_davez[1] || Card_davez[3] == Card_davez[2] || Card_davez[3] == Card_davez[4])
        {
            Card_davez[3] = Random.Range(0, LimiteDaLista);
        }
        
        // Both image lists must have five entries, and ImagensCardTecnologia must hold at least
        // LimiteDaLista sprites so that every drawn index is valid.
        Imagem_Card_Fundo_Cena[0].sprite = ImagensCardTecnologia[Card_davez[0]];
        Imagem_Card_Fundo_Cena[1].sprite = ImagensCardTecnologia[Card_davez[1]];
        Imagem_Card_Fundo_Cena[2].sprite = ImagensCardTecnologia[Card_davez[2]];
        Imagem_Card_Fundo_Cena[3].sprite = ImagensCardTecnologia[Card_davez[3]];
        Imagem_Card_Fundo_Cena[4].sprite = ImagensCardTecnologia[Card_davez[4]];

        Imagem_Card_Movimento[0].sprite = ImagensCardTecnologia[Card_davez[0]];
        Imagem_Card_Movimento[1].sprite = ImagensCardTecnologia[Card_davez[1]];
        Imagem_Card_Movimento[2].sprite = ImagensCardTecnologia[Card_davez[2]];
        Imagem_Card_Movimento[3].sprite = ImagensCardTecnologia[Card_davez[3]];
        Imagem_Card_Movimento[4].sprite = ImagensCardTecnologia[Card_davez[4]];
     
    }

    /// <summary>
    /// Runs every frame, so a new NumeroAmpliado or a redeal shows up here at once. NumeroAmpliado
    /// must be a valid index into ImagensCardTecnologia.
    /// </summary>
    public void MostraImageAmpliado()
    {
        Card_Ampliado.sprite = ImagensCardTecnologia[NumeroAmpliado];
    }
}
