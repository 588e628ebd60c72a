/*
 * Each physics step keeps the camera 3.36 units right of the character, leaving height and depth
 * unchanged.
 */
using UnityEngine;

public class MoverCamaraNormal : MonoBehaviour
{
    public GameObject personaje;

    void FixedUpdate()
    {
        //moverla solo en x 
        transform.position = new Vector3(personaje.transform.position.x + 3.36f, transform.position.y, transform.position.z);
    }
}
