/*
 * Holds the player reference that child enemies such as FossaMovement read from their parent when
 * the player touches them.
 */
using UnityEngine;

public class EnemigosPadre : MonoBehaviour
{
    public GameObject personaje = null;
}
