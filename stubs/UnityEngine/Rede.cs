// Stand-in for the Unity engine (UnityEngine, UnityEngine.Networking): coroutines, web requests
// (handed on to HttpClient) and JsonUtility (handed on to System.Text.Json), only what the game calls.
using System;
using System.Net.Http;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;

namespace UnityEngine
{
    public class AsyncOperation
    {
        internal Task tarefa;
        public bool isDone => tarefa.IsCompleted;
    }

    public sealed class Coroutine { }

    public static class JsonUtility
    {
        static readonly JsonSerializerOptions opcoes = new JsonSerializerOptions { IncludeFields = true };

        /// <summary>
        /// Writes public properties as well as fields; Unity's JsonUtility serializes fields only.
        /// </summary>
        public static string ToJson(object obj) => JsonSerializer.Serialize(obj, obj.GetType(), opcoes);

        public static T FromJson<T>(string json)
        {
            try { return JsonSerializer.Deserialize<T>(json, opcoes); }
            catch (JsonException e) { throw new ArgumentException("JSON parse error: " + e.Message, e); }
        }
    }
}

namespace UnityEngine.Networking
{
    public class DownloadHandler
    {
        public string text;
    }

    public class UnityWebRequestAsyncOperation : AsyncOperation { }

    public class UnityWebRequest : IDisposable
    {
        public enum Result { InProgress, Success, ConnectionError, ProtocolError }

        /// <summary>
        /// Every request here times out after 10 s; a Unity request has no timeout unless one is
        /// set.
        /// </summary>
        static readonly HttpClient cliente = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
        HttpRequestMessage mensagem;

        public Result result = Result.InProgress;
        public string error;
        public long responseCode;
        public DownloadHandler downloadHandler = new DownloadHandler();

        public static UnityWebRequest Get(string uri) =>
            new UnityWebRequest { mensagem = new HttpRequestMessage(HttpMethod.Get, uri) };

        public static UnityWebRequest Post(string uri, string postData, string contentType) =>
            new UnityWebRequest { mensagem = new HttpRequestMessage(HttpMethod.Post, uri) { Content = new StringContent(postData, Encoding.UTF8, contentType) } };

        public UnityWebRequestAsyncOperation SendWebRequest() =>
            new UnityWebRequestAsyncOperation { tarefa = Enviar() };

        async Task Enviar()
        {
            try
            {
                using var resposta = await cliente.SendAsync(mensagem).ConfigureAwait(false);
                responseCode = (long)resposta.StatusCode;
                downloadHandler.text = await resposta.Content.ReadAsStringAsync().ConfigureAwait(false);
                if (resposta.IsSuccessStatusCode) result = Result.Success;
                else { result = Result.ProtocolError; error = "HTTP/1.1 " + responseCode + " " + resposta.ReasonPhrase; }
            }
            catch (Exception e) when (e is HttpRequestException || e is TaskCanceledException)
            {
                result = Result.ConnectionError;
                error = "Cannot connect to destination host";
            }
        }

        public void Dispose() => mensagem.Dispose();
    }
}
