/*
 * When the options screen starts, shows the sound and music buttons that match the current
 * LemurData settings.
 */
using UnityEngine;

public class OptionsStart : MonoBehaviour
{
    public GameObject botonSoundOn;
    public GameObject botonSoundOff;
    public GameObject botonMusicOn;
    public GameObject botonMusicOff;

    void Start()
    {
        if(GameObject.Find("ControladorDeDatos").GetComponent<LemurData>().musicOn)
        {
            // Only one button of each pair is activated here; the other keeps whatever active
            // state the scene gives it.
            botonMusicOn.SetActive(true);
        }
        else
        {
            botonMusicOff.SetActive(true);
        }
        if (GameObject.Find("ControladorDeDatos").GetComponent<LemurData>().soundOn)
        {
            botonSoundOn.SetActive(true);
        }
        else
        {
            botonSoundOff.SetActive(true);
        }
    }
}
