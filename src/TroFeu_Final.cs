/*
 * Shows a trophy panel once element 2 of Completoujogo.BloqueioEras is active. PlayerPrefs key
 * "apareceuTrofeu01" records whether it has been dismissed.
 */
using UnityEngine;

public class TroFeu_Final : MonoBehaviour
{
    private void Start()
    {
    }

    private void Update()
    {
        this.VerificarTrofeu();
    }

    public void VerificarTrofeu()
    {
        // This is checked every frame, and BloqueioEras needs at least three entries. A flag of 1
        // stops the panel from reopening.
        if (PlayerPrefs.GetInt("apareceuTrofeu01") == 0 && this.Completoujogo.BloqueioEras[2].activeSelf)
        {
            this.PainelTrofeu.SetActive(true);
        }
    }

    public void TrofeuAnimaDesativado()
    {
        PlayerPrefs.SetInt("apareceuTrofeu01", 1);
        this.PainelTrofeu.SetActive(false);
    }

    public void Bt_ResetTrofeu()
    {
        PlayerPrefs.SetInt("apareceuTrofeu01", 0);
    }

    public Conquistas_Eras Completoujogo;

    public GameObject PainelTrofeu;

    public GameObject TrofeuFinal;
}
