using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Mostra o apelido do jogador atual, depois de Prefixo, ou "Visitante"
/// quando não há apelido.
/// </summary>
public class NomeJogador : MonoBehaviour
{
    public string Prefixo = "";

    public Text Texto;

    /// <summary>
    /// Refreshing on enable shows the right name even if the player changed while this object was
    /// disabled.
    /// </summary>
    void OnEnable() { ServidorJogo.AoMudarJogador += Atualizar; Atualizar(); }
    void OnDisable() { ServidorJogo.AoMudarJogador -= Atualizar; }

    void Atualizar()
    {
        ServidorJogo.Jogador j = ServidorJogo.Atual;
        // A missing player or an empty nickname both show "Visitante".
        Texto.text = Prefixo + (j == null || string.IsNullOrEmpty(j.apelido)
            ? "Visitante"
            : j.apelido);
    }
}
