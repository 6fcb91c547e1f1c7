using UnityEngine;

public class Pos_chegada : MonoBehaviour
{
    public Transform PosChegada;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Places the finish line at x = posicao in its parent's space, with y at 0. For example, 500
    /// gives (500, 0).
    /// </summary>
    public void PosicaoChegada(int posicao)
    {

        PosChegada.localPosition = new Vector2(posicao, 0);
    }
}
