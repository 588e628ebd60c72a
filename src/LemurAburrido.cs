/*
 * Counts up the animator's TiempoPasado float each physics step and, once it reaches 5, resets it
 * to a random whole number from -7 to -4.
 */
using UnityEngine;

public class LemurAburrido : MonoBehaviour
{
    public Animator animator;
    public Rigidbody2D m_Rigidbody2D;
    float tiempo;
    int random;

    void FixedUpdate()
    {
        tiempo = animator.GetFloat("TiempoPasado") + Time.deltaTime;
        animator.SetFloat("TiempoPasado", tiempo);
        if(tiempo >= 5){
            random = Random.Range(-7, -3);
            animator.SetFloat("TiempoPasado", random);
        }
    }
}
