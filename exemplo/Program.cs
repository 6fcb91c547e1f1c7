using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The start: plays the engine's part for the opening scene. It builds the objects that scene holds,
/// wires them as the scene does, runs frames and prints what the screens show.
/// </summary>
public static class Program
{
    public static void Main(string[] args)
    {
        var controle = new GameObject("GameController") { tag = "GameController" };
        controle.AddComponent<GerenciadorDoJogo>();
        controle.AddComponent<Banco>();
        var moedas = new GameObject("UI_MoedaTotal").AddComponent<Text>();
        moedas.gameObject.AddComponent<UI_MoedaTotal>();
        var pontos = new GameObject("UI_Pontos_Total").AddComponent<Text>();
        pontos.gameObject.AddComponent<UI_Pontos_Total>();
        Host.Frame();

        Console.WriteLine("Moedas: " + moedas.text);
        Console.WriteLine("Pontos: " + pontos.text);
    }
}
