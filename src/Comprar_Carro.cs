/*
 * Sells the workshop cars for coins held by Banco and shows each purchase in the UI. ComprarCarro
 * takes a button number from 1 to 12. It checks the coin balance, withdraws the price, writes a
 * marker into the matching protecao key in PlayerPrefs and opens the purchase feedback screen.
 * Every frame, CarroComprado reads those keys back and hides the lock shadow, name background and
 * buy button of each owned car. VerificarTelaAtiva keeps ProtegeBt shown exactly while the
 * feedback screen is. ResetarCompraCarro writes 0 to all twelve markers.
 */
using System.Collections.Generic;
using UnityEngine;

public class Comprar_Carro : MonoBehaviour
{
    /// <summary>
    /// Coin store shared with the rest of the game; it is set once in Start and used only by
    /// ComprarCarro.
    /// </summary>
    private Banco MeuBanco;
    [Header("Pega as Sombras que bloqueiam os carros na Fileira Carro da Oficina")]
    public List<GameObject> DesetivarBloqueioCarro;
    [Header("Pega as ImagemFundo-NomeCarro na Fileira-Caixa_Nome_CArro da Oficina")]
    public List<GameObject> DesetivaImageFundo;
    [Header("Pega os botoes comprar dos carros na Fileira Bt_Centro da Oficina")]
    public List<GameObject> DesetivarBt_Comprar;

    [Header("Controle Tela Feedback Comprar")]
    public GameObject TelaCompraCarroOficina;
    /// <summary>
    /// Shown and hidden by VerificarTelaAtiva every frame to follow TelaCompraCarroOficina.
    /// </summary>
    public GameObject ProtegeBt;

    // Start is called before the first frame update
    void Start()
    {
        // If no object carries the GameController tag, or it has no Banco, this line or the first
        // ComprarCarro call throws, since MeuBanco is used with no null check.
        MeuBanco = GameObject.FindGameObjectWithTag("GameController").GetComponent<Banco>();
    }

    // Update is called once per frame
    void Update()
    {
        // Both run every frame, so a purchase made by ComprarCarro shows on the next frame without
        // any explicit refresh call.
        CarroComprado();
        VerificarTelaAtiva();
    }

