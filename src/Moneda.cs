/*
 * Counts a coin once when the player touches it: plays the parent's sound if sound is on, adds one
 * to the number in the parent's counter text, then removes the coin.
 */
using UnityEngine;
using UnityEngine.UI;

public class Moneda : MonoBehaviour
{
    GameObject contadorMonedas;
    int contador;
    AudioSource audioSource;

    bool firstTime = true;

    private void OnTriggerEnter2D(Collider2D col)
    {
        if (col.tag == "Player" && firstTime)
        {
            // Cleared first, so a second player trigger before Destroy takes effect cannot count
            // the coin twice.
            firstTime = false;
            audioSource = transform.parent.GetComponent<AudioSource>();
            if (GameObject.Find("ControladorDeDatos").GetComponent<LemurData>().soundOn)
            {
                audioSource.Play();
            }
            contadorMonedas = transform.parent.GetComponent<MonedaMadre>().contadorMonedas;
            // int.Parse throws if the counter text is not a whole number.
            contador = int.Parse(contadorMonedas.GetComponent<Text>().text);
            contador += 1;
            contadorMonedas.GetComponent<Text>().text = "" + contador;
            Destroy(transform.gameObject);
        }
    }
}
