/*
 * Exposes small public actions for screen changes: showing and hiding the transition screen,
 * firing fade triggers on the Efeito animator, opening the car and era selection panels, and
 * hiding the maps.
 */
using UnityEngine;

public class Transicao : MonoBehaviour
{
    [Header("Ativar tela transição")]
    public GameObject Tela_Transicao;

    [Header("Efeito transparencia")]
    public Animator Efeito;


    [Header("Pega O Painel Seleçao carros antes da corrida")]
    public GameObject AtivarSelecaoCarros;
    public GameObject Ativa_Painel_Era_Selecao;



    [Header("Pega o painel mapas e os desativa")]

    public GameObject Mapas;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        

      

    }


    public void AtivarTransicao()
    {


        Tela_Transicao.SetActive(true);

    }


    public void DesativarTransicao()
    {

        Tela_Transicao.SetActive(false);
    }

    public void ClarearTransicao()
    {

        // The trigger names Clarea, Clarear2 and Clarear3 must match the animator's parameters
        // exactly.
        Efeito.SetTrigger("Clarea");

    }

    public void ClarearTransicao2()
    {

        Efeito.SetTrigger("Clarear2");

    }

    public void ClarearTransicao3()
    {

        Efeito.SetTrigger("Clarear3");

    }

    public void SelecaoCarrosCorrida()
    {

        AtivarSelecaoCarros.SetActive(true);
        Ativa_Painel_Era_Selecao.SetActive(true);
    }

    public void DesativarMapa()
    {
        Mapas.SetActive(false);
    }
    
}
