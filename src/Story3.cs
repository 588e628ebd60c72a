/*
 * Shows nine story lines, one per press or new touch, then stores "Nivel3_1" as lastLevelPlayed in
 * the LemurData on "ControladorDeDatos" and loads that scene. When that LemurData already has
 * n3_1Passed set, Awake stores the same name and loads the level straight away, so none of the
 * lines appear. The font size is chosen from the screen width in Awake and again on every frame.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using TMPro;

public class Story3 : MonoBehaviour
{
    /// <summary>
    /// Equals 1 while texto1 is showing. A press with contador n shows texto(n + 1), so texto9
    /// appears on the eighth press and the ninth press leaves for the level.
    /// </summary>
    public int contador = 1;

	string texto1 = "After spending all night in the jungle, the lemur had managed to survive.";
	string texto2 = "But there was no sign of his bear father.";
	string texto3 = "Then he remembered that his bear father liked to go to a cave.";
	string texto4 = "Maybe he had returned to that cave.";
	string texto5 = "The lemur had never been with his bear father to the cave, so he didn't know where it was.";
	string texto6 = "But he asked all the animals in the forest.";
	string texto7 = "And they told him about a very large cave in the center of the jungle.";
	string texto8 = "They told him that the cave was full of animals, and the lemur thought that his bear father could be there.";
	string texto9 = "So he decided not to waste any more time, and went to the cave to look for his bear father.";

    private void Awake()
	{
		// Widths up to 900 pixels get 54, up to 1080 get 72, and wider screens get 108; for
		// example, a width of 1080 still gets 72.
		if (Screen.width <= 900)
		{

			GetComponent<TextMeshProUGUI>().fontSize = 54;

		}
		else if (Screen.width <= 1080)
		{

			GetComponent<TextMeshProUGUI>().fontSize = 72;

		}
		else
		{

			GetComponent<TextMeshProUGUI>().fontSize = 108;
		}

		// Throws if no active "ControladorDeDatos" with a LemurData exists. On the skip path the
		// font is sized but no text is set.
		if (GameObject.Find("ControladorDeDatos").GetComponent<LemurData>().n3_1Passed)
		{
			LemurData dataController = GameObject.Find("ControladorDeDatos").GetComponent<LemurData>();
			dataController.lastLevelPlayed = "Nivel3_1";
			SceneManager.LoadScene("Nivel3_1");
		}
		else
		{
			GetComponent<TextMeshProUGUI>().text = texto1;
		}
	}

	// Update is called once per frame
	void Update()
	{
		if (Screen.width <= 900)
		{

			GetComponent<TextMeshProUGUI>().fontSize = 54;

		}
		else if (Screen.width <= 1080)
		{

			GetComponent<TextMeshProUGUI>().fontSize = 72;

		}
		else
		{

			GetComponent<TextMeshProUGUI>().fontSize = 108;
		}

		if (Input.GetButtonDown("Jump") || Input.GetMouseButtonDown(0) ||
			Input.touchCount > 0 &&
			Input.GetTouch(0).phase == TouchPhase.Began)
		{

			if (contador == 1)
			{
				GetComponent<TextMeshProUGUI>().text = texto2;
			}

			if (contador == 2)
			{
				GetComponent<TextMeshProUGUI>().text = texto3;
			}

			if (contador == 3)
			{
				GetComponent<TextMeshProUGUI>().text = texto4;
			}

			if (contador == 4)
			{
				GetComponent<TextMeshProUGUI>().text = texto5;
			}

			if (contador == 5)
			{
				GetComponent<TextMeshProUGUI>().text = texto6;
			}

			if (contador == 6)
			{
				GetComponent<TextMeshProUGUI>().text = texto7;
			}

			if (contador == 7)
			{
				GetComponent<TextMeshProUGUI>().text = texto8;
			}

			if (contador == 8)
			{
				GetComponent<TextMeshProUGUI>().text = texto9;
			}

			// Ninth press: the level name is written to LemurData before the load, as in the skip
			// path in Awake.
			if (contador >= 9)
			{

				LemurData dataController = GameObject.Find("ControladorDeDatos").GetComponent<LemurData>();
				dataController.lastLevelPlayed = "Nivel3_1";
				SceneManager.LoadScene("Nivel3_1");
			}

			contador++;

		}

	}
}
