/*
 * Handles the car selection screen. A button passes its car index to bt_Escolha, which enlarges
 * that car, shrinks the rest and unblocks the start. Meanwhile Update keeps writing the chosen
 * track length, stored by TamanhoPista, into one of three labels picked by the car index.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class EscolhaCarro : MonoBehaviour
{
    public GameObject BloqueioIniciar;

    [Space(20)]
    public List<Button> Bt_Carro;

    public List<Transform> Carro;
    public int RecebeNumCarro;

    public int MostraTamanhoPista;
    public List<Text> TamanhoCorrida;
    // Start is called before the first frame update
    void Start()
    {


    }

    // Update is called once per frame
    void Update()
    {
        TamanhoPistacorrida();
      
    }

    public void bt_Escolha(int numeroCarro)
    {
        // Carro must hold at least as many entries as Bt_Carro, since both are indexed by the same
        // counter.
        for (int i = 0; i < Bt_Carro.Count; i++)
        {
            if (numeroCarro == i)
            {
                // The negative x scale mirrors the sprite; the chosen car is drawn at 1.5 times
                // the size of the others.
                Carro[i].localScale = new Vector2(-1.5f, 1.5f);


                // Unblocking happens only when the index matches a button, so an out-of-range
                // index leaves the start blocked.
                BloqueioIniciar.SetActive(false);
                RecebeNumCarro = i;

            }
            else
            {

                Carro[i].localScale = new Vector2(-1, 1);

            }





        }

    }

    public void TamanhoPista(int numero)
    {
        MostraTamanhoPista = numero;
    }

    public void TamanhoPistacorrida()
    {
        // Indices 0 to 4 write to label 0, 5 to 8 to label 1, and 9 to 12 to label 2; any other
        // index writes nothing. For example, car 6 with length 300 sets label 1 to "300 Metros".
        switch (RecebeNumCarro)
        {
            case 0:

                TamanhoCorrida[0].text = MostraTamanhoPista.ToString() + " Metros";

            break;

            case 1:
                TamanhoCorrida[0].text = MostraTamanhoPista.ToString() + " Metros";
                break;

            case 2:
                TamanhoCorrida[0].text = MostraTamanhoPista.ToString() + " Metros";

                break;

            case 3:
                TamanhoCorrida[0].text = MostraTamanhoPista.ToString() + " Metros";

                break;

            case 4:
                TamanhoCorrida[0].text = MostraTamanhoPista.ToString() + " Metros";

                break;


            case 5:
                TamanhoCorrida[1].text = MostraTamanhoPista.ToString() + " Metros";

                break;


            case 6:
                TamanhoCorrida[1].text = MostraTamanhoPista.ToString() + " Metros";

                break;


            case 7:
                TamanhoCorrida[1].text = MostraTamanhoPista.ToString() + " Metros";

                break;

            case 8:
                TamanhoCorrida[1].text = MostraTamanhoPista.ToString() + " Metros";

                break;


            case 9:
                TamanhoCorrida[2].text = MostraTamanhoPista.ToString() + " Metros";

                break;

            case 10:
                TamanhoCorrida[2].text = MostraTamanhoPista.ToString() + " Metros";

                break;


            case 11:
                TamanhoCorrida[2].text = MostraTamanhoPista.ToString() + " Metros";

                break;


            case 12:
                TamanhoCorrida[2].text = MostraTamanhoPista.ToString() + " Metros";

                break;

        }

    }
}
