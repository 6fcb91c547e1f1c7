using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// The stand-in, like Unity, is global state: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Builds what a scene holds, as the editor would, on a clean engine.</summary>
public abstract class Cena
{
    protected Cena() => Host.Reset();

    protected static T Com<T>(string nome = null, Transform pai = null) where T : Component, new()
    {
        var go = new GameObject(nome ?? typeof(T).Name);
        go.transform.parent = pai;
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
}
