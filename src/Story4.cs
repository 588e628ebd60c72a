/*
 * Shows a nine-sentence story in a TextMeshPro label, advancing one sentence per Jump press, mouse
 * click or new touch, and then loads the Nivel4_1 scene. Awake either skips the story and goes
 * straight to Nivel4_1 when the LemurData on the ControladorDeDatos object reports n4_1Passed, or
 * it shows the first sentence. Update then steps through the remaining sentences, with contador as
 * its only state. Both methods size the font from the screen width, and every path into Nivel4_1
 * stores that name in lastLevelPlayed before loading.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using TMPro;

public class Story4 : MonoBehaviour {

    /// <summary>
    /// Number of the sentence on screen. It starts at 1 because Awake has already shown texto1, and
    /// each accepted input raises it by one.
    /// </summary>
    public int contador = 1;

    private string texto1 = "The lemur was increasingly angry, because his father wasn't in that cave either.";
    private string texto2 = "But he had walked its lengthy tunnels for hours.";
    private string texto3 = "And now the lemur didn't know how to return.";
    private string texto4 = "He searched and looked for a hole through which the sunlight could be seen.";
    private string texto5 = "Or where he could feel the fresh wind from outside.";
    private string texto6 = "And finally, almost by chance, he found a way out.";
    private string texto7 = "But it was not the entry he had used before.";
    private string texto8 = "The landscape was totally unknown to him. There were no hills or mountains, only deep abysses.";
    private string texto9 = "So now the lemur not only had to find his bear father. He also had to get out of there.";

    void Awake() {
		// Width breakpoints: up to 900 px gives size 54, 901 to 1080 px gives 72, and anything
		// wider gives 108. A 1080-wide screen gets 72.
		if (Screen.width <= 900) {
			GetComponent<TextMeshProUGUI>().fontSize = 54f;
		}
		else if (Screen.width <= 1080) {
			GetComponent<TextMeshProUGUI>().fontSize = 72f;
		}
		else {
			GetComponent<TextMeshProUGUI>().fontSize = 108f;
		}

        // Players who have passed n4_1 skip the story. lastLevelPlayed is set before the load so
        // that YouWon can later look up this level's star thresholds.
        if (GameObject.Find("ControladorDeDatos").GetComponent<LemurData>().n4_1Passed) {
            GameObject.Find("ControladorDeDatos").GetComponent<LemurData>().lastLevelPlayed = "Nivel4_1";
            SceneManager.LoadScene("Nivel4_1");
        } else {
            GetComponent<TextMeshProUGUI>().text = texto1;  
        }
    }
    void Update()
    {
		// The font size is recomputed every frame so it follows changes in screen width.
		if (Screen.width <= 900) {
			GetComponent<TextMeshProUGUI>().fontSize = 54f;
		}
		else if (Screen.width <= 1080) {
			GetComponent<TextMeshProUGUI>().fontSize = 72f;
		}
		else {
			GetComponent<TextMeshProUGUI>().fontSize = 108f;
		}

        // && binds tighter than ||, so the touch part only counts when there is a touch and the
        // first one has just begun.
        if(Input.GetButtonDown("Jump") || Input.GetMouseButtonDown(0) || Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Began) {
            // These are separate ifs, but only one of them can match because contador changes only
            // after them. Press 1 shows texto2, press 8 shows texto9, and press 9 loads the level.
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
            if(contador >= 9) {
                GameObject.Find("ControladorDeDatos").GetComponent<LemurData>().lastLevelPlayed = "Nivel4_1";
                SceneManager.LoadScene("Nivel4_1");
            }
            // This also runs on the press that loads the scene.
            contador++;
        }
    }
}
