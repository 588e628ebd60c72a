/*
 * Moves the player's Rigidbody2D for PlayerMovement. Move sets the horizontal speed, slower while
 * crouching, and jumps when the feet touch solid ground. It raises alAterrizar when the player
 * comes down onto the ground and alAgacharse when crouching starts or stops; the scene links them
 * to PlayerMovement.OnLanding and PlayerMovement.OnCrouching.
 */
using UnityEngine;
using UnityEngine.Events;

public class CharacterController2D : MonoBehaviour
{
    public float velocidad = 10f;          // Unidades por segundo por cada unidad de move
    public float factorAgachado = 0.4f;    // Velocidad que queda al agacharse
    public float fuerzaSalto = 12f;        // Velocidad vertical del salto
    public float alturaPies = 1f;          // Distancia del centro a los pies
    public float radioSuelo = 0.2f;        // Radio de la comprobación de suelo

    public UnityEvent alAterrizar = new UnityEvent();
    public UnityEvent<bool> alAgacharse = new UnityEvent<bool>();

    bool enSuelo;
    bool agachado;

    public void Move(float move, bool crouch, bool jump)
    {
        Rigidbody2D rb = GetComponent<Rigidbody2D>();

        // Comprobar suelo bajo los pies
        bool estabaEnSuelo = enSuelo;
        enSuelo = false;
        Vector2 pies = new Vector2(transform.position.x, transform.position.y - alturaPies);
        foreach (Collider2D col in Physics2D.OverlapCircleAll(pies, radioSuelo))
        {
            if (col.gameObject != gameObject && !col.isTrigger)
            {
                enSuelo = true;
            }
        }
        if (enSuelo && !estabaEnSuelo && rb.velocity.y <= 0)
        {
            alAterrizar.Invoke();
        }

        // Agacharse
        if (crouch != agachado)
        {
            agachado = crouch;
            alAgacharse.Invoke(crouch);
        }
        if (crouch)
        {
            move *= factorAgachado;
        }

        // Correr y saltar
        rb.velocity = new Vector2(move * velocidad, rb.velocity.y);
        if (enSuelo && jump)
        {
            enSuelo = false;
            rb.velocity = new Vector2(rb.velocity.x, fuerzaSalto);
        }
    }
}
