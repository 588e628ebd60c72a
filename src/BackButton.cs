/*
 * Checks every frame for the Escape key and loads the scene named in EscenaAtras.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class BackButton : MonoBehaviour
{
    public string EscenaAtras;

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            SceneManager.LoadScene(EscenaAtras);
        }
    }
}
