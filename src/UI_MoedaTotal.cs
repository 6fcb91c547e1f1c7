/*
 * Each frame writes the Banco coin balance into this object's Text, padded to four digits, so 42
 * shows as 0042.
 */
using UnityEngine;
using UnityEngine.UI;

public class UI_MoedaTotal : MonoBehaviour
{
    private void Start()
    {
        this.MeuBanco = GameObject.FindGameObjectWithTag("GameController").GetComponent<Banco>();
        this.MeuTexto = GetComponent<Text>();
    }

    private void Update()
    {
        this.MeuTexto.text = this.MeuBanco.InformaValorNoBanco().ToString("0000");
    }

    private Banco MeuBanco;

    private Text MeuTexto;
}
