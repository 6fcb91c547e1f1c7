using UnityEngine;

public class RecebeSpriteCorCarro : MonoBehaviour
{
    [Header("Pega os Carros da pintura e Recebe o Sprite correspontente ao carro")]
    public SpriteRenderer CarroPintura;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Copied every frame, so this renderer follows colour changes on CarroPintura without
        // needing any event.
        PegaCorSprite();
    }

    public void PegaCorSprite(){
        GetComponent<SpriteRenderer>().sprite = CarroPintura.sprite;
    }
}
