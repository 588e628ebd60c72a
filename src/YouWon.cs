/*
 * Grades the end of a level when the player touches this trigger. Start looks up the coin and time
 * thresholds for the level named in LemurData's lastLevelPlayed. On contact, the script reads the
 * final time and coin count from two UI Text counters and shows the victory panel with one, two or
 * three stars. It then reports the result through NivelCompletado and plays the clip when soundOn
 * is set.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class YouWon : MonoBehaviour {

    public GameObject textoVictoria;
    public GameObject recuadroVictoria;
    public GameObject personaje;
    public GameObject Estrellas1;
    public GameObject Estrellas2; 
    public GameObject Estrellas3;
    private AudioSource audioSource;

    /// <summary>
    /// The number of seconds the final time must stay under for three stars. DimeTiempoEstrellas
    /// returns 61 for every level.
    /// </summary>
    private int tiempoEstrellas;
    private int monedasTresEstrellas;
    /// <summary>
    /// Derived in Start as the three-star coin count minus 9.
    /// </summary>
    private int monedasDosEstrellas;
    private float tiempoFinal;
    private int monedasFinal;
    private int estrellasFinal;

    void Start ()
    {
        audioSource = GetComponent<AudioSource>();

        // Thresholds are fixed once in Start, so lastLevelPlayed must already name this level when
        // the scene starts. The story scenes set it before loading.
        tiempoEstrellas = DimeTiempoEstrellas(GameObject.Find("ControladorDeDatos").GetComponent<LemurData>().lastLevelPlayed);
        monedasTresEstrellas = DimeMonedasTresEstrellas(GameObject.Find("ControladorDeDatos").GetComponent<LemurData>().lastLevelPlayed);
        // For Nivel1_1, 36 coins give three stars and 36 - 9 = 27 give two. An unlisted scene gets
        // 9, which makes its two-star bar 0.
        monedasDosEstrellas = monedasTresEstrellas - 9;
        Debug.Log("En este nivel se requiere un tiempo de " + tiempoEstrellas + "segundos y " + monedasTresEstrellas + "monedas");
    }

    void OnTriggerEnter2D(Collider2D col) {
        if (col.tag == "Player")
        {
            // Both counters are parsed from their displayed text, so each must show a plain number
            // or Parse throws.
            tiempoFinal = float.Parse(GameObject.Find("ContadorTiempoAbsoluto").GetComponent<Text>().text);
            monedasFinal = int.Parse(GameObject.Find("ContadorMonedas").GetComponent<Text>().text);
            textoVictoria.SetActive(true);
            recuadroVictoria.SetActive(true);
            Debug.Log("Has terminado en " + tiempoFinal + " tiempo y con " + monedasFinal + " monedas");

            // Three stars need a time strictly below the limit and enough coins, while two stars
            // depend on coins alone. For Nivel4_1 (thresholds 50 and 41), 45 coins in 58.3 s gives
            // two stars. 52 coins in exactly 61 s also gives two, since 61 is not below 61.
            if(tiempoFinal < tiempoEstrellas && monedasFinal >= monedasTresEstrellas) {
                Estrellas3.SetActive(true);
                estrellasFinal = 3;
                Debug.Log("Así que te llevas 3 estrellas");
            }
            else if(monedasFinal >= monedasDosEstrellas) {
                Estrellas2.SetActive(true);
                estrellasFinal = 2;
                Debug.Log("Así que te llevas 2 estrellas");
            }
            else {
                Estrellas1.SetActive(true);
                estrellasFinal = 1;
                Debug.Log("Así que te llevas 1 estrella");
            }
            // Receives the level name, the final time and the star count.
            GameObject.Find("ControladorDeDatos").GetComponent<LemurData>().NivelCompletado
            (GameObject.Find("ControladorDeDatos").GetComponent<LemurData>().lastLevelPlayed, tiempoFinal, estrellasFinal);

            if(GameObject.Find("ControladorDeDatos").GetComponent<LemurData>().soundOn) {
                audioSource.Play();
            }
        }
    }

    /// <summary>
    /// Maps a level scene name to its three-star coin count. Names that are not listed fall back to
    /// 9.
    /// </summary>
    int DimeMonedasTresEstrellas (string escena)
    {
        int devuelve = 9;
        if (escena == "Nivel1_1") { devuelve = 36; }
        if (escena == "Nivel1_2") { devuelve = 46; }
        if (escena == "Nivel1_3") { devuelve = 37; }
        if (escena == "Nivel1_4") { devuelve = 45; }
        if (escena == "Nivel1_5") { devuelve = 36; }
        if (escena == "Nivel2_1") { devuelve = 45; }
        if (escena == "Nivel2_2") { devuelve = 42; }
        if (escena == "Nivel2_3") { devuelve = 46; }
        if (escena == "Nivel2_4") { devuelve = 54; }
        if (escena == "Nivel2_5") { devuelve = 51; }
        if (escena == "Nivel3_1") { devuelve = 51; }
        if (escena == "Nivel3_2") { devuelve = 56; }
        if (escena == "Nivel3_3") { devuelve = 52; }
        if (escena == "Nivel3_4") { devuelve = 45;  }
        if (escena == "Nivel3_5") { devuelve = 42;  }
        if (escena == "Nivel4_1") { devuelve = 50;  }
        if (escena == "Nivel4_2") { devuelve = 47;  }
        if (escena == "Nivel4_3") { devuelve = 46;  }
        if (escena == "Nivel4_4") { devuelve = 52;  }
        if (escena == "Nivel4_5") { devuelve = 44;  }
        if (escena == "Nivel5_1") { devuelve = 39; }
        if (escena == "Nivel5_2") { devuelve = 35; }
        if (escena == "Nivel5_3") { devuelve = 39; }
        if (escena == "Nivel5_4") { devuelve = 40; }
        if (escena == "Nivel5_5") { devuelve = 42; }

        return devuelve;
    }

        /// <summary>
        /// Returns the same 61-second limit whatever scene name is passed.
        /// </summary>
        int DimeTiempoEstrellas (string escena)
    {
        int devuelve = 61;
        return devuelve;
    }
}
