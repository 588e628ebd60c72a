/*
 * Puts a fixed credits text into the attached TextMeshProUGUI and keeps its font size matched to
 * screen width: 36 up to 900 pixels, 63 up to 1080 and 81 above that.
 */
using UnityEngine;
using TMPro;
using System;

public class CreditosTexto : MonoBehaviour
{
    /// <summary>
    /// The year is read from the clock once, when the component instance is created.
    /// </summary>
    string texto = "· Game development and design by Brarodor Video Solutions.\n"+
                   "· Characters and menu design by Mara Vence.\n" +
                   "· Environment graphics by Tilo Brand.\n" +
                   "· Music by Sonora Audio.\n" +
                   "· Dedicated to the Example Family.\n\n" +
                   "© 2018 - " + DateTime.Now.Year + "\nbrarodor.example/angrylemur";

    void Awake()
    {
        if (Screen.width <= 900) { GetComponent<TextMeshProUGUI>().fontSize = 36; }
        else if (Screen.width <= 1080) { GetComponent<TextMeshProUGUI>().fontSize = 63; }
        else { GetComponent<TextMeshProUGUI>().fontSize = 81; }

        GetComponent<TextMeshProUGUI>().text = texto;
    }

    void Update()
    {
        // The font size is reapplied every frame, so it follows resolution or window changes. For
        // example, a width of 1000 gives 63.
        if (Screen.width <= 900) { GetComponent<TextMeshProUGUI>().fontSize = 36; }
        else if (Screen.width <= 1080) { GetComponent<TextMeshProUGUI>().fontSize = 63; }
        else { GetComponent<TextMeshProUGUI>().fontSize = 81; }
    }
}
