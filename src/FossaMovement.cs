/*
 * Patrols an enemy back and forth along x on each physics step and resolves its first contact with
 * the Player-tagged object. The patrol runs between the start x and the start x plus or minus
 * alcance, on the side given by the starting sign of sentido, and the x scale flips at each turn.
 * On contact, a player high enough above the enemy kills it and bounces; otherwise the player
 * dies. The player object comes from EnemigosPadre on the parent.
 */
using UnityEngine;

public class FossaMovement : MonoBehaviour
{
    /// <summary>
    /// Each fixed step moves velocidad * sentido along x, so -1 with the default speed moves 0.027
    /// units left per step.
    /// </summary>
    public int sentido = -1;
    public float alcance;
    public float velocidad = 0.027f;
    float posXinicio;
    int sentidoInicial;
    bool haMuerto = false;

    bool firstTime = true;
    Animator animator;
    AudioSource[] audioSources;
    GameObject personaje;
    // Start is called before the first frame update
    void Start()
    {
        // The start position and starting direction are fixed here and define the patrol bounds
        // for the object's whole life.
        posXinicio = transform.position.x;
        sentidoInicial = sentido;
        animator = GetComponent<Animator>();
        audioSources = GetComponents<AudioSource>();
    }

    void FixedUpdate()
    {
        // Example: start x 5, sentido -1 and alcance 3 move the enemy left until x is 2 or less,
        // then right until x passes 5, then left again.
        if (sentidoInicial > 0)
        {
            if ((transform.position.x >= posXinicio + alcance) || (transform.position.x < posXinicio))
            {
                sentido = sentido * -1;
                transform.localScale = new Vector3(transform.localScale.x * -1, transform.localScale.y, transform.localScale.z);
            }
        }
        else
        {
            if ((transform.position.x <= posXinicio - alcance) || (transform.position.x > posXinicio))
            {
                sentido = sentido * -1;
                transform.localScale = new Vector3(transform.localScale.x * -1, transform.localScale.y, transform.localScale.z);
            }
        }

        // The bound checks still run after death, but the position no longer changes.
        if (!haMuerto)
        {
            transform.position = new Vector3(transform.position.x + velocidad * sentido, transform.position.y, transform.position.z);
        }
    }

    void OnTriggerEnter2D(Collider2D col)
    {
        // firstTime lets only the first Player contact count, so a single touch cannot both kill
        // the enemy and kill the player.
        if (col.tag == "Player" && firstTime)
        {
            firstTime = false;

            // Morir
            if ((col.transform.position.y - 1) >= transform.position.y)
            {
                // This branch runs when the player's y minus 1 is at or above the enemy's y, for
                // example a player at 2.5 over an enemy at 1.4. The first AudioSource plays only
                // when LemurData.soundOn is true.
                if (GameObject.Find("ControladorDeDatos").GetComponent<LemurData>().soundOn)
                {
                    audioSources[0].Play();
                }
                // Requires a parent carrying EnemigosPadre whose personaje is assigned.
                personaje = transform.parent.GetComponent<EnemigosPadre>().personaje;
                personaje.GetComponent<PlayerMovement>().SaltoMuerte();
                animator.SetBool("haMuerto", true);
                haMuerto = true;
                // The enemy is squashed to a y scale of 0.27 and lowered 0.7 units. haMuerto stops
                // its movement during the one-second delay before Destroy.
                transform.localScale = new Vector3(transform.localScale.x, 0.27f, transform.localScale.z);
                transform.position = new Vector3(transform.position.x, transform.position.y - 0.7f, transform.position.z);
                Destroy(transform.gameObject, 1);
            }
            else
            {
                // This path uses the second AudioSource, so the object needs at least two of them.
                if (GameObject.Find("ControladorDeDatos").GetComponent<LemurData>().soundOn)
                {
                    audioSources[1].Play();
                }
                personaje = transform.parent.GetComponent<EnemigosPadre>().personaje;
                personaje.GetComponent<PlayerMovement>().Muerte();
            }
        }
    }
}
