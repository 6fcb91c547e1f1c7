using UnityEngine;


/// <summary>
/// Keeps coins and points in PlayerPrefs under minhasMoedas and meusPontos. Every call rereads the
/// stored value, and a missing key reads as 0.
/// </summary>
public class Banco : MonoBehaviour
{
    private int valorBanco; //moedas
    private int valorBancoPontos; //pontos

    public int comparaPontos;

    public int PontosAlcancados;


    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        PontosMaximo();
    }
    public void GuardarBanco(int novoValor)
    {
        valorBanco = PlayerPrefs.GetInt("minhasMoedas");
        valorBanco = valorBanco + novoValor;
        PlayerPrefs.SetInt("minhasMoedas", valorBanco);
    }
    public int InformaValorNoBanco()
    {
        valorBanco = PlayerPrefs.GetInt("minhasMoedas");
        return valorBanco;
    }
    public void RetirardoBanco(int novoValor)
    {
        valorBanco = PlayerPrefs.GetInt("minhasMoedas");
        valorBanco -= novoValor;
        PlayerPrefs.SetInt("minhasMoedas", valorBanco);
    }

    // função booleana
    public bool Pagar(int custo)
    {
        // Deducts only when the balance covers custo; a custo of 0 always succeeds.
        if (InformaValorNoBanco() >= custo)
        {
            RetirardoBanco(custo);
            return true;
        }
        return false;

    }
    public void zeraBanco()
    {
        PlayerPrefs.DeleteKey("minhasMoedas");
    }


    public void GuardarBancoPonto(int novoValorPontos)
    {
        valorBancoPontos = PlayerPrefs.GetInt("meusPontos");
        valorBancoPontos = valorBancoPontos + novoValorPontos;
        PlayerPrefs.SetInt("meusPontos", valorBancoPontos);
    }
    public int InformaValorNoBancoPonto()
    {
        valorBancoPontos = PlayerPrefs.GetInt("meusPontos");
        return valorBancoPontos;
    }
    public void RetirardoBancoPonto(int novoValorPontos)
    {
        valorBancoPontos = PlayerPrefs.GetInt("meusPontos");
        valorBancoPontos -= novoValorPontos;
        PlayerPrefs.SetInt("meusPontos", valorBancoPontos);
    }

    // função booleana
    public bool PagarPonto(int custoPontos)
    {
        if (InformaValorNoBancoPonto() >= custoPontos)
        {
            RetirardoBancoPonto(custoPontos);
            return true;
        }
        return false;

    }
    public void zeraBancoPonto()
    {
        PlayerPrefs.DeleteKey("meusPontos");
        // Also clears the conversion mark, so conversion restarts from 0.
        PlayerPrefs.DeleteKey("Upontos01");
    }
    public void MaisPontos51()
    {
        GuardarBancoPonto(51); //imagina que você ganha pontos ou quando clica no botão teste
    }
    public void PontosMaximo()
    {
        // Converts at most one step of 100 points into 100 coins per frame, only while points are
        // strictly above the mark + 100. Example with mark 0: at 250 points the mark goes to 100,
        // then 200, giving 200 coins. Each step starts from the saved mark.
        if (InformaValorNoBancoPonto() > PlayerPrefs.GetInt("Upontos01") + 100)
        {
            comparaPontos = PlayerPrefs.GetInt("Upontos01") + 100;
            GuardarBanco(100);
            PlayerPrefs.SetInt("Upontos01", comparaPontos);

        }
        comparaPontos = PlayerPrefs.GetInt("Upontos01");
        PontosAlcancados = PlayerPrefs.GetInt("Upontos01") + 100;

    }
}
