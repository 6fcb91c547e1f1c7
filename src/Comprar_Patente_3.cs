/*
 * Runs a second shop of the same shape: fifteen items, each costing 200 coins from the shared
 * Banco, with sales recorded in PlayerPrefs. Update copies the count in key "3" into Mostravalor3
 * every frame. ComprarPatente3 withdraws the price, writes 200 under a three-digit key and stores
 * the raised count in "3". ResetarCompraCards3 zeroes all sixteen keys. The keys "001" to "015"
 * differ from the two-digit keys of Comprar_Patente, so the two shops do not overwrite each
 * other's records.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Comprar_Patente_3 : MonoBehaviour
{
    private void Start()
    {
        // This is looked up once. ComprarPatente3 calls into it, so a scene with no Banco on the
        // GameController-tagged object fails on the first purchase.
        this.MeuBanco = GameObject.FindGameObjectWithTag("GameController").GetComponent<Banco>();
    }

    private void Update()
    {
        // The per-frame refresh picks up any change to key "3" made elsewhere, such as the reset,
        // before the next click.
        this.Comprado3();
    }

    public void Comprado3()
    {
        // A missing key reads as 0.
        this.Mostravalor3 = PlayerPrefs.GetInt("3");
    }

    /// <summary>
    /// Every case from 1 to 15 has the same price of 200, so the cases differ only in the key they
    /// write. A purchase goes ahead only when the balance is at least 200, and exactly 200 is
    /// enough. Numbers outside 1 to 15 change nothing.
    /// </summary>
    public void ComprarPatente3(int minhapatente3)
    {
        // It is read before the switch, so every case tests the same balance value.
        int saldo = this.MeuBanco.InformaValorNoBanco();
        switch (minhapatente3)
        {
            case 1:
                if (saldo >= 200)
                {
                    this.MeuBanco.RetirardoBanco(200);
                    // Storing 200 rather than a plain flag keeps what was paid in the key. After a
                    // reset it reads 0 again.
                    PlayerPrefs.SetInt("001", 200);
                    // Adds Era3_Estrelas + 1 to the mirrored count and saves it, so a count of 5
                    // with Era3_Estrelas of 0 gives 6. The field is updated in place, so two
                    // purchases in one frame also add up.
                    PlayerPrefs.SetInt("3", this.Mostravalor3 += this.Era3_Estrelas + 1);
                    return;
                }
                return;

            case 2:
                if (saldo >= 200)
                {
                    this.MeuBanco.RetirardoBanco(200);
                    PlayerPrefs.SetInt("002", 200);
                    PlayerPrefs.SetInt("3", this.Mostravalor3 += this.Era3_Estrelas + 1);
                    return;
                }
                return;

            case 3:
                if (saldo >= 200)
                {
                    this.MeuBanco.RetirardoBanco(200);
                    PlayerPrefs.SetInt("003", 200);
                    PlayerPrefs.SetInt("3", this.Mostravalor3 += this.Era3_Estrelas + 1);
                    return;
                }
                return;

            case 4:
                if (saldo >= 200)
                {
                    this.MeuBanco.RetirardoBanco(200);
                    PlayerPrefs.SetInt("004", 200);
                    PlayerPrefs.SetInt("3", this.Mostravalor3 += this.Era3_Estrelas + 1);
                    return;
                }
                return;

            case 5:
                if (saldo >= 200)
                {
                    this.MeuBanco.RetirardoBanco(200);
                    PlayerPrefs.SetInt("005", 200);
                    PlayerPrefs.SetInt("3", this.Mostravalor3 += this.Era3_Estrelas + 1);
                    return;
                }
                return;

            case 6:
                if (saldo >= 200)
                {
                    this.MeuBanco.RetirardoBanco(200);
                    PlayerPrefs.SetInt("006", 200);
                    PlayerPrefs.SetInt("3", this.Mostravalor3 += this.Era3_Estrelas + 1);
                    return;
                }
                return;

            case 7:
                if (saldo >= 200)
                {
                    this.MeuBanco.RetirardoBanco(200);
                    PlayerPrefs.SetInt("007", 200);
                    PlayerPrefs.SetInt("3", this.Mostravalor3 += this.Era3_Estrelas + 1);
                    return;
                }
                return;

            case 8:
                if (saldo >= 200)
                {
                    this.MeuBanco.RetirardoBanco(200);
                    PlayerPrefs.SetInt("008", 200);
                    PlayerPrefs.SetInt("3", this.Mostravalor3 += this.Era3_Estrelas + 1);
                    return;
                }
                return;

            case 9:
                if (saldo >= 200)
                {
                    this.MeuBanco.RetirardoBanco(200);
                    PlayerPrefs.SetInt("009", 200);
                    PlayerPrefs.SetInt("3", this.Mostravalor3 += this.Era3_Estrelas + 1);
                    return;
                }
                return;

            case 10:
                if (saldo >= 200)
                {
                    this.MeuBanco.RetirardoBanco(200);
                    // Keys keep three characters from 10 to 15 as well, so "010" stays apart from
                    // Comprar_Patente's "10".
                    PlayerPrefs.SetInt("010", 200);
                    PlayerPrefs.SetInt("3", this.Mostravalor3 += this.Era3_Estrelas + 1);
                    return;
                }
                return;

            case 11:
                if (saldo >= 200)
                {
                    this.MeuBanco.RetirardoBanco(200);
                    PlayerPrefs.SetInt("011", 200);
                    PlayerPrefs.SetInt("3", this.Mostravalor3 += this.Era3_Estrelas + 1);
                    return;
                }
                return;

            case 12:
                if (saldo >= 200)
                {
                    this.MeuBanco.RetirardoBanco(200);
                    PlayerPrefs.SetInt("012", 200);
                    PlayerPrefs.SetInt("3", this.Mostravalor3 += this.Era3_Estrelas + 1);
                    return;
                }
                return;

            case 13:
                if (saldo >= 200)
                {
                    this.MeuBanco.RetirardoBanco(200);
                    PlayerPrefs.SetInt("013", 200);
                    PlayerPrefs.SetInt("3", this.Mostravalor3 += this.Era3_Estrelas + 1);
                    return;
                }
                return;

            case 14:
                if (saldo >= 200)
                {
                    this.MeuBanco.RetirardoBanco(200);
                    PlayerPrefs.SetInt("014", 200);
                    PlayerPrefs.SetInt("3", this.Mostravalor3 += this.Era3_Estrelas + 1);
                    return;
                }
                return;

            case 15:
                if (saldo >= 200)
                {
                    this.MeuBanco.RetirardoBanco(200);
                    PlayerPrefs.SetInt("015", 200);
                    PlayerPrefs.SetInt("3", this.Mostravalor3 += this.Era3_Estrelas + 1);
                    return;
                }
                return;

            // Unlisted numbers cause no purchase and no PlayerPrefs write.
            default:
                return;
        }
    }

    /// <summary>
    /// Only PlayerPrefs changes here; coins spent are not returned to the Banco.
    /// </summary>
    public void ResetarCompraCards3()
    {
        PlayerPrefs.SetInt("001", 0);
        PlayerPrefs.SetInt("002", 0);
        PlayerPrefs.SetInt("003", 0);
        PlayerPrefs.SetInt("004", 0);
        PlayerPrefs.SetInt("005", 0);
        PlayerPrefs.SetInt("006", 0);
        PlayerPrefs.SetInt("007", 0);
        PlayerPrefs.SetInt("008", 0);
        PlayerPrefs.SetInt("009", 0);
        PlayerPrefs.SetInt("010", 0);
        PlayerPrefs.SetInt("011", 0);
        PlayerPrefs.SetInt("012", 0);
        PlayerPrefs.SetInt("013", 0);
        PlayerPrefs.SetInt("014", 0);
        PlayerPrefs.SetInt("015", 0);
        PlayerPrefs.SetInt("3", 0);
    }

    private Banco MeuBanco;

    /// <summary>
    /// This Inspector value, plus one, is added to the count on every successful purchase.
    /// </summary>
    public int Era3_Estrelas;

    [Header("Pega as Sombras que bloqueiam os Cards")]
    public List<GameObject> DesetivarBloqueioCards;

    [Header("Pega as ImagemFundo-NomeCarro na Fileira-Caixa_Nome_CArro da Oficina")]
    public List<GameObject> AtivaBtAdquirido;

    [Header("Pega os botoes comprar dos Cards e os desativa")]
    public List<GameObject> DesetivaBt_Comprar_Cards;

    [Header("Pega o valor do dinheiro dos cards para zerar quando comprar")]
    public List<Text> ValorDosCards;

    /// <summary>
    /// Holds key "3" as last loaded by Comprado3 or raised by a purchase.
    /// </summary>
    public int Mostravalor3;
}
