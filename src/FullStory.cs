using UnityEngine;

public class FullStory : MonoBehaviour
{
    public GameObject botonStory;

    // Start is called before the first frame update
    void Start()
    {
        if(GameObject.Find("ControladorDeDatos").GetComponent<LemurData>().n5_5Passed)
        {
            botonStory.SetActive(true);
        }
        else
        {
            botonStory.SetActive(false);
        }
    }
}
