/*
 * Sells fifteen items for coins from the shared Banco and records each sale in PlayerPrefs. Start
 * looks up the Banco. Update reloads the running count from key "2" every frame. ComprarPatente
 * charges 50, 100 or 150, saves the price under a two-digit key and writes the raised count back
 * to "2". ResetarCompraCards2 zeroes those sixteen keys without touching the balance.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Comprar_Patente : MonoBehaviour
{
    private void Start()
    {
        // The Banco comes from the object tagged GameController. ComprarPatente dereferences it,
        // so it must not be called before Start has run, or when that object has no Banco.
        this.MeuBanco = GameObject.FindGameObjectWithTag("GameController").GetComponent<Banco>();
    }

    private void Update()
    {
        // Reloading every frame keeps Mostravalor equal to the stored count, so the next purchase
        // builds on the saved value. This also applies right after ResetarCompraCards2.
        this.Comprado2();
    }

    public void Comprado2()
    {
        // GetInt returns 0 when key "2" has never been written, so a fresh save counts from zero.
        this.Mostravalor = PlayerPrefs.GetInt("2");
    }

    /// <summary>
    /// minhapatente picks one of fifteen cases, and prices repeat 50, 100, 150: items 1, 4, 7, 10
    /// and 13 cost 50, and items 3, 6, 9, 12 and 15 cost 150. Any other number, or a balance below
    /// the price, returns with nothing changed. No stored key is read first, so repeating a number
    /// charges and counts again.
    /// </summary>
    public void ComprarPatente(int minhapatente)
    {
        // The balance is read once, and each case compares it to its own price before withdrawing.
        int saldo = this.MeuBanco.InformaValorNoBanco();
        switch (minhapatente)
        {
            case 1:
                if (saldo >= 50)
                {
                    this.MeuBanco.RetirardoBanco(50);
                    // The price itself is saved under the item's zero-padded number, so a nonzero
                    // value here means this case has succeeded since the last reset.
                    PlayerPrefs.SetInt("01", 50);
                    // The compound assignment adds Era2_Estrelas + 1 to Mostravalor and saves the
                    // result. With a stored count of 3 and Era2_Estrelas of 2, key "2" becomes 6.
                    PlayerPrefs.SetInt("2", this.Mostravalor += this.Era2_Estrelas + 1);
                    return;
                }
                return;

            case 2:
                if (saldo >= 100)
                {
                    this.MeuBanco.RetirardoBanco(100);
                    PlayerPrefs.SetInt("02", 100);
                    PlayerPrefs.SetInt("2", this.Mostravalor += this.Era2_Estrelas + 1);
                    return;
                }
                return;

            case 3:
                if (saldo >= 150)
                {
                    this.MeuBanco.RetirardoBanco(150);
                    PlayerPrefs.SetInt("03", 150);
                    PlayerPrefs.SetInt("2", this.Mostravalor += this.Era2_Estrelas + 1);
                    return;
                }
                return;

            case 4:
                if (saldo >= 50)
                {
                    this.MeuBanco.RetirardoBanco(50);
                    PlayerPrefs.SetInt("04", 50);
                    PlayerPrefs.SetInt("2", this.Mostravalor += this.Era2_Estrelas + 1);
                    return;
                }
                return;

            case 5:
                if (saldo >= 100)
                {
                    this.MeuBanco.RetirardoBanco(100);
                    PlayerPrefs.SetInt("05", 100);
                    PlayerPrefs.SetInt("2", this.Mostravalor += this.Era2_Estrelas + 1);
                    return;
                }
                return;

            case 6:
                if (saldo >= 150)
                {
                    this.MeuBanco.RetirardoBanco(150);
                    PlayerPrefs.SetInt("06", 150);
                    PlayerPrefs.SetInt("2", this.Mostravalor += this.Era2_Estrelas + 1);
                    return;
                }
                return;

            case 7:
                if (saldo >= 50)
                {
                    this.MeuBanco.RetirardoBanco(50);
                    PlayerPrefs.SetInt("07", 50);
                    PlayerPrefs.SetInt("2", this.Mostravalor += this.Era2_Estrelas + 1);
                    return;
                }
                return;

            case 8:
                if (saldo >= 100)
                {
                    this.MeuBanco.RetirardoBanco(100);
                    PlayerPrefs.SetInt("08", 100);
                    PlayerPrefs.SetInt("2", this.Mostravalor += this.Era2_Estrelas + 1);
                    return;
                }
                return;

            case 9:
                if (saldo >= 150)
                {
                    this.MeuBanco.RetirardoBanco(150);
                    PlayerPrefs.SetInt("09", 150);
                    PlayerPrefs.SetInt("2", this.Mostravalor += this.Era2_Estrelas + 1);
                    return;
                }
                return;

            case 10:
                if (saldo >= 50)
                {
                    this.MeuBanco.RetirardoBanco(50);
                    // From 10 on the key is the bare number, still two characters like "01" to
                    // "09".
                    PlayerPrefs.SetInt("10", 50);
                    PlayerPrefs.SetInt("2", this.Mostravalor += this.Era2_Estrelas + 1);
                    return;
                }
                return;

            case 11:
                if (saldo >= 100)
                {
                    this.MeuBanco.RetirardoBanco(100);
                    PlayerPrefs.SetInt("11", 100);
                    PlayerPrefs.SetInt("2", this.Mostravalor += this.Era2_Estrelas + 1);
                    return;
                }
                return;

            case 12:
                if (saldo >= 150)
                {
                    this.MeuBanco.RetirardoBanco(150);
                    PlayerPrefs.SetInt("12", 150);
                    PlayerPrefs.SetInt("2", this.Mostravalor += this.Era2_Estrelas + 1);
                    return;
                }
                return;

            case 13:
                if (saldo >= 50)
                {
                    this.MeuBanco.RetirardoBanco(50);
                    PlayerPrefs.SetInt("13", 50);
                    PlayerPrefs.SetInt("2", this.Mostravalor += this.Era2_Estrelas + 1);
                    return;
                }
                return;

            case 14:
                if (saldo >= 100)
                {
                    this.MeuBanco.RetirardoBanco(100);
                    PlayerPrefs.SetInt("14", 100);
                    PlayerPrefs.SetInt("2", this.Mostravalor += this.Era2_Estrelas + 1);
                    return;
                }
                return;

            case 15:
                if (saldo >= 150)
                {
                    this.MeuBanco.RetirardoBanco(150);
                    PlayerPrefs.SetInt("15", 150);
                    PlayerPrefs.SetInt("2", this.Mostravalor += this.Era2_Estrelas + 1);
                    return;
                }
                return;

            // Unlisted numbers, including 0 and negatives, land here and do nothing.
            default:
                return;
        }
    }

    /// <summary>
    /// Zeroes every price key and the count but leaves the Banco balance as it is. Mostravalor
    /// picks up the 0 on the next Update.
    /// </summary>
    public void ResetarCompraCards2()
    {
        PlayerPrefs.SetInt("01", 0);
        PlayerPrefs.SetInt("02", 0);
        PlayerPrefs.SetInt("03", 0);
        PlayerPrefs.SetInt("04", 0);
        PlayerPrefs.SetInt("05", 0);
        PlayerPrefs.SetInt("06", 0);
        PlayerPrefs.SetInt("07", 0);
        PlayerPrefs.SetInt("08", 0);
        PlayerPrefs.SetInt("09", 0);
        PlayerPrefs.SetInt("10", 0);
        PlayerPrefs.SetInt("11", 0);
        PlayerPrefs.SetInt("12", 0);
        PlayerPrefs.SetInt("13", 0);
        PlayerPrefs.SetInt("14", 0);
        PlayerPrefs.SetInt("15", 0);
        PlayerPrefs.SetInt("2", 0);
    }

    private Banco MeuBanco;

    /// <summary>
    /// This is set in the Inspector. Each successful purchase adds this value plus one to the
    /// count, so the default of 0 adds exactly 1.
    /// </summary>
    public int Era2_Estrelas;

    [Header("Pega as ImagemFundo-NomeCarro na Fileira-Caixa_Nome_CArro da Oficina")]
    public List<GameObject> AtivaBtAdquirido;

    [Header("Pega os botoes comprar dos Cards e os desativa")]
    public List<GameObject> DesetivaBt_Comprar_Cards;

    [Header("Pega o valor do dinheiro dos cards para zerar quando comprar")]
    public List<Text> ValorDosCards;

    /// <summary>
    /// Mirrors PlayerPrefs key "2". Comprado2 rewrites it each frame and ComprarPatente raises it.
    /// </summary>
    public int Mostravalor;
}
