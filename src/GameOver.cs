/*
 * Sets up the game-over screen: the retry button reloads the level named in
 * LemurData.lastLevelPlayed, and the death sound component is enabled only when the sound setting
 * is on.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class GameOver : MonoBehaviour
{
    public GameObject retryButton;
    public AudioSource sonidoMorir;

    void Awake()
    {
        // The lambda reads lastLevelPlayed when the button is clicked, not when the listener is
        // added.
        retryButton.GetComponent<Button>().onClick.AddListener(() => CargarEscena(GameObject.Find("ControladorDeDatos").GetComponent<LemurData>().lastLevelPlayed)); // Boton reintentar último nivel

        //Activar sonido de muerte
        if(GameObject.Find("ControladorDeDatos").GetComponent<LemurData>().soundOn)
        {
            sonidoMorir.enabled = true;
        }
    }

    public void CargarEscena(string escena)
    {
        GameObject.Find("ControladorDeDatos").GetComponent<LemurData>().lastLevelPlayed = escena;
        SceneManager.LoadScene(escena);
    }
}
