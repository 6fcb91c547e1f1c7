using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The stand-in, like Unity, is global state: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Builds what a scene holds, as the editor would, on a clean engine.</summary>
public abstract class Cena
{
    protected Cena()
    {
        Host.Reset();
        ServidorJogo.Atual = null;
    }

    /// <summary>
    /// Gives each public field still empty of the types a scene wires (objects, texts, images,
    /// input fields, sprites, renderers) a new object of its own, active, named after the field.
    /// </summary>
    protected static T Ligar<T>(T componente) where T : Component
    {
        foreach (FieldInfo campo in componente.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            if (campo.GetValue(componente) != null) continue;
            object valor = null;
            if (campo.FieldType == typeof(GameObject)) valor = new GameObject(campo.Name);
            else if (campo.FieldType == typeof(Text)) valor = Com<Text>(campo.Name);
            else if (campo.FieldType == typeof(Image)) valor = Com<Image>(campo.Name);
            else if (campo.FieldType == typeof(InputField)) valor = Com<InputField>(campo.Name);
            else if (campo.FieldType == typeof(SpriteRenderer)) valor = Com<SpriteRenderer>(campo.Name);
            else if (campo.FieldType == typeof(Sprite)) valor = new Sprite { name = campo.Name };
            if (valor != null) campo.SetValue(componente, valor);
        }
        return componente;
    }

    protected static T Com<T>(string nome = null, Transform pai = null) where T : Component, new()
    {
        var go = new GameObject(nome ?? typeof(T).Name);
        go.transform.parent = pai;
        return go.AddComponent<T>();
    }

    /// <summary>On an inactive object, to be wired before it is switched on.</summary>
    protected static T Desligado<T>(string nome = null) where T : Component, new()
    {
        var go = new GameObject(nome ?? typeof(T).Name);
        go.SetActive(false);
        return go.AddComponent<T>();
    }

    protected static List<GameObject> Objetos(int quantos) =>
        Enumerable.Range(0, quantos).Select(i => new GameObject("obj" + i)).ToList();

    protected static List<T> Varios<T>(int quantos) where T : Component, new() =>
        Enumerable.Range(0, quantos).Select(i => Com<T>(typeof(T).Name + i)).ToList();

    /// <summary>The object tagged GameController, holding GerenciadorDoJogo and Banco.</summary>
    protected static GameObject ControleDoJogo()
    {
        var go = new GameObject("GameController") { tag = "GameController" };
        go.AddComponent<GerenciadorDoJogo>();
        go.AddComponent<Banco>();
        return go;
    }

    /// <summary>
    /// The factory's p01 quiz: two questions (answers "Benz" and "Ford"), 10 coins and 4 points a
    /// right answer, result panels closed.
    /// </summary>
    protected static GerenciaPergunta QuizP01()
    {
        var lista = Com<ListaDasPerguntas>();
        lista.Perguntas = new List<string> { "Quem patenteou o automóvel?", "Quem criou a linha de montagem?", "-" };
        lista.Respostas = new List<string> { "Benz", "Ford", "Ford" };
        lista.Informativo = new List<string> { "Benz, 1886.", "Ford, 1913.", "Ford, 1913." };
        lista.ImagensQuiz = Enumerable.Range(0, 3).Select(i => new Sprite { name = "patente" + i }).ToList();
        lista.DicasImagem = Enumerable.Range(0, 3).Select(i => new Sprite { name = "dica" + i }).ToList();
        var quiz = Ligar(Desligado<GerenciaPergunta>());
        quiz.BancoPerguntas = lista;
        quiz.ImagemZoomPatente = Desligado<ZoomQuizPatente>();
        quiz.ValorTotalPerguntasP01 = 2;
        quiz.ValorTotalInformaP01 = 2;
        quiz.valor_moeda_epc1 = 10;
        quiz.valor_Pontos_epc1 = 4;
        quiz.PainelResultadoVerde.SetActive(false);
        quiz.PainelResultadoVermelho.SetActive(false);
        quiz.Quiz_Completo.SetActive(false);
        quiz.gameObject.SetActive(true);
        return quiz;
    }
}
