using UnityEngine;

public class FecharTela : MonoBehaviour
{
    public GameObject TelaLogar;

    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }

    public void Desligar()
    {
        // This needs an active object tagged TelaLogin, because the tag search skips inactive
        // objects.
        TelaLogar = GameObject.FindGameObjectWithTag("TelaLogin");
        TelaLogar.SetActive(false);
    }
}
