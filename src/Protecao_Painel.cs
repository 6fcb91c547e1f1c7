using UnityEngine;
using UnityEngine.UI;

public class Protecao_Painel : MonoBehaviour
{
    public GameObject ImageProtecao;

    void Start()
    {
     
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Hides ImageProtecao, which must be assigned in the Inspector.
    /// </summary>
    public void Protecao()
    {
        ImageProtecao.SetActive(false);
    }
}
