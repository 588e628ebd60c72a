/*
 * Moves the auto-running player. Update turns tap, click or Jump-key input into the jump and
 * crouch flags, and FixedUpdate passes them with the constant runSpeed to
 * CharacterController2D.Move. While the player is alive and the victory box is hidden, FixedUpdate
 * also advances the level timer and writes it to two UI Text objects. Muerte stops movement and,
 * after 1.5 seconds, starts a scripted fall; SaltoMuerte gives a vertical bounce.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlayerMovement : MonoBehaviour
{
    public CharacterController2D controller;
    public float runSpeed = 40f;
    public float maxSpeed = 27f;
    public Animator animator;
    public GameObject recuadroVictoria;
    public GameObject physicalTilemap;

    float horizontalMove = 0f;
    public bool jump = false;
    bool crouch = false;
    AudioSource audioSourceCancion;
    AudioSource audioSourceSonidoSalto;

    bool haMuerto;
    bool animMuerte;

    Rigidbody2D rb;

    float cronometro;
    string textoTiempo;

    // Start is called before the first frame update
    void Start()
    {
        // Inicializar la música
        AudioSource[] audioSources = this.GetComponents<AudioSource>();
        // The order from GetComponents decides the roles: the first AudioSource is the music and
        // the second is the jump sound, so the object needs at least two.
        audioSourceCancion = audioSources[0];
        audioSourceSonidoSalto = audioSources[1];

        // Music is only ever switched on here, so when musicOn is false the source keeps the
        // enabled state it has in the scene.
        if(GameObject.Find("ControladorDeDatos").GetComponent<LemurData>().musicOn){
            audioSourceCancion.enabled = true;
        }

        // Movimiento !!!Al actualizar el tutorial, se han cambiado varios parámetros de movimiento!!!
        rb = this.GetComponent<Rigidbody2D>();

        // Tiempo del nivel
        cronometro = 0f;
    }

    // Update is called once per frame
    void Update(){
        horizontalMove = runSpeed;

        animator.SetFloat("Speed", Mathf.Abs(rb.velocity.magnitude));
        // Once the victory box shows or the player has died, forward input is zeroed, the music is
        // stopped every frame and jump and crouch input is ignored.
        if(recuadroVictoria.activeSelf || haMuerto){
            horizontalMove = 0;
            audioSourceCancion.Stop();
        }else{
            if (Input.GetButtonDown("Jump") || Input.GetMouseButtonDown(0) || (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Began))
            {
                jump = true;
                animator.SetBool("IsJumping", true);

                if(GameObject.Find("ControladorDeDatos").GetComponent<LemurData>().soundOn){
                    audioSourceSonidoSalto.Play();
                }
            }
        
            if (Input.GetButtonDown("Crouch"))
            {
                crouch = true;
            }
            else if (Input.GetButtonUp("Crouch"))
            {
                crouch = false;
            }
        }
    }

    void FixedUpdate () {
        // APARTADO: Manejo del nivel
        if(!haMuerto && !recuadroVictoria.activeSelf){
            // Cronómetro + Texto
            cronometro += Time.deltaTime;
            // Formats the time as minutes:seconds with two-digit seconds: 7.4 gives 0:07, 42.9
            // gives 0:42, 65.2 gives 1:05 and 135.8 gives 2:15.
            if(cronometro < 10){
                textoTiempo = "0:0" + Mathf.Floor(cronometro);
            }else if(cronometro < 60){
                textoTiempo = "0:" + Mathf.Floor(cronometro);
            }else if((cronometro % 60) < 10){
                textoTiempo = string.Empty+Mathf.Floor(cronometro/60)+":0"+Mathf.Floor(cronometro%60);
            }else{
                textoTiempo = string.Empty+Mathf.Floor(cronometro/60)+":"+Mathf.Floor(cronometro%60);
            }
            GameObject.Find("ContadorTiempo").GetComponent<Text>().text = textoTiempo;
            GameObject.Find("ContadorTiempoAbsoluto").GetComponent<Text>().text = string.Empty+cronometro;
        }

        // APARTADO: Control del player -------------------------------------------------------------------------------
        if(!haMuerto){
            // !! ESTE ES EL ÚNICO MOVIMIENTO DE LEMO-JUMP: Move whith move-Parameters !!
            controller.Move(horizontalMove * Time.fixedDeltaTime, crouch, jump);
        }else{
            // SPRITE VIDA = 0
            animator.SetBool("IsHurt", true);

            // Muerte en fallos de colisión
            transform.GetComponent<Rigidbody2D>().bodyType = RigidbodyType2D.Kinematic;
            // After Muerte the body is kinematic, so physics no longer moves it. Its velocity is
            // held at zero until AnimacionMuerte sets animMuerte 1.5 seconds later, and from then
            // on it sinks 0.3 units per physics step.
            if(animMuerte){
                transform.position = new Vector3(transform.position.x,transform.position.y-0.3f,transform.position.z);
            }else{
                transform.GetComponent<Rigidbody2D>().velocity = Vector3.zero;
            }
        }
       
        // Cleared every physics step, so one press leads to one Move call with jump set; a press
        // stays pending until the next FixedUpdate reads it.
        jump = false;

        // Caps total speed at maxSpeed and keeps the direction; with the default of 27, a speed of
        // 30 becomes 27.
        if(rb.velocity.magnitude>maxSpeed){
            rb.velocity = Vector3.ClampMagnitude(rb.velocity, maxSpeed);
        }
    }

    // Para desactivar booleanos individualmente
    public void OnLanding (){
        animator.SetBool("IsJumping", false);
    }
    public void OnCrouching (bool isCrouching){
        animator.SetBool("IsCrouching", isCrouching);
    }

    // APARTADO JUEGO
    public void Muerte (){
        // Activar sprite de la muerte en Player (canvas hijo)
        haMuerto = true;
        
        // Morir cayendo
        Invoke("AnimacionMuerte",1.5f);
    }
    /// <summary>
    /// Called by name through Invoke in Muerte, so renaming it stops the death fall.
    /// </summary>
    void AnimacionMuerte(){
        animMuerte = true;
    }

    // Efecto del bounce
    public void SaltoMuerte(){
        //Animacion de Salto - Rebote
         transform.GetComponent<Rigidbody2D>().velocity = new Vector3(0,10.0f,0);
        // On top of the direct upward velocity of 10, the flag is passed to the next
        // controller.Move call and then cleared.
        jump = true;
        animator.SetBool("IsJumping", true);
    }

    // Correcciones de salto
    void OnTriggerExit2D(Collider2D col){
        // Leaving a trigger tagged Grid marks the player as airborne, and the animator chooses
        // between rising and falling; OnLanding clears the flag.
        if(col.gameObject.tag == "Grid"){
            // IsJumping -> Si tal --> Que la maquina de estados se encargue de si es salto vertical o caída 
            animator.SetBool("IsJumping", true);
        }
    }

    void OnTriggerEnter2D(Collider2D col){
    }
}
