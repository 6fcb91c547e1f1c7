// Stand-in for the game's web server: accounts from a file, players and records in memory, the
// leaderboard computed from the records. It speaks the game's protocol (JSON over HTTP) on
// http://localhost:PORT/ through HttpListener.
//   dotnet run --project stubs/ServidorJogo -- PORT CONTAS_FILE
// Each line of CONTAS_FILE is an account: email;senha;apelido;escola
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;

namespace ServidorSubstituto
{
    public class Servidor : IDisposable
    {
        class Conta { public string Email, Senha, Apelido, Escola; }

        // Someone who entered: an account (one per e-mail) or a guest (one per nickname and school).
        class Jogador { public string Apelido, Escola, Tipo; public int Pontos; }

        readonly List<Conta> contas;
        readonly List<Jogador> jogadores = new List<Jogador>();
        readonly Dictionary<string, Jogador> porChave = new Dictionary<string, Jogador>();
        readonly Dictionary<string, Jogador> sessoes = new Dictionary<string, Jogador>();
        readonly HttpListener ouvinte = new HttpListener();
        readonly object trava = new object();

        // The records received, in order: the path and its body.
        public readonly List<(string caminho, JsonElement corpo)> Registros = new List<(string, JsonElement)>();

        public Servidor(IEnumerable<string> linhasContas)
        {
            contas = linhasContas.Select(l => l.Split(';')).Where(p => p.Length == 4)
                .Select(p => new Conta { Email = p[0].Trim(), Senha = p[1], Apelido = p[2].Trim(), Escola = p[3].Trim() }).ToList();
        }

        public static void Main(string[] args)
        {
            using var servidor = new Servidor(File.ReadAllLines(args[1]));
            servidor.Iniciar(int.Parse(args[0]));
            Console.WriteLine("Servidor do jogo em http://localhost:" + args[0] + "/ (Ctrl+C para parar)");
            System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
        }

        public void Iniciar(int porta)
        {
            ouvinte.Prefixes.Add("http://localhost:" + porta + "/");
            ouvinte.Start();
            Task.Run(async () =>
            {
                while (ouvinte.IsListening)
                {
                    HttpListenerContext contexto;
                    try { contexto = await ouvinte.GetContextAsync(); }
                    catch (Exception) { return; }
                    Atender(contexto);
                }
            });
        }

        public void Dispose() => ouvinte.Close();

        void Atender(HttpListenerContext contexto)
        {
            int codigo = 200;
            object resposta;
            try
            {
                string caminho = contexto.Request.Url.AbsolutePath.Trim('/');
                string texto = new StreamReader(contexto.Request.InputStream, Encoding.UTF8).ReadToEnd();
                JsonElement corpo = texto == "" ? default : JsonDocument.Parse(texto).RootElement;
                lock (trava) resposta = Responder(contexto.Request.HttpMethod, caminho, corpo);
            }
            catch (Recusa r) { codigo = r.Codigo; resposta = new { erro = r.Message }; }
            catch (Exception e) when (e is JsonException || e is InvalidOperationException || e is KeyNotFoundException)
            {
                codigo = 400;
                resposta = new { erro = "Pedido inválido." };
            }
            byte[] bytes = Encoding.UTF8.GetBytes(JsonSerializer.Serialize(resposta));
            contexto.Response.StatusCode = codigo;
            contexto.Response.ContentType = "application/json; charset=utf-8";
            contexto.Response.OutputStream.Write(bytes, 0, bytes.Length);
            contexto.Response.Close();
        }

        class Recusa : Exception
        {
            public readonly int Codigo;
            public Recusa(int codigo, string mensagem) : base(mensagem) { Codigo = codigo; }
        }

        static string Texto(JsonElement corpo, string nome) => corpo.GetProperty(nome).GetString()?.Trim() ?? "";

        object Responder(string metodo, string caminho, JsonElement corpo)
        {
            if (metodo == "GET" && caminho == "ranking")
                return new
                {
                    itens = jogadores.OrderByDescending(j => j.Pontos).Select((j, i) => new
                    { posicao = i + 1, apelido = j.Apelido, tipo = j.Tipo, escola = j.Escola, pontos = j.Pontos })
                };
            if (metodo != "POST") throw new Recusa(404, "Não encontrado.");
            switch (caminho)
            {
                case "entrar":
                    string email = Texto(corpo, "email");
                    Conta conta = contas.FirstOrDefault(c => string.Equals(c.Email, email, StringComparison.OrdinalIgnoreCase)
                                                             && c.Senha == corpo.GetProperty("senha").GetString());
                    if (conta == null) throw new Recusa(401, "E-mail ou senha incorretos.");
                    return Entrar("conta:" + conta.Email.ToLowerInvariant(), conta.Apelido, conta.Escola, "conta");
                case "visitante":
                    string apelido = Texto(corpo, "apelido"), escola = Texto(corpo, "escola");
                    if (apelido == "") throw new Recusa(400, "Digite o apelido.");
                    return Entrar("visitante:" + apelido + "\n" + escola, apelido, escola, "visitante");
                case "sair":
                    sessoes.Remove(Texto(corpo, "token"));
                    return new { };
                case "corrida":
                case "quiz":
                case "tecnologia":
                case "pontos":
                    if (!sessoes.TryGetValue(Texto(corpo, "token"), out Jogador jogador))
                        throw new Recusa(401, "Entre de novo para registrar.");
                    if (caminho != "pontos") Registros.Add((caminho, corpo.Clone()));
                    // The points as the game keeps them, sent with each record and on their own.
                    jogador.Pontos = corpo.GetProperty("pontos").GetInt32();
                    return new { };
                default:
                    throw new Recusa(404, "Não encontrado.");
            }
        }

        object Entrar(string chave, string apelido, string escola, string tipo)
        {
            if (!porChave.TryGetValue(chave, out Jogador jogador))
            {
                jogador = new Jogador { Apelido = apelido, Escola = escola, Tipo = tipo };
                porChave[chave] = jogador;
                jogadores.Add(jogador);
            }
            string token = Guid.NewGuid().ToString("N");
            sessoes[token] = jogador;
            return new { token, apelido, escola, tipo };
        }

        // Whether a session is open with this token.
        public bool SessaoAberta(string token)
        {
            lock (trava) return sessoes.ContainsKey(token);
        }
    }
}
