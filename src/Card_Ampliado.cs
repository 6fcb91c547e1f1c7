/*
 * Copies the sprite of the Card_Ampliado image on Lista_Cards_Tecnologia onto this object's Image
 * whenever MudaImage_Patente runs.
 */
using UnityEngine;
using UnityEngine.UI;

public class Card_Ampliado : MonoBehaviour
{
    [Header("pega a imagem a ser ampliada")]
    
    public Image imagem;
    public Lista_Cards_Tecnologia Cards;
    void Start()
    {
        
    }

    public void MudaImage_Patente()
    {
        GetComponent<Image>().sprite = Cards.Card_Ampliado.sprite;
    }
}
