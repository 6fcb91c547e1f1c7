using UnityEngine;
using UnityEngine.UI;

public class Score : MonoBehaviour
{
    public GameObject Linha;
    public Transform parenteLinha;

    /// <summary>
    /// Mostra o placar vindo do servidor: posição, apelido, escola, pontos.
    /// Se a lista não vier, aparece o aviso de erro no lugar dela.
    /// </summary>
    public void MostrarPlacar()
    {
        ServidorJogo.Instancia.BuscarRanking((erro, itens) =>
        {
            // The reply can arrive after this object is destroyed.
            if (this == null) return;
            // Old rows are cleared first so repeated calls don't stack. An error becomes a single
            // row with the text in the name column.
            Limpar();
            if (erro != null) { Nova("", erro, "", ""); return; }
            foreach (ServidorJogo.LinhaRanking l in itens)
                Nova(l.posicao.ToString(), l.apelido + (l.tipo == "visitante" ? " (visitante)" : ""),
                     l.escola, l.pontos.ToString());
        });
    }

    void Nova(string posicao, string nome, string escola, string pontos)
    {
        GameObject go = Instantiate(Linha, parenteLinha);
        // The row prefab needs at least four Text children, in the order position, name, school,
        // points.
        Text[] campos = go.GetComponentsInChildren<Text>();
        campos[0].text = posicao;
        campos[1].text = nome;
        campos[2].text = escola;
        campos[3].text = pontos;
    }

    public void Limpar()
    {
        // Destroy takes effect at the end of the frame, so cleared rows still count as children
        // until then.
        for (int i = parenteLinha.childCount - 1; i >= 0; i--)
            Destroy(parenteLinha.GetChild(i).gameObject);
    }
}
