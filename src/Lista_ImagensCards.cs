/*
 * Holds only an Inspector-filled list of sprites, ImagensCardEra; its Start and Update do nothing.
 */
using System.Collections.Generic;
using UnityEngine;

public class Lista_ImagensCards : MonoBehaviour
{
    
    [Header("Listas Imagens Cards Era")]
    public List<Sprite> ImagensCardEra;        
    

    void Start()
    {
        
    }    

    void Update()
    {
        
    }

   
}
