/*
 * Each frame copies the Banco point total into this object's Text using format "0000", so 7
 * appears as 0007 and larger totals keep every digit.
 */
using UnityEngine;
using UnityEngine.UI;

public class UI_Pontos_Total : MonoBehaviour
{
    private void Start()
    {
        this.MeuBancoPontos = GameObject.FindGameObjectWithTag("GameController").GetComponent<Banco>();
        this.MeuTextoPontos = GetComponent<Text>();
    }

    private void Update()
    {
        this.MeuTextoPontos.text = this.MeuBancoPontos.InformaValorNoBancoPonto().ToString("0000");
    }

    private Banco MeuBancoPontos;

    private Text MeuTextoPontos;
}
