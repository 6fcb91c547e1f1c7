/*
 * Puts each of the 13 player cars back at its own fixed world start position.
 */
using System.Collections.Generic;
using UnityEngine;

public class Resetar_Corrida_Carros : MonoBehaviour
{
    public List<GameObject> CarrosJogador;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public void ResetarCarroJogador()
    {
         // Only world positions are set, with no change to velocity or rotation. CarrosJogador
         // needs at least 13 entries in this order, since each index has its own coordinates, and
         // a shorter list throws at the first missing index.
         CarrosJogador[0].transform.position = new Vector3(-3.56f, 0.13f, 0);

         CarrosJogador[1].transform.position = new Vector3(-3.7f, 0.23999989f, 0);

         CarrosJogador[2].transform.position = new Vector3(-3.37f, 0.43999994f, 0);

         CarrosJogador[3].transform.position = new Vector3(-3.4f, 0.03999996f, 0);

        CarrosJogador[4].transform.position = new Vector3(-4.34f, 0.5100001f, 0);

         CarrosJogador[5].transform.position = new Vector3(-4.62f, 0.00999999f, 0);

         CarrosJogador[6].transform.position = new Vector3(-4.83f, 0.120000005f, 0);

        CarrosJogador[7].transform.position = new Vector3(-4.31f, 0.2600001f, 0);

        CarrosJogador[8].transform.position = new Vector3(-4.66f, 0.44200003f, 0);

        CarrosJogador[9].transform.position = new Vector3(-4.28f, 0.18999994f, 0);

        CarrosJogador[10].transform.position = new Vector3(-4.22f, 0.13999999f, 0);

        CarrosJogador[11].transform.position = new Vector3(-4.47f, 0.21999991f, 0);

        CarrosJogador[12].transform.position = new Vector3(-4.44f, 0.37f, 0);
    }
}
