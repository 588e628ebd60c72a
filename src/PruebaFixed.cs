/*
 * A MonoBehaviour that defines a FixedUpdate hook called on each physics step.
 */
using UnityEngine;

public class PruebaFixed : MonoBehaviour
{
    void FixedUpdate()
    {
    }
}
