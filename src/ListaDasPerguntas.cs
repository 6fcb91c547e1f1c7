/*
 * Holds quiz content set in the Inspector as parallel lists per era, where one index picks a
 * question together with its answer, note, image and hint image. GerenciaPergunta3 reads the era-3
 * lists with the saved indexes perguntaP03 and inFormaP03. The sets numbered 4 to 6 also carry
 * lists of wrong answers. The component has no logic of its own.
 */
using System.Collections.Generic;
using UnityEngine;

public class ListaDasPerguntas : MonoBehaviour
{
    [Header("Os ultimos Elementos das listas tem que ser duplicadas")]
    [Header("Listas Perguntas Epoca1")]
    public List<string> Perguntas;
    public List<string> Respostas;
    public List<string> Informativo;
    public List<Sprite> ImagensQuiz;
    public List<Sprite> DicasImagem;

    [Header("Listas Perguntas Epoca2")]
    public List<string> Perguntas2;
    public List<string> Respostas2;
    public List<string> Informativo2;
    public List<Sprite> ImagensQuiz2;
    public List<Sprite> DicasImagem2;

    [Header("Listas Perguntas Epoca3")]
    public List<string> Perguntas3;
    public List<string> Respostas3;
    public List<string> Informativo3;
    public List<Sprite> ImagensQuiz3;
    public List<Sprite> DicasImagem3;

    [Header("Quiz Listas Perguntas 4 Classificação")]
    public List<string> Perguntas4;
    public List<string> Respostas4;
    public List<string> RespostaErrada2;
    public List<string> RespostaErrada3;
    public List<string> Informativo4;
    public List<Sprite> ImagensQuiz4;
    public List<Sprite> DicasImagem4;

    [Header("Quiz Listas Perguntas 5 Buscas")]
    public List<string> Perguntas5;
    public List<string> Respostas5;
    public List<string> RespostaErrada4;
    public List<string> RespostaErrada5;
    public List<string> Informativo5;
    public List<Sprite> ImagensQuiz5;
    public List<Sprite> DicasImagem5;

    [Header("Quiz Listas Perguntas 6 Gerais")]
    public List<string> Perguntas6;
    public List<string> Respostas6;
    public List<string> RespostaErrada6;
    public List<string> RespostaErrada7;
    public List<string> Informativo6;
    public List<Sprite> ImagensQuiz6;
    public List<Sprite> DicasImagem6;



    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
