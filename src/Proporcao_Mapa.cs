using UnityEngine;

public class Proporcao_Mapa : MonoBehaviour
{
    public RectTransform Canvas;
    public RectTransform Mapa;
    public float posX;
    public float posY;
    public float dvX;
    public float dvY;


    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        Proporcao();
    }

    /// <summary>
    /// Recomputed every frame. Example: canvas width 1920 with dvX 1920 gives x scale 1. A divisor
    /// of 0 gives infinity. The z scale stays 1.
    /// </summary>
    public void Proporcao()
    {
        posX = Canvas.sizeDelta.x;
        posY = Canvas.sizeDelta.y;
        Mapa.transform.localScale = new Vector3(posX / dvX, posY / dvY, 1);

    }

 
   
}
