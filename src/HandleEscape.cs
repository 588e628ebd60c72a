using UnityEngine;
using UnityEngine.SceneManagement;

public class HandleEscape : MonoBehaviour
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
