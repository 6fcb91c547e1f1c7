/*
 * Fires a left or right spin trigger on 29 wheel animators held in RodasDosCarros, one call per
 * button press. Nothing runs per frame, and the two public methods each set the same trigger on
 * indices 0 through 28 in order.
 */
using System.Collections.Generic;
using UnityEngine;

public class MovimentarRodaOficina : MonoBehaviour
{
    // Start is called before the first frame update
    public List<Animator> RodasDosCarros;
    /// <summary>
    /// Start and Update are empty, so the wheels move only when a button calls one of the methods
    /// below.
    /// </summary>
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    /// <summary>
    /// RodasDosCarros needs at least 29 entries. A shorter list throws ArgumentOutOfRangeException
    /// at the first missing index, after the earlier wheels have already been triggered, and any
    /// entries past index 28 are never triggered.
    /// </summary>
    public void AnimaRodaEsquerda(){
        // SetTrigger leaves the trigger set until the state machine consumes it in a transition,
        // so repeated presses before that do not stack.
        RodasDosCarros[0].SetTrigger("GiraEsquerda");
        RodasDosCarros[1].SetTrigger("GiraEsquerda");
        RodasDosCarros[2].SetTrigger("GiraEsquerda");
        RodasDosCarros[3].SetTrigger("GiraEsquerda");
        RodasDosCarros[4].SetTrigger("GiraEsquerda");
        RodasDosCarros[5].SetTrigger("GiraEsquerda");
        RodasDosCarros[6].SetTrigger("GiraEsquerda");
        RodasDosCarros[7].SetTrigger("GiraEsquerda");
        RodasDosCarros[8].SetTrigger("GiraEsquerda");
        RodasDosCarros[9].SetTrigger("GiraEsquerda");
        RodasDosCarros[10].SetTrigger("GiraEsquerda");
        RodasDosCarros[11].SetTrigger("GiraEsquerda");
        RodasDosCarros[12].SetTrigger("GiraEsquerda");
        RodasDosCarros[13].SetTrigger("GiraEsquerda");
        RodasDosCarros[14].SetTrigger("GiraEsquerda");
        RodasDosCarros[15].SetTrigger("GiraEsquerda");
        RodasDosCarros[16].SetTrigger("GiraEsquerda");
        RodasDosCarros[17].SetTrigger("GiraEsquerda");
        RodasDosCarros[18].SetTrigger("GiraEsquerda");
        RodasDosCarros[19].SetTrigger("GiraEsquerda");
        RodasDosCarros[20].SetTrigger("GiraEsquerda");
        RodasDosCarros[21].SetTrigger("GiraEsquerda");
        RodasDosCarros[22].SetTrigger("GiraEsquerda");
        RodasDosCarros[23].SetTrigger("GiraEsquerda");
        RodasDosCarros[24].SetTrigger("GiraEsquerda");
        RodasDosCarros[25].SetTrigger("GiraEsquerda");
        RodasDosCarros[26].SetTrigger("GiraEsquerda");
        RodasDosCarros[27].SetTrigger("GiraEsquerda");
        // Index 28 is the last wheel reached.
        RodasDosCarros[28].SetTrigger("GiraEsquerda");
    }

    /// <summary>
    /// Mirrors the left spin with the GiraDireita trigger, so the Animator controllers must define
    /// a trigger with this exact name for a wheel to react.
    /// </summary>
    public void AnimaRodaDireita(){
        RodasDosCarros[0].SetTrigger("GiraDireita");
        RodasDosCarros[1].SetTrigger("GiraDireita");
        RodasDosCarros[2].SetTrigger("GiraDireita");
        RodasDosCarros[3].SetTrigger("GiraDireita");
        RodasDosCarros[4].SetTrigger("GiraDireita");
        RodasDosCarros[5].SetTrigger("GiraDireita");
        RodasDosCarros[6].SetTrigger("GiraDireita");
        RodasDosCarros[7].SetTrigger("GiraDireita");
        RodasDosCarros[8].SetTrigger("GiraDireita");
        RodasDosCarros[9].SetTrigger("GiraDireita");
        RodasDosCarros[10].SetTrigger("GiraDireita");
        RodasDosCarros[11].SetTrigger("GiraDireita");
        RodasDosCarros[12].SetTrigger("GiraDireita");
        RodasDosCarros[13].SetTrigger("GiraDireita");
        RodasDosCarros[14].SetTrigger("GiraDireita");
        RodasDosCarros[15].SetTrigger("GiraDireita");
        RodasDosCarros[16].SetTrigger("GiraDireita");
        RodasDosCarros[17].SetTrigger("GiraDireita");
        RodasDosCarros[18].SetTrigger("GiraDireita");
        RodasDosCarros[19].SetTrigger("GiraDireita");
        RodasDosCarros[20].SetTrigger("GiraDireita");
        RodasDosCarros[21].SetTrigger("GiraDireita");
        RodasDosCarros[22].SetTrigger("GiraDireita");
        RodasDosCarros[23].SetTrigger("GiraDireita");
        RodasDosCarros[24].SetTrigger("GiraDireita");
        RodasDosCarros[25].SetTrigger("GiraDireita");
        RodasDosCarros[26].SetTrigger("GiraDireita");
        RodasDosCarros[27].SetTrigger("GiraDireita");
        // Uses the same index range and order as the left spin, so a missing entry fails at the
        // same index in both methods.
        RodasDosCarros[28].SetTrigger("GiraDireita");
    }
}
