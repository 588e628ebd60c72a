using UnityEngine;

public class HawkMovement : MonoBehaviour
{
    public float velocidad = 0.075f;

    bool haMuerto = false;
    Animator animator;
    AudioSource[] audioSources;
    GameObject personaje;

    bool firstTime = true;

    // Start is called before the first frame update
    void Start()
    {
        animator = GetComponent<Animator>();
        audioSources = GetComponents<AudioSource>();
    }

    private void FixedUpdate()
    {
        if(!haMuerto)
            transform.position = new Vector3(transform.position.x - velocidad, transform.position.y, transform.position.z);
    }

    private void OnTriggerEnter2D(Collider2D col)
    {
        if (col.tag == "Player" && firstTime) //colision con el player
        {
            firstTime = false;
            if (col.transform.position.y - 1f >= transform.position.y) //si el player le cae encima
            {
                if(GameObject.Find("ControladorDeDatos").GetComponent<LemurData>().soundOn)
                {
                    audioSources[0].Play(); //Sonido de muerte
                }
                personaje = transform.parent.GetComponent<EnemigosPadre>().personaje; 
                personaje.GetComponent<PlayerMovement>().SaltoMuerte(); //le manda un salto al personaje
                animator.SetBool("haMuerto", true);
                haMuerto = true;
                Destroy(transform.gameObject, 0.5f); //destruye el halcón
            }
            else //si no le cae encima
            {
                if (GameObject.Find("ControladorDeDatos").GetComponent<LemurData>().soundOn)
                {

                    audioSources[1].Play(); //Sonido de muerte de player
                }
                personaje = transform.parent.GetComponent<EnemigosPadre>().personaje;
                personaje.GetComponent<PlayerMovement>().Muerte(); //muerte del player

            }
        }
    }
}
