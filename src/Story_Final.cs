/*
 * Shows the nine closing story lines, one per press of Jump, a left click or a new touch, and
 * after the last one returns to the "Inicio" scene. Unlike the earlier story scripts, it reads no
 * saved progress, so Awake always shows texto1 first, and it has no Escape shortcut.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using TMPro;

public class Story_Final : MonoBehaviour
{
    /// <summary>
    /// Equals 1 while texto1 shows; press n shows texto(n + 1), so texto9 appears on the eighth
    /// press and the ninth press loads "Inicio".
    /// </summary>
    public int contador = 1;

	string texto1 = "And there, at the end of the road, after traveling through the whole island...";
	string texto2 = "The lemur finally found his bear father! He was disoriented, but he was fine.";
	string texto3 = "His bear father looked at him and said:";
	string texto4 = "\"I'm sorry, son. While I was looking for food, some evil crows made me lose my way.\"";
	string texto5 = "\"I arrived here after walking day and night. I can't believe you came here just to find me.\"";
	string texto6 = "\"I'm so proud of you.\"";
	string texto7 = "The lemur realized that, after this quest, he himself had changed.";
	string texto8 = "The adventure had made him stronger. He had learned many things.";
	string texto9 = "And the lemur wasn't angry anymore.";

	private void Awake()
	{
		// Up to 900 pixels wide gives 54, up to 1080 gives 72, and anything wider gives 108; a
		// 1920-wide screen gets 108.
		if(Screen.width <= 900){

			GetComponent<TextMeshProUGUI> ().fontSize = 54;

		}else if(Screen.width <= 1080){

			GetComponent<TextMeshProUGUI> ().fontSize = 72;

		}
		else{

			GetComponent<TextMeshProUGUI> ().fontSize = 108;
		}


		GetComponent<TextMeshProUGUI> ().text = texto1;
	}

	// Update is called once per frame
	void Update()
	{
		// Repeated every frame so the size tracks screen width changes made after Awake.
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

            // contador is still incremented below on this press, because LoadScene does not switch
            // scenes at the moment of the call.
            if (contador >= 9){

                SceneManager.LoadScene("Inicio");
			}

			contador++;

		}

	}
}
