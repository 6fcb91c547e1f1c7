using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using ServidorSubstituto;
using UnityEngine;
using UnityEngine.UI;

/// <summary>A scene whose game talks to the server stand-in, started here on a free loopback port.</summary>
public abstract class ComServidor : Cena, IDisposable
{
    protected readonly Servidor servidor = new Servidor(new[] { "ana@escola.br;carro1908;Ana;Escola Centro" });

    protected ComServidor()
    {
        var livre = new TcpListener(IPAddress.Loopback, 0);
        livre.Start();
        int porta = ((IPEndPoint)livre.LocalEndpoint).Port;
        livre.Stop();
        servidor.Iniciar(porta);
        ServidorJogo.Endereco = "http://localhost:" + porta + "/";
    }

    public void Dispose() => servidor.Dispose();

    /// <summary>The leaderboard screen: a row prefab of four texts and the list it fills.</summary>
    protected static Score Placar()
    {
        var placar = Com<Score>();
        placar.Linha = new GameObject("Linha");
        for (int i = 0; i < 4; i++) Com<Text>("Campo" + i, placar.Linha.transform);
        placar.parenteLinha = new GameObject("Linhas").transform;
        return placar;
    }

    /// <summary>The rows shown, each as its four texts.</summary>
    protected static string[][] Linhas(Score placar) =>
        Enumerable.Range(0, placar.parenteLinha.childCount)
            .Select(i => placar.parenteLinha.GetChild(i).gameObject.GetComponentsInChildren<Text>().Select(t => t.text).ToArray())
            .ToArray();
}
