/*
 * Each frame shows only the opponent car whose index matches the chosen car and unlocks the first
 * N of 13 selection slots, where N is the larger of the current count and the saved
 * DesbloqueioCorridaSave value.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;


public class SalvarListaCorrida : MonoBehaviour
{

    public Chegada chegada;

    [Space(20)] public EscolhaCarro carroescolhido;

    [Space(20)] public List<GameObject> CarroMaquinas; // Lista dos carros maquinas da fase especifica

    //Bloqueios dos carros de seleção
    public int NumeroCarroDesbloqueio;
    /// <summary>
    /// Only ever raised by DesbloquearCarrosMaquina; it is the number of selection slots unlocked.
    /// </summary>
    public int NumeroDesbloqueioToral;

    [Space(20)] public List<Image> BloqueioSelecaoCarro;
    public List<GameObject> CadeadoBloqueio;
    public int habilitadoSalvo = 0;

    // Start is called before the first frame update
    void Start()
    {
        DesbloquearCarrosMaquina();
       
    }

    // Update is called once per frame
    void Update()
    {
        NumeroCarro();
        DesbloquearCarrosMaquina();
    }

    public void NumeroCarro()
    {

        for (int i = 0; i < CarroMaquinas.Count; i++)
        {
            if (i == carroescolhido.RecebeNumCarro)
            {
                CarroMaquinas[i].SetActive(true);
            }
            else
            {
                CarroMaquinas[i].SetActive(false);
            }
        }
    }

    /// <summary>
    /// A saved value replaces the count only when larger. The loop unlocks slots below the count,
    /// at most 13, and never locks one again, so both lists need as many entries as the count
    /// reaches.
    /// </summary>
    public void DesbloquearCarrosMaquina()
    {
        if (PlayerPrefs.HasKey("DesbloqueioCorridaSave"))
        {
            int salvo = PlayerPrefs.GetInt("DesbloqueioCorridaSave");
            if (salvo > NumeroDesbloqueioToral)
            {
                NumeroDesbloqueioToral = salvo;
                NumeroCarroDesbloqueio = salvo;
            }
        }
        Debug.Log("PISTA: " + NumeroDesbloqueioToral.ToString());
        //----Desbloqueio automatico dos carros em seleção-----
        for (int i = 0; i < 13; i++)
        {
            if (i < NumeroDesbloqueioToral)
            {
                CadeadoBloqueio[i].SetActive(false);
                BloqueioSelecaoCarro[i].raycastTarget = false;
                BloqueioSelecaoCarro[i].enabled = false;
            }
        }
    }
}
