using UnityEngine;
using UnityEngine.UI;

public class AmpliarDocumento : MonoBehaviour

{
   public Image imagem;
   public Cards_Eras Cards;

    // Start is called before the first frame update
    void Start()
    {
        
    }
    /// <summary>
    /// Copies whatever sprite Cards.imagem shows now, so call this after a card has been chosen.
    /// </summary>
    public void MudaImage_Patente(){
        GetComponent<Image>().sprite = Cards.imagem.sprite;
    }

   
}
