/*
 * Steps a car carousel one slot at a time and keeps four animated parts in step: the car row, name
 * row and centre-button row Animators all get the same trigger, and FileiraOficina plays the
 * matching wheel animation. BotaoEsquerda and BotaoDireita first change NumeroPosicao inside a
 * range set by which entry of CenarioDasEpocas is active, then call MoverEsquerda or MoverDireita,
 * which pick the trigger from the new value, so the change must come before the trigger call.
 * Every frame Update shows only the spec sheet at NumeroPosicao and shows BloqueadorBtao while the
 * position is 0.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class MoverCarroOficina : MonoBehaviour
{

    [Header("Pega Movimentar roda oficina da fileira_carros")]
    public MovimentarRodaOficina FileiraOficina;

    [Header("Pega a Fileira_Carros do Corredor_Carros")]
    public Animator FileiraCarro;

    [Header("Pega a Fileira_Nome_Carro da Caixa_NomeCarro_Mask")]
    public Animator FileiraNomeCarro;

    [Header("Pega a Fileira_Bt_Centro da Mask_Bt_Centro")]
    public Animator FileiraBtCentro;

    /// <summary>
    /// Current slot, starting at 0. The buttons keep it between 0 and 4, 8 or 12 depending on the
    /// active scenario, and it also indexes FichaCarro and FichaCarroAnima.
    /// </summary>
    public int NumeroPosicao;

    [Header("Verifica se o cenário especifico a épocas esta ativada")]
    public List<GameObject> CenarioDasEpocas;

    [Header("Visor de Ficha Tecnica do carro")]
    public List<GameObject> FichaCarro;

    /// <summary>
    /// Parallel to FichaCarro: Ficha_Carro uses the same index in both, so this list needs an
    /// Animator at every index NumeroPosicao can reach.
    /// </summary>
    [Header("Visor de Ficha Tecnica do carro Animação")]
    public List<Animator> FichaCarroAnima;

    [Header("Bloqueador do botão esquerdo")]
    public GameObject BloqueadorBtao;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Both checks run every frame, so the blocker and the visible sheet follow NumeroPosicao
        // even when it changes without a button press, as with ZerarPosicao.
        BoqueioEsquerda();
        Ficha_Carro();
    }

   
    /// <summary>
    /// Advances one slot and stops at the scenario's top slot: with scenario 0 active, pressing at
    /// 3 moves to 4, and pressing at 4 does nothing. The three checks are separate ifs, so with
    /// more than one scenario object active a single press advances once per active scenario.
    /// </summary>
    public void BotaoEsquerda()
    {

        if (CenarioDasEpocas[0].activeSelf == true)
        {
            if (NumeroPosicao >= 0 && NumeroPosicao < 4)
            {
                NumeroPosicao++;
                // MoverEsquerda reads the value already incremented: going from 0 to 1 fires
                // carro1e2.
                MoverEsquerda();
                FileiraOficina.AnimaRodaEsquerda();
            }

        }
        if (CenarioDasEpocas[1].activeSelf == true)
        {
            if (NumeroPosicao >= 0 && NumeroPosicao < 8)
            {
                NumeroPosicao++;
                MoverEsquerda();
                FileiraOficina.AnimaRodaEsquerda();
            }

        }
        if (CenarioDasEpocas[2].activeSelf == true)
        {
            if (NumeroPosicao >= 0 && NumeroPosicao < 12)
            {
                NumeroPosicao++;
                MoverEsquerda();
                FileiraOficina.AnimaRodaEsquerda();
            }

        }

    }
    /// <summary>
    /// Moves back one slot, never below 0. Each upper bound (5, 9, 13) is one past the highest slot
    /// BotaoEsquerda can reach, so every reachable slot above 0 is accepted; pressing at 4 in
    /// scenario 0 moves to 3 and fires carro5v4.
    /// </summary>
    public void BotaoDireita()
    {
        if (CenarioDasEpocas[0].activeSelf == true)
        {
            if (NumeroPosicao > 0 && NumeroPosicao < 5)
            {
                NumeroPosicao--;
                MoverDireita();
                FileiraOficina.AnimaRodaDireita();
            }

        }
        if (CenarioDasEpocas[1].activeSelf == true)
        {
            if (NumeroPosicao > 0 && NumeroPosicao < 9)
            {
                NumeroPosicao--;
                MoverDireita();
                FileiraOficina.AnimaRodaDireita();
            }

        }
        if (CenarioDasEpocas[2].activeSelf == true)
        {
            if (NumeroPosicao > 0 && NumeroPosicao < 13)
            {
                NumeroPosicao--;
                MoverDireita();
                FileiraOficina.AnimaRodaDireita();
            }

        }

    }

    /// <summary>
    /// Only resets the index; no trigger fires, so the Animators stay where they are while Update
    /// switches the sheet and blocker on the next frame.
    /// </summary>
    public void ZerarPosicao()
    {
        NumeroPosicao = 0;
    }

    /// <summary>
    /// Fires on all three Animators the trigger for the step that arrives at the current slot: slot
    /// n from 1 to 12 gives carro{n}e{n+1}, slot 0 gives carro1parado. BotaoEsquerda calls it only
    /// after incrementing, so from there n is 1 to 12.
    /// </summary>
    public void MoverEsquerda()
    {
        if (NumeroPosicao == 0)
        {
            FileiraCarro.SetTrigger("carro1parado");
            FileiraNomeCarro.SetTrigger("carro1parado");
            FileiraBtCentro.SetTrigger("carro1parado");
        }
        if (NumeroPosicao == 1)
        {
            FileiraCarro.SetTrigger("carro1e2");
            FileiraNomeCarro.SetTrigger("carro1e2");
            FileiraBtCentro.SetTrigger("carro1e2");
        }
        if (NumeroPosicao == 2)
        {
            FileiraCarro.SetTrigger("carro2e3");
            FileiraNomeCarro.SetTrigger("carro2e3");
            FileiraBtCentro.SetTrigger("carro2e3");
        }
        if (NumeroPosicao == 3)
        {
            FileiraCarro.SetTrigger("carro3e4");
            FileiraNomeCarro.SetTrigger("carro3e4");
            FileiraBtCentro.SetTrigger("carro3e4");
        }
        if (NumeroPosicao == 4)
        {
            FileiraCarro.SetTrigger("carro4e5");
            FileiraNomeCarro.SetTrigger("carro4e5");
            FileiraBtCentro.SetTrigger("carro4e5");
        }
        if (NumeroPosicao == 5)
        {
            FileiraCarro.SetTrigger("carro5e6");
            FileiraNomeCarro.SetTrigger("carro5e6");
            FileiraBtCentro.SetTrigger("carro5e6");
        }
        if (NumeroPosicao == 6)
        {
            FileiraCarro.SetTrigger("carro6e7");
            FileiraNomeCarro.SetTrigger("carro6e7");
            FileiraBtCentro.SetTrigger("carro6e7");
        }
        if (NumeroPosicao == 7)
        {
            FileiraCarro.SetTrigger("carro7e8");
            FileiraNomeCarro.SetTrigger("carro7e8");
            FileiraBtCentro.SetTrigger("carro7e8");
        }
        if (NumeroPosicao == 8)
        {
            FileiraCarro.SetTrigger("carro8e9");
            FileiraNomeCarro.SetTrigger("carro8e9");
            FileiraBtCentro.SetTrigger("carro8e9");
        }
        if (NumeroPosicao == 9)
        {
            FileiraCarro.SetTrigger("carro9e10");
            FileiraNomeCarro.SetTrigger("carro9e10");
            FileiraBtCentro.SetTrigger("carro9e10");
        }
        if (NumeroPosicao == 10)
        {
            FileiraCarro.SetTrigger("carro10e11");
            FileiraNomeCarro.SetTrigger("carro10e11");
            FileiraBtCentro.SetTrigger("carro10e11");
        }
        if (NumeroPosicao == 11)
        {
            FileiraCarro.SetTrigger("carro11e12");
            FileiraNomeCarro.SetTrigger("carro11e12");
            FileiraBtCentro.SetTrigger("carro11e12");
        }
        if (NumeroPosicao == 12)
        {
            FileiraCarro.SetTrigger("carro12e13");
            FileiraNomeCarro.SetTrigger("carro12e13");
            FileiraBtCentro.SetTrigger("carro12e13");
        }
    }

    /// <summary>
    /// Backward counterpart: slot n from 0 to 11 gives carro{n+2}v{n+1}, so arriving at 2 from 3
    /// fires carro4v3. There is no case for 12 because BotaoDireita always lowers the value first
    /// and cannot leave it at 12.
    /// </summary>
    public void MoverDireita()
    {
        if (NumeroPosicao == 0)
        {
            // At slot 0 carro1parado is set right after carro2v1 on each Animator, so both
            // triggers are pending together.
            FileiraCarro.SetTrigger("carro2v1");
            FileiraCarro.SetTrigger("carro1parado");
            FileiraNomeCarro.SetTrigger("carro2v1");
            FileiraNomeCarro.SetTrigger("carro1parado");
            FileiraBtCentro.SetTrigger("carro2v1");
            FileiraBtCentro.SetTrigger("carro1parado");
        }
        if (NumeroPosicao == 1)
        {
            FileiraCarro.SetTrigger("carro3v2");
            FileiraNomeCarro.SetTrigger("carro3v2");
            FileiraBtCentro.SetTrigger("carro3v2");
        }
        if (NumeroPosicao == 2)
        {
            FileiraCarro.SetTrigger("carro4v3");
            FileiraNomeCarro.SetTrigger("carro4v3");
            FileiraBtCentro.SetTrigger("carro4v3");
        }
        if (NumeroPosicao == 3)
        {
            FileiraCarro.SetTrigger("carro5v4");
            FileiraNomeCarro.SetTrigger("carro5v4");
            FileiraBtCentro.SetTrigger("carro5v4");
        }
        if (NumeroPosicao == 4)
        {
            FileiraCarro.SetTrigger("carro6v5");
            FileiraNomeCarro.SetTrigger("carro6v5");
            FileiraBtCentro.SetTrigger("carro6v5");
        }
        if (NumeroPosicao == 5)
        {
            FileiraCarro.SetTrigger("carro7v6");
            FileiraNomeCarro.SetTrigger("carro7v6");
            FileiraBtCentro.SetTrigger("carro7v6");
        }
        if (NumeroPosicao == 6)
        {
            FileiraCarro.SetTrigger("carro8v7");
            FileiraNomeCarro.SetTrigger("carro8v7");
            FileiraBtCentro.SetTrigger("carro8v7");
        }
        if (NumeroPosicao == 7)
        {
            FileiraCarro.SetTrigger("carro9v8");
            FileiraNomeCarro.SetTrigger("carro9v8");
            FileiraBtCentro.SetTrigger("carro9v8");
        }
        if (NumeroPosicao == 8)
        {
            FileiraCarro.SetTrigger("carro10v9");
            FileiraNomeCarro.SetTrigger("carro10v9");
            FileiraBtCentro.SetTrigger("carro10v9");
        }
        if (NumeroPosicao == 9)
        {
            FileiraCarro.SetTrigger("carro11v10");
            FileiraNomeCarro.SetTrigger("carro11v10");
            FileiraBtCentro.SetTrigger("carro11v10");
        }
        if (NumeroPosicao == 10)
        {
            FileiraCarro.SetTrigger("carro12v11");
            FileiraNomeCarro.SetTrigger("carro12v11");
            FileiraBtCentro.SetTrigger("carro12v11");
        }
        if (NumeroPosicao == 11)
        {
            FileiraCarro.SetTrigger("carro13v12");
            FileiraNomeCarro.SetTrigger("carro13v12");
            FileiraBtCentro.SetTrigger("carro13v12");
        }
    }

    /// <summary>
    /// Activates only the sheet whose index equals NumeroPosicao and hides the rest; VisorAtivo is
    /// set again every frame that sheet is shown. If NumeroPosicao is past the end of FichaCarro,
    /// every sheet is hidden.
    /// </summary>
    public void Ficha_Carro()
    {
        for (int i = 0; i < FichaCarro.Count; i++)
        {
            if (i == NumeroPosicao)
            {
                FichaCarro[i].SetActive(true);
                FichaCarroAnima[i].SetTrigger("VisorAtivo");
            }
            else
            {
                FichaCarro[i].SetActive(false);
            }
        }

    }

    /// <summary>
    /// BloqueadorBtao is shown exactly at slot 0, the one slot where BotaoDireita's guard rejects a
    /// press.
    /// </summary>
    public void BoqueioEsquerda()
    {
        if (NumeroPosicao == 0)
        {
            BloqueadorBtao.SetActive(true);
        }
        else
        {
            if (NumeroPosicao != 0)
            {
                BloqueadorBtao.SetActive(false);
            }
        }
    }
}
