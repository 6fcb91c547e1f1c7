/*
 * Copies the sprite shown in GP's imagem onto this object's own Image; both public methods perform
 * the same copy.
 */
using UnityEngine;
using UnityEngine.UI;

public class MudaImagePatente : MonoBehaviour
{
    public Image imagem;
    public GerenciaPergunta GP;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    public void MudaImage_Patente()
    {
        GetComponent<Image>().sprite = GP.imagem.sprite;
    }
    public void ExibeImageDica()
    {
        GetComponent<Image>().sprite = GP.imagem.sprite;
    }
}
