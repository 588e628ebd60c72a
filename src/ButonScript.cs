/*
 * Handles menu button actions: it loads a scene, plays a select sound when sound is on in
 * LemurData, and quits the app.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ButonScript : MonoBehaviour
{
    private AudioSource audioSource;
    // Start is called before the first frame update
    void Start()
    {
        // The click sound comes from the parent's AudioSource, which is fetched in Start and used
        // by SonidoSelect.
        audioSource = transform.parent.GetComponent<AudioSource>();
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void CargarEscena(string escena)
    {
        // The five story scenes load without updating lastLevelPlayed; any other scene name is
        // stored first.
        if(escena=="Nivel1_Story" || escena =="Nivel2_Story" || escena=="Nivel3_Story" || escena=="Nivel4_Story" || escena=="Nivel5_Story"){
            
        }else{
            GameObject.Find("ControladorDeDatos").GetComponent<LemurData>().lastLevelPlayed = escena;
        }
        
        SceneManager.LoadScene(escena);
    }

    public void SonidoSelect()
    {
        if(GameObject.Find("ControladorDeDatos").GetComponent<LemurData>().soundOn){
            audioSource.Play();
        }
    }

    public void SalirApp ()
    {
        Application.Quit();
    }
}
