using UnityEngine;

public class MudarCorCarro : MonoBehaviour
{
    [Header("Pega os Sprites das Cores dos Carros")]
    public Sprite[] SpriteCoresCarro;
    public int CorSelecionadaCarro;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Reads PlayerPrefs every frame, so the saved colour applies from the first frame. An
        // unset key returns 0, the first sprite.
        GetComponent<SpriteRenderer>().sprite = SpriteCoresCarro[PlayerPrefs.GetInt("CordoCarro")];
    }

    public void MudarCorDoCarro(int CorSprite){
        CorSelecionadaCarro = CorSprite;
        // The saved value must be a valid index into SpriteCoresCarro, or Update throws every
        // frame.
        PlayerPrefs.SetInt("CordoCarro",CorSelecionadaCarro);
    }
}
