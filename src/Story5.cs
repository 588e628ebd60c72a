/*
 * Plays the story that leads into Nivel5_1, one sentence per Jump press, click or new touch, in a
 * TextMeshPro label. When LemurData reports n5_1Passed, Awake goes straight to the level instead.
 * Otherwise it shows texto1 and leaves Update to advance through texto2 to texto9 by counting
 * inputs in contador. The font size is set from the screen width in both methods. lastLevelPlayed
 * is written as Nivel5_1 before either load.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using TMPro;

public class Story5 : MonoBehaviour {

    /// <summary>
    /// Starts at 1 to match texto1, which Awake shows. Each input shows the sentence for the
    /// current value and then adds one.
    /// </summary>
    public int contador = 1;

    private string texto1 = "When he got out of the highlands, the lemur discovered something new.";
    private string texto2 = "He had reached the southern part of the island.";
    private string texto3 = "The lemur had heard rumors about that zone.";
    private string texto4 = "They said that no one who entered that area, would go out again.";
    private string texto5 = "Would that be what had happened to his bear father?";
    private string texto6 = "The lemur had already searched all over the island but had not found him yet.";
    private string texto7 = "Since the lemur was already there, he decided that he would also search the mysterious zone.";
    private string texto8 = "It was the last place the lemur had left to search in the whole island.";
    private string texto9 = "And the last hope for him.";

    void Awake() {
		// The thresholds are 900 and 1080 pixels. For example, a 1000-wide screen gets 72 and a
		// 1920-wide screen gets 108.
		if (Screen.width <= 900) {
			GetComponent<TextMeshProUGUI>().fontSize = 54f;
		}
		else if (Screen.width <= 1080) {
			GetComponent<TextMeshProUGUI>().fontSize = 72f;
		}
		else {
			GetComponent<TextMeshProUGUI>().fontSize = 108f;
		}

        // If the level was already passed, the story is skipped entirely and its text is never
        // shown.
        if (GameObject.Find("ControladorDeDatos").GetComponent<LemurData>().n5_1Passed) {
            GameObject.Find("ControladorDeDatos").GetComponent<LemurData>().lastLevelPlayed = "Nivel5_1";
            SceneManager.LoadScene("Nivel5_1");
        } else {
            GetComponent<TextMeshProUGUI>().text = texto1;  
        }
    }
    void Update()
    {
		// This repeats the Awake sizing so the text adapts if the width changes while the scene
		// runs.
		if (Screen.width <= 900) {
			GetComponent<TextMeshProUGUI>().fontSize = 54f;
		}
		else if (Screen.width <= 1080) {
			GetComponent<TextMeshProUGUI>().fontSize = 72f;
		}
		else {
			GetComponent<TextMeshProUGUI>().fontSize = 108f;
		}

        // Any of the three inputs advances the story. The touch test only fires in the frame a
        // touch begins, so holding a finger down does not skip sentences.
        if(Input.GetButtonDown("Jump") || Input.GetMouseButtonDown(0) || Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Began) {
            if(contador == 1) {
                GetComponent<TextMeshProUGUI>().text = texto2;
            }
            if(contador == 2) {
                GetComponent<TextMeshProUGUI>().text = texto3;
            }
            if(contador == 3) {
                GetComponent<TextMeshProUGUI>().text = texto4;
            }
            if(contador == 4) {
                GetComponent<TextMeshProUGUI>().text = texto5;
            }
            if(contador == 5) {
                GetComponent<TextMeshProUGUI>().text = texto6;
            }
            if(contador == 6) {
                GetComponent<TextMeshProUGUI>().text = texto7;
            }
            if(contador == 7) {
                GetComponent<TextMeshProUGUI>().text = texto8;
            }
            if(contador == 8) {
                GetComponent<TextMeshProUGUI>().text = texto9;
            }
            // On the ninth input, after texto9 has been on screen, the level is recorded and
            // loaded.
            if(contador >= 9) {
                GameObject.Find("ControladorDeDatos").GetComponent<LemurData>().lastLevelPlayed = "Nivel5_1";
                SceneManager.LoadScene("Nivel5_1");
            }
            contador++;
        }
    }
}
