using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Networking;

/// <summary>
/// Cliente do servidor do jogo: entrada com conta ou como visitante, saída, placar e registro das
/// corridas, respostas dos quizzes e cartas reveladas, com os pontos do jogador.
/// </summary>
public class ServidorJogo : MonoBehaviour
{
    [Serializable]
    public class Jogador
    {
        public string token, apelido, escola, tipo;
    }

    [Serializable]
    public class LinhaRanking
    {
        public int posicao;
        public string apelido, tipo, escola;
        public int pontos;
    }

    [Serializable] class Conta { public string email, senha; }
    [Serializable] class Visitante { public string apelido, escola; }
    [Serializable] class Sessao { public string token; }
    [Serializable] class Registro : Sessao { public int pontos; }
    [Serializable] class Corrida : Registro { public int carro; public bool venceu; public float tempo; }
    [Serializable] class Quiz : Registro { public string quiz; public int pergunta; public string resposta, correta; public int nivel; }
    [Serializable] class Ranking { public List<LinhaRanking> itens; }
    [Serializable] class Erro { public string erro; }

    // Endereço do servidor (configuração).
    public static string Endereco = "http://localhost:5080/";

    public static Jogador Atual;
    public static bool TemConta => Atual != null && Atual.tipo == "conta";
    public static event Action AoMudarJogador;

    static ServidorJogo instancia;

    // Os pontos mandados por último pelo Update e de quem; os envios ainda a caminho.
    Jogador pontosDe;
    int pontosMandados, aCaminho;

    // Criado no primeiro uso quando a cena não tem um.
    public static ServidorJogo Instancia
    {
        get
        {
            if (instancia == null) instancia = new GameObject("ServidorJogo").AddComponent<ServidorJogo>();
            return instancia;
        }
    }

    void OnEnable()
    {
        if (instancia == null) instancia = this;
    }

    // O jogo registra antes de pagar a recompensa: os pontos vão também sozinhos quando mudam ou
    // muda o jogador, com nada a caminho, para que cheguem depois dos registros.
    void Update()
    {
        int pontos = PlayerPrefs.GetInt("meusPontos");
        if (Atual == null || aCaminho > 0 || (Atual == pontosDe && pontos == pontosMandados)) return;
        pontosDe = Atual;
        pontosMandados = pontos;
        Registrar("pontos", new Registro());
    }

    public static string EnderecoSite(string caminho)
    {
        return Endereco + caminho;
    }

    public void Entrar(string email, string senha, Action<string> fim)
    {
        StartCoroutine(Enviar("entrar", new Conta { email = email, senha = senha }, (erro, texto) => Entrou(erro, texto, fim)));
    }

    public void EntrarVisitante(string apelido, string escola, Action<string> fim)
    {
        StartCoroutine(Enviar("visitante", new Visitante { apelido = apelido, escola = escola }, (erro, texto) => Entrou(erro, texto, fim)));
    }

    void Entrou(string erro, string texto, Action<string> fim)
    {
        if (erro == null) Mudar(JsonUtility.FromJson<Jogador>(texto));
        fim(erro);
    }

    public void Sair()
    {
        if (Atual != null) StartCoroutine(Enviar("sair", new Sessao { token = Atual.token }, (erro, texto) => { }));
        Mudar(null);
    }

    static void Mudar(Jogador jogador)
    {
        Atual = jogador;
        AoMudarJogador?.Invoke();
    }

    public void BuscarRanking(Action<string, List<LinhaRanking>> fim)
    {
        StartCoroutine(Enviar("ranking", null, (erro, texto) =>
            fim(erro, erro == null ? JsonUtility.FromJson<Ranking>(texto).itens : null)));
    }

    public static void RegistrarCorrida(GerenciadorCarros gc, bool venceu, float tempo)
    {
        Registrar("corrida", new Corrida { carro = gc.carroCamera, venceu = venceu, tempo = tempo });
    }

    public static void RegistrarQuiz(string quiz, int pergunta, string resposta, string correta, int nivel)
    {
        Registrar("quiz", new Quiz { quiz = quiz, pergunta = pergunta, resposta = resposta, correta = correta, nivel = nivel });
    }

    public static void RegistrarTecnologia()
    {
        Registrar("tecnologia", new Registro());
    }

    // Sem jogador não há registro; a resposta não é esperada por ninguém.
    static void Registrar(string caminho, Registro registro)
    {
        if (Atual == null) return;
        registro.token = Atual.token;
        // Os pontos como o Banco os guarda.
        registro.pontos = PlayerPrefs.GetInt("meusPontos");
        ServidorJogo servidor = Instancia;
        servidor.aCaminho++;
        servidor.StartCoroutine(Enviar(caminho, registro, (erro, texto) => servidor.aCaminho--));
    }

    // Sem corpo é um GET; a resposta chega em fim(erro, texto), com erro nulo no sucesso.
    static IEnumerator Enviar(string caminho, object corpo, Action<string, string> fim)
    {
        using (UnityWebRequest pedido = corpo == null
            ? UnityWebRequest.Get(Endereco + caminho)
            : UnityWebRequest.Post(Endereco + caminho, JsonUtility.ToJson(corpo), "application/json"))
        {
            yield return pedido.SendWebRequest();
            if (pedido.result == UnityWebRequest.Result.Success) fim(null, pedido.downloadHandler.text);
            else fim(MensagemDeErro(pedido), null);
        }
    }

    static string MensagemDeErro(UnityWebRequest pedido)
    {
        if (pedido.result == UnityWebRequest.Result.ProtocolError)
        {
            try
            {
                string erro = JsonUtility.FromJson<Erro>(pedido.downloadHandler.text).erro;
                if (!string.IsNullOrEmpty(erro)) return erro;
            }
            catch (ArgumentException) { }
        }
        return "Não foi possível falar com o servidor (" + pedido.error + ").";
    }
}
