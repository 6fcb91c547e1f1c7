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
    /// input fields, buttons, sprites, renderers, rect transforms) a new object of its own, active,
    /// named after the field.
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
            else if (campo.FieldType == typeof(RectTransform)) valor = new GameObject(campo.Name).transform;
            else if (campo.FieldType == typeof(Button)) valor = Com<Image>(campo.Name).gameObject.AddComponent<Button>();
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

    /// <summary>Gives each public list of objects, images or texts still empty this many new ones.</summary>
    protected static T Listas<T>(T componente, int quantos) where T : Component
    {
        foreach (FieldInfo campo in typeof(T).GetFields().Where(c => c.GetValue(componente) == null))
        {
            if (campo.FieldType == typeof(List<GameObject>)) campo.SetValue(componente, Objetos(quantos));
            else if (campo.FieldType == typeof(List<Image>)) campo.SetValue(componente, Varios<Image>(quantos));
            else if (campo.FieldType == typeof(List<Text>)) campo.SetValue(componente, Varios<Text>(quantos));
        }
        return componente;
    }

    protected static List<GameObject> Objetos(int quantos) =>
        Enumerable.Range(0, quantos).Select(i => new GameObject("obj" + i)).ToList();

    protected static List<T> Varios<T>(int quantos) where T : Component, new() =>
        Enumerable.Range(0, quantos).Select(i => Com<T>(typeof(T).Name + i)).ToList();

    // The player drags a card with the mouse to a point and lets go; the slot pulls it in.
    protected static void Arrastar(MonoBehaviour carta, Vector3 destino)
    {
        Vector3 inicio = carta.transform.position;
        Host.MoveMouse(inicio.x, inicio.y);
        carta.SendMessage("OnMouseDown");
        Host.MoveMouse(destino.x, destino.y);
        for (int i = 0; i < 40; i++)
        {
            carta.SendMessage("OnMouseDrag");
            Host.Frame();
        }
        carta.SendMessage("OnMouseUp");
        Host.Frame(10);
    }

    /// <summary>The object tagged GameController, holding GerenciadorDoJogo and Banco.</summary>
    protected static GameObject ControleDoJogo()
    {
        var go = new GameObject("GameController") { tag = "GameController" };
        go.AddComponent<GerenciadorDoJogo>();
        go.AddComponent<Banco>();
        return go;
    }

    /// <summary>
    /// The questions of every quiz: each text list F holds "F 0", "F 1" and "F 1" again (the last
    /// entry stands twice, as the list's header asks), each sprite list three sprites.
    /// </summary>
    protected static ListaDasPerguntas Perguntas()
    {
        var lista = Com<ListaDasPerguntas>();
        foreach (FieldInfo campo in typeof(ListaDasPerguntas).GetFields())
        {
            if (campo.FieldType == typeof(List<string>))
                campo.SetValue(lista, new List<string> { campo.Name + " 0", campo.Name + " 1", campo.Name + " 1" });
            else if (campo.FieldType == typeof(List<Sprite>))
                campo.SetValue(lista, Enumerable.Range(0, 3).Select(i => new Sprite { name = campo.Name + " " + i }).ToList());
        }
        return lista;
    }

    /// <summary>
    /// A quiz of the factory or the map wired as its scene holds it: two questions and two notes,
    /// 10 coins and 4 points a right answer, result and completion panels closed.
    /// </summary>
    protected static T Quiz<T>(ListaDasPerguntas lista, Transform pai = null) where T : MonoBehaviour, new()
    {
        var quiz = Listas(Ligar(Desligado<T>()), 3);
        foreach (FieldInfo campo in typeof(T).GetFields())
        {
            if (campo.FieldType == typeof(ListaDasPerguntas)) campo.SetValue(quiz, lista);
            else if (campo.FieldType == typeof(ZoomQuizPatente)) campo.SetValue(quiz, Desligado<ZoomQuizPatente>());
            else if (campo.Name.StartsWith("ValorTotal")) campo.SetValue(quiz, 2);
            else if (campo.Name.StartsWith("valor_moeda")) campo.SetValue(quiz, 10);
            else if (campo.Name.StartsWith("valor_Pontos")) campo.SetValue(quiz, 4);
            else if (campo.Name.StartsWith("PainelResultado") || campo.Name == "Quiz_Completo")
                ((GameObject)campo.GetValue(quiz)).SetActive(false);
        }
        quiz.transform.parent = pai;
        quiz.gameObject.SetActive(true);
        return quiz;
    }
}
