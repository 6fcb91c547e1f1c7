/*
 * Keeps the shown race car and the car-selection locks in step with saved unlock progress. Every
 * frame it activates only the car object whose index matches the chosen car number. It then
 * rebuilds an unlock total from the current car number plus the Chegada win count, stores that
 * total in PlayerPrefs, and hides the locks and selection blockers up to it.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class AlterarCarroMaquina : MonoBehaviour
{
    public Chegada chegada;

    [Space(20)]
    public EscolhaCarro carroescolhido;
    
    [Space(20)]
    public List<GameObject> CarroMaquinas;
    public int NumeroCarroDesbloqueio;
    /// <summary>
    /// Rebuilt on every call to DesbloquearCarrosMaquina, so a loaded save only carries over by
    /// raising NumeroCarroDesbloqueio.
    /// </summary>
    public int NumeroDesbloqueioToral;

    [Space(20)] 
    public List<Image> BloqueioSelecaoCarro;
    public List<GameObject> CadeadoBloqueio;

    public int habilitadoSalvo;
    void Start()
    {
        DesbloquearCarrosMaquina();
    }

    
    void Update()
    {
        NumeroCarro();
        DesbloquearCarrosMaquina();
    }

    public void NumeroCarro()
    {
        for (int i = 0; i < CarroMaquinas.Count; i++)
        {
            // One car stays active when RecebeNumCarro is in range; when it is out of range, every
            // car is hidden.
            if (i == carroescolhido.RecebeNumCarro)
                CarroMaquinas[i].SetActive(true);
            else
                CarroMaquinas[i].SetActive(false);

        }
    }

    public void DesbloquearCarrosMaquina()
    {
        if (PlayerPrefs.HasKey("DesbloqueioCorridaSave"))
        {
            int salvo = PlayerPrefs.GetInt("DesbloqueioCorridaSave");
            // Example: saved 4, total 2, current car 1, wins 0. Both fields become 4, the total is
            // rebuilt as 4 + 0 = 4, and 4 is saved back, so a lower current number does not lower
            // stored progress.
            if (salvo > NumeroDesbloqueioToral)
            {
                NumeroDesbloqueioToral = salvo;
                NumeroCarroDesbloqueio = salvo;
            }
        }
        
        NumeroDesbloqueioToral = NumeroCarroDesbloqueio + chegada.NumeroChegadaVitoria;
        // Written on every call, and Update calls this every frame.
        PlayerPrefs.SetInt("DesbloqueioCorridaSave", NumeroDesbloqueioToral);

        // Opens every slot up to the total, so a saved count opens them again in a new session,
        // and never relocks one. Both lists need at least 13 entries.
        for (int i = 0; i < 13; i++)
        {
            if (i <= NumeroDesbloqueioToral)
            {
                CadeadoBloqueio[i].SetActive(false);
                BloqueioSelecaoCarro[i].raycastTarget = false;
                BloqueioSelecaoCarro[i].enabled = false;

            }
        }    
        
    }


    public void VerificaCarroAtivoCorrida(int NumeroCarroAtivo)
    {
        NumeroCarroDesbloqueio = NumeroCarroAtivo;
    }

    public void AlteraNumeroChegada(int ChegadaZero)
    {
        chegada.NumeroChegadaVitoria = ChegadaZero;
    }

}