    /// <summary>
    /// Each car ID n checks key protecao plus n against its own marker: 10 + n for IDs 0 to 9, then
    /// 100 for ID 10 and 110 for ID 11. Only an exact match hides the objects. A 0 from
    /// ResetarCompraCarro, or a key never written (GetInt returns 0), leaves the car locked.
    /// </summary>
    public void CarroComprado()
    {
        //ID_Carro = 0 NOVO20
        if(PlayerPrefs.GetInt("protecao0") == 10)
        {
            DesetivarBloqueioCarro[0].SetActive(false);
            DesetivaImageFundo[0].SetActive(false);
            DesetivarBt_Comprar[0].SetActive(false);
        }
        //ID_Carro = 1 CLASSIC
        if (PlayerPrefs.GetInt("protecao1") == 11)
        {
            DesetivarBloqueioCarro[1].SetActive(false);
            DesetivaImageFundo[1].SetActive(false);
            DesetivarBt_Comprar[1].SetActive(false);
        }
        //ID_Carro = 2  COUPE
        if (PlayerPrefs.GetInt("protecao2") == 12)
        {
            DesetivarBloqueioCarro[2].SetActive(false);
            DesetivaImageFundo[2].SetActive(false);
            DesetivarBt_Comprar[2].SetActive(false);
        }
        //ID_Carro  3 RETRO RODA RAIO

        if (PlayerPrefs.GetInt("protecao3") == 13)
        {
            DesetivarBloqueioCarro[3].SetActive(false);
            DesetivaImageFundo[3].SetActive(false);
            DesetivarBt_Comprar[3].SetActive(false);
        }
        //ID_Carro  4 MUSCLE CAR 
        if (PlayerPrefs.GetInt("protecao4") == 14)
        {
            DesetivarBloqueioCarro[4].SetActive(false);
            DesetivaImageFundo[4].SetActive(false);
            DesetivarBt_Comprar[4].SetActive(false);
        }
        //ID_Carro   5 TRANCO
        if (PlayerPrefs.GetInt("protecao5") == 15)
        {
            DesetivarBloqueioCarro[5].SetActive(false);
            DesetivaImageFundo[5].SetActive(false);
            DesetivarBt_Comprar[5].SetActive(false);
        }
        //ID_Carro   6 NOVO FORD
        if (PlayerPrefs.GetInt("protecao6") == 16)
        {
            DesetivarBloqueioCarro[6].SetActive(false);
            DesetivaImageFundo[6].SetActive(false);
            DesetivarBt_Comprar[6].SetActive(false);
        }
        //ID_Carro   7 SEDAN
        if (PlayerPrefs.GetInt("protecao7") == 17)
        {
            DesetivarBloqueioCarro[7].SetActive(false);
            DesetivaImageFundo[7].SetActive(false);
            DesetivarBt_Comprar[7].SetActive(false);
        }
        //ID_Carro   8 TOCO QUEBRANTA MONTANHA 
        if (PlayerPrefs.GetInt("protecao8") == 18)
        {
            DesetivarBloqueioCarro[8].SetActive(false);
            DesetivaImageFundo[8].SetActive(false);
            DesetivarBt_Comprar[8].SetActive(false);
        }
        //ID_Carro   9 RETRO BRAVO ZAILÃO 
        if (PlayerPrefs.GetInt("protecao9") == 19)
        {
            DesetivarBloqueioCarro[9].SetActive(false);
            DesetivaImageFundo[9].SetActive(false);
            DesetivarBt_Comprar[9].SetActive(false);
        }
        //ID_Carro   10 HATCH 
        if (PlayerPrefs.GetInt("protecao10") == 100)
        {
            // The marker pattern changes here: ID 10 expects 100 rather than 20, matching what
            // ComprarCarro writes for button 11.
            DesetivarBloqueioCarro[10].SetActive(false);
            DesetivaImageFundo[10].SetActive(false);
            DesetivarBt_Comprar[10].SetActive(false);
        }
        //ID_Carro   11 FURGÃO 
        if (PlayerPrefs.GetInt("protecao11") == 110)
        {
            DesetivarBloqueioCarro[11].SetActive(false);
            DesetivaImageFundo[11].SetActive(false);
            DesetivarBt_Comprar[11].SetActive(false);
        }
    }
    /// <summary>
    /// The argument is one more than the car ID: button 1 buys ID 0 and button 12 buys ID 11. The
    /// price is 15 plus 10 per step, so button 7 costs 15 + 6 × 10 = 75 and writes 16 into
    /// protecao6. Values outside 1 to 12 match no branch and do nothing.
    /// </summary>
    public void ComprarCarro(int meucarro)
    {

        if(meucarro == 1)
        {
            // This is the same test as Banco.Pagar: a balance exactly equal to the price is
            // enough, and with too few coins nothing is withdrawn, saved or shown.
            if(MeuBanco.InformaValorNoBanco() >= 15)
            {
                // The withdrawal happens before the marker is written, and both the new balance
                // and the ownership marker are stored in PlayerPrefs.
                MeuBanco.RetirardoBanco(15);
                PlayerPrefs.SetInt("protecao0", 10);
                // Opening the feedback screen also makes VerificarTelaAtiva raise ProtegeBt on the
                // next frame.
                TelaCompraCarroOficina.SetActive(true);
            }
        }
        if (meucarro == 2)
        {
            if (MeuBanco.InformaValorNoBanco() >= 25)
            {
                MeuBanco.RetirardoBanco(25);
                PlayerPrefs.SetInt("protecao1", 11);
                TelaCompraCarroOficina.SetActive(true);
            }
        }
        if (meucarro == 3)
        {
            if (MeuBanco.InformaValorNoBanco() >= 35)
            {
                MeuBanco.RetirardoBanco(35);
                PlayerPrefs.SetInt("protecao2", 12);
                TelaCompraCarroOficina.SetActive(true);
            }
        }
        if (meucarro == 4)
        {
            if (MeuBanco.InformaValorNoBanco() >= 45)
            {
                MeuBanco.RetirardoBanco(45);
                PlayerPrefs.SetInt("protecao3", 13);
                TelaCompraCarroOficina.SetActive(true);
            }
        }
        if (meucarro == 5)
        {
            if (MeuBanco.InformaValorNoBanco() >= 55)
            {
                MeuBanco.RetirardoBanco(55);
                PlayerPrefs.SetInt("protecao4", 14);
                TelaCompraCarroOficina.SetActive(true);
            }
        }
        if (meucarro == 6)
        {
            if (MeuBanco.InformaValorNoBanco() >= 65)
            {
                MeuBanco.RetirardoBanco(65);
                PlayerPrefs.SetInt("protecao5", 15);
                TelaCompraCarroOficina.SetActive(true);
            }
        }
        if (meucarro == 7)
        {
            if (MeuBanco.InformaValorNoBanco() >= 75)
            {
                MeuBanco.RetirardoBanco(75);
                PlayerPrefs.SetInt("protecao6", 16);
                TelaCompraCarroOficina.SetActive(true);
            }
        }
        if (meucarro == 8)
        {
            if (MeuBanco.InformaValorNoBanco() >= 85)
            {
                MeuBanco.RetirardoBanco(85);
                PlayerPrefs.SetInt("protecao7", 17);
                TelaCompraCarroOficina.SetActive(true);
            }
        }
        if (meucarro == 9)
        {
            if (MeuBanco.InformaValorNoBanco() >= 95)
            {
                MeuBanco.RetirardoBanco(95);
                PlayerPrefs.SetInt("protecao8", 18);
                TelaCompraCarroOficina.SetActive(true);
            }
        }
        if (meucarro == 10)
        {
            if (MeuBanco.InformaValorNoBanco() >= 105)
            {
                MeuBanco.RetirardoBanco(105);
                PlayerPrefs.SetInt("protecao9", 19);
                TelaCompraCarroOficina.SetActive(true);
            }
        }
        if (meucarro == 11)
        {
            if (MeuBanco.InformaValorNoBanco() >= 115)
            {
                MeuBanco.RetirardoBanco(115);
                PlayerPrefs.SetInt("protecao10", 100);
                TelaCompraCarroOficina.SetActive(true);
            }
        }
        if (meucarro == 12)
        {
            if (MeuBanco.InformaValorNoBanco() >= 125)
            {
                MeuBanco.RetirardoBanco(125);
                PlayerPrefs.SetInt("protecao11", 110);
                TelaCompraCarroOficina.SetActive(true);
            }
        }



    }
    /// <summary>
    /// The else branch tests the negation of the first condition, so one branch always runs and
    /// ProtegeBt ends up matching TelaCompraCarroOficina.activeSelf.
    /// </summary>
    public void VerificarTelaAtiva()
    {
        if (TelaCompraCarroOficina.activeSelf)
        {
            ProtegeBt.SetActive(true);
        }
        else if(!TelaCompraCarroOficina.activeSelf)
        {
            ProtegeBt.SetActive(false);
        }
    }
    /// <summary>
    /// Writes 0 to every marker, a value no check in CarroComprado accepts. It does not reactivate
    /// objects CarroComprado has already hidden, and it leaves the coin balance untouched.
    /// </summary>
    public void ResetarCompraCarro()
    {
        PlayerPrefs.SetInt("protecao0", 0);
        PlayerPrefs.SetInt("protecao1", 0);
        PlayerPrefs.SetInt("protecao2", 0);
        PlayerPrefs.SetInt("protecao3", 0);
        PlayerPrefs.SetInt("protecao4", 0);
        PlayerPrefs.SetInt("protecao5", 0);
        PlayerPrefs.SetInt("protecao6", 0);
        PlayerPrefs.SetInt("protecao7", 0);
        PlayerPrefs.SetInt("protecao8", 0);
        PlayerPrefs.SetInt("protecao9", 0);
        PlayerPrefs.SetInt("protecao10", 0);
        PlayerPrefs.SetInt("protecao11", 0);
    }


}
