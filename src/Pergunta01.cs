using UnityEngine;
using UnityEngine.UI;

public class Pergunta01 : MonoBehaviour
{
    public ListaDasPerguntas BancoPerguntas;

    public InputField RespostaJogador;

    public int pdavez = 0; 

    [Header("botões resultados")]
    public GameObject Bt_ProximaPergunta, Bt_RepetePergunta, Bt_MostraDicas;


    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    //Função para verificar se a Resposta do Jogador é igual a resposta do Banco de Dados
    public void Respondeu()
    {
        // Case is ignored but spaces are not. pdavez advances only on a match and must stay below
        // the Respostas count.
        if( RespostaJogador.text.ToLower() == BancoPerguntas.Respostas[pdavez].ToLower())
        {
            pdavez++;
        }
    }
}
