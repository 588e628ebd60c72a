/*
 * Toggles the saved sound and music settings from menu buttons: each method reads the current flag
 * from LemurData, calls the opposite setter, which saves at once, and shows the button for the new
 * state while hiding the other.
 */
using UnityEngine;

public class Options : MonoBehaviour
{
    public GameObject botonSoundOn;
    public GameObject botonSoundOff;
    public GameObject botonMusicOn;
    public GameObject botonMusicOff;

    public void BotonMusic()
    {
        // The flag is read before it changes, so the branch follows the old state; for example,
        // music on leads to DesactivarMusica and the off button being shown.
        if(GameObject.Find("ControladorDeDatos").GetComponent<LemurData>().musicOn)
        {
            GameObject.Find("ControladorDeDatos").GetComponent<LemurData>().DesactivarMusica();
            botonMusicOn.SetActive(false);
            botonMusicOff.SetActive(true);
        }
        else
        {
            GameObject.Find("ControladorDeDatos").GetComponent<LemurData>().ActivarMusica();
            botonMusicOn.SetActive(true);
            botonMusicOff.SetActive(false);
        }
    }
    public void BotonSound()
    {
        if (GameObject.Find("ControladorDeDatos").GetComponent<LemurData>().soundOn)
        {
            GameObject.Find("ControladorDeDatos").GetComponent<LemurData>().DesactivarSonido();
            botonSoundOn.SetActive(false);
            botonSoundOff.SetActive(true);
        }
        else
        {
            GameObject.Find("ControladorDeDatos").GetComponent<LemurData>().ActivarSonido();
            botonSoundOn.SetActive(true);
            botonSoundOff.SetActive(false);
        }
    }

}
