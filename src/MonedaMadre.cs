/*
 * Gives child coins one shared reference to the coin-counter text object.
 */
using UnityEngine;

public class MonedaMadre : MonoBehaviour
{
    public GameObject contadorMonedas;


}
