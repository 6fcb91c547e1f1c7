using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class GerenciarFabrica : MonoBehaviour
{
    GerenciadorDoJogo GJ;
    GerenciarCenas GC;
    public GerenciaPergunta GPergunta1;
    public GerenciaPergunta2 GPergunta2;
    public GerenciaPergunta3 GPergunta3;
    public List<GameObject> FabricaEpocas;
    // Start is called before the first frame update
    void Start()
    {
        GJ = GameObject.FindGameObjectWithTag("GameController").GetComponent<GerenciadorDoJogo>();
        GC = GameObject.FindGameObjectWithTag("GameController").GetComponent<GerenciarCenas>();

        // Values 1–3 map to FabricaEpocas[0–2], so the list needs three entries. Any other value
        // activates no era.
        if (PlayerPrefs.GetInt("EpocaFabrica") == 1)
        {
            FabricaEpocas[0].SetActive(true);
            // Before the quiz's own Start, so its guard must see the saved index here too.
            GPergunta1.VerificaPerguntaAtual();
            GPergunta1.ExibePergunta();
        }
        else if (PlayerPrefs.GetInt("EpocaFabrica") == 2)
        {
            FabricaEpocas[1].SetActive(true);
            GPergunta2.VerificaPerguntaAtual();
            GPergunta2.ExibePergunta2();

        }
        else if (PlayerPrefs.GetInt("EpocaFabrica") == 3)
        {
            FabricaEpocas[2].SetActive(true);
            GPergunta3.VerificaPerguntaAtual();
            GPergunta3.ExibePergunta3();

        }

    }

    // Update is called once per frame
    void Update()
    {
        
    }
    //A variavel "CenaEpoca" verifica de qual cena a epoca veio 
    public void BtVoltarMapa1()
    {
        // Eras 1, 2 and 3 store 1, 3 and 5 respectively, then load scene build index 0.
        PlayerPrefs.SetInt("CenaEpoca", 1);
        SceneManager.LoadScene(0);

    }
    public void BtVoltarMapa2()
    {
        PlayerPrefs.SetInt("CenaEpoca", 3);
        SceneManager.LoadScene(0);

    }
    public void BtVoltarMapa3()
    {
        PlayerPrefs.SetInt("CenaEpoca", 5);
        SceneManager.LoadScene(0);

    }


}
