/*
 * Shows the first nine story lines, one per press or new touch, then a blank text with the tapJump
 * object shown, and then starts the "Nivel1_1" scene. If the LemurData on "ControladorDeDatos"
 * already reports n1_1Passed, Awake skips the story and loads the level at once. Either path first
 * stores "Nivel1_1" in lastLevelPlayed on that same LemurData.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using TMPro;

public class Story1 : MonoBehaviour
{
    /// <summary>
    /// Assigned in the Inspector and only ever activated here, on the ninth press, when the story
    /// text is cleared; the tenth press then loads the level.
    /// </summary>
    public GameObject tapJump;
	public int contador = 1;

	string texto1 = "A long time ago, on Madagascar island, there was a very special lemur.";
	string texto2 = "He never met his parents, but a bear found him and raised him.";
	string texto3 = "This bear was like a father to him. He taught him many things.";
	string texto4 = "He taught him to live in the jungle. He taught him to look for food.";
	string texto5 = "But one day the bear disappeared without a trace.";
	string texto6 = "The lemur didn't know what to do. He was afraid and lonely. The jungle was a dangerous place.";
	string texto7 = "The lemur got angry because of his bad luck. He got angry with everything and everyone.";
	string texto8 = "But he decided he could not leave his bear father, so he went looking for him.";
	string texto9 = "If his bear father was still somewhere in that jungle, he would find him.";

	private void Awake()
	{
		if(Screen.width <= 900){

			GetComponent<TextMeshProUGUI> ().fontSize = 54;

		}else if(Screen.width <= 1080){

			GetComponent<TextMeshProUGUI> ().fontSize = 72;

		}
		else{

			GetComponent<TextMeshProUGUI> ().fontSize = 108;
		}

        // GameObject.Find needs an active "ControladorDeDatos" object carrying a LemurData;
        // without one, this line throws before any text is set.
        if (GameObject.Find("ControladorDeDatos").GetComponent<LemurData>().n1_1Passed){
            LemurData dataController = GameObject.Find("ControladorDeDatos").GetComponent<LemurData>();
            dataController.lastLevelPlayed = "Nivel1_1";
            SceneManager.LoadScene("Nivel1_1");
        }
        else
        {
            GetComponent<TextMeshProUGUI>().text = texto1;
        }
	}

	// Update is called once per frame
	void Update()
	{
		// Same width thresholds as Awake (900 and 1080), rechecked every frame.
		if(Screen.width <= 900){

			GetComponent<TextMeshProUGUI> ().fontSize = 54;

		}else if(Screen.width <= 1080){

			GetComponent<TextMeshProUGUI> ().fontSize = 72;

		}else{

			GetComponent<TextMeshProUGUI> ().fontSize = 108;
		}

		if (Input.GetButtonDown("Jump") || Input.GetMouseButtonDown(0) ||
			Input.touchCount > 0 &&
			Input.GetTouch(0).phase == TouchPhase.Began)
		{

            if (contador == 1){
                GetComponent<TextMeshProUGUI>().text = texto2;
            }

            if (contador == 2){
                GetComponent<TextMeshProUGUI>().text = texto3;
            }

            if (contador == 3){
                GetComponent<TextMeshProUGUI>().text = texto4;
            }

            if (contador == 4){
                GetComponent<TextMeshProUGUI>().text = texto5;
            }

            if (contador == 5){
                GetComponent<TextMeshProUGUI>().text = texto6;
            }

            if (contador == 6){
                GetComponent<TextMeshProUGUI>().text = texto7;
            }

            if (contador == 7){
                GetComponent<TextMeshProUGUI>().text = texto8;
            }

            if (contador == 8){
                GetComponent<TextMeshProUGUI>().text = texto9;
            }

            // On the ninth press, with contador at 9, the text is blanked and tapJump is revealed
            // instead of a tenth line.
            if (contador == 9){
                GetComponent<TextMeshProUGUI>().text = "";
                tapJump.SetActive(true);
            }

            // The tenth press records the level in LemurData before loading it, the same way the
            // skip path in Awake does.
            if (contador >= 10){

                LemurData dataController = GameObject.Find("ControladorDeDatos").GetComponent<LemurData>();
                dataController.lastLevelPlayed = "Nivel1_1";
                SceneManager.LoadScene("Nivel1_1");
			}

			contador++;

		}

	}
}
