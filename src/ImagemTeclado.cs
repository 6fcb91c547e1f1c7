using UnityEngine;
using UnityEngine.UI;

public class ImagemTeclado : MonoBehaviour
{
    public GameObject CientistaCorrida;

    public GameObject ImageTeclado;


    // Start is called before the first frame update
    void Start()
    {
        



    }

    // Update is called once per frame
    void Update()
    {

        // The keyboard image follows CientistaCorrida every frame, so a toggle made elsewhere is
        // overwritten on the next frame.
        if (CientistaCorrida.activeSelf)
        {


            ImageTeclado.SetActive(true);
        }else
        {

            ImageTeclado.SetActive(false);
        }





    }
}
