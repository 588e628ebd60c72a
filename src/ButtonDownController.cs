/*
 * Logs a fixed message to the console whenever OnPointerDown is called.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class ButtonDownController : MonoBehaviour
{
    public GameObject player;
    public void OnPointerDown()
    {
        Debug.Log("HEY");
    }
}
