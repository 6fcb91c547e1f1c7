using UnityEngine;

/// <summary>
/// Reduz a escala do objeto para que um desenho de largura LarguraDesenho
/// caiba na largura do pai, aumentando a largura para cobrir o pai inteiro.
/// </summary>
[ExecuteAlways]
[RequireComponent(typeof(RectTransform))]
public class AjustaBarra : MonoBehaviour
{
    public float LarguraDesenho = 1900f;

    void OnEnable() { Ajustar(); }
    void Update() { Ajustar(); }

    void Ajustar()
    {
        RectTransform pai = transform.parent as RectTransform;
        // Without a RectTransform parent or with a width under 1 there is nothing to fit, and the
        // scale would come out zero or meaningless.
        if (pai == null || pai.rect.width < 1f) return;

        // The scale never exceeds 1. A parent 950 wide gives 950 / 1900 = 0.5.
        float escala = Mathf.Min(1f, pai.rect.width / LarguraDesenho);
        RectTransform r = (RectTransform)transform;
        // Tiny changes are skipped so the transform isn't rewritten every frame, including in edit
        // mode.
        if (Mathf.Abs(transform.localScale.x - escala) < 0.0005f) return;

        // With a parent 950 wide and a scale of 0.5, sizeDelta.x = 950 × (2 − 1) = 950.
        transform.localScale = new Vector3(escala, escala, 1f);
        // com escala < 1, a area cresce para o pai inteiro continuar coberto
        r.sizeDelta = new Vector2(pai.rect.width * (1f / escala - 1f), r.sizeDelta.y);
    }
}
