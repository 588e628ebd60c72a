/*
 * Shows nine story lines, one per press of Jump, a left click or a new touch, then records
 * "Nivel2_1" as lastLevelPlayed in the LemurData on "ControladorDeDatos" and loads that scene. If
 * LemurData already reports n2_1Passed, Awake records and loads at once and the story is skipped.
 * The font size follows the screen width every frame.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using TMPro;

public class Story2 : MonoBehaviour
{
	/// <summary>
	/// Starts at 1 while texto1 shows; each press shows texto(contador + 1) and then increments, so
	/// eight presses reach texto9 and the ninth press loads the level.
	/// </summary>
	public int contador = 1;

	string texto1 = "The lemur ran and ran through the jungle, but he didn't find his bear father.";
	string texto2 = "The sun was setting, and he was tired.";
	string texto3 = "However, he suddenly heard the roar of a bear in the distance.";
	string texto4 = "Was it real? Or only his imagination?";
    string texto5 = "Was someone making fun of him?";
    string texto6 = "The lemur, confused, got angry again. But he decided to continue with his search.";
    string texto7 = "The jungle was an even more dangerous place during the night.";
    string texto8 = "But if his bear father was still somewhere on the island, he would find him.";
    string texto9 = "So when the sun set behind the horizon, and the moon appeared, the lemur went into the jungle.";

    private void Awake()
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

		// Needs an active "ControladorDeDatos" object carrying a LemurData. When the level is
		// already passed, the text is never set.
		if (GameObject.Find("ControladorDeDatos").GetComponent<LemurData>().n2_1Passed)
		{
			LemurData dataController = GameObject.Find("ControladorDeDatos").GetComponent<LemurData>();
			dataController.lastLevelPlayed = "Nivel2_1";
			SceneManager.LoadScene("Nivel2_1");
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

		// && binds tighter than ||, so the touch count and phase checks form one term, and
		// GetTouch(0) is only read when a touch exists.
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

			// Reached on the ninth press, while texto9 is showing. The level name written here
			// matches the one Awake uses when skipping.
			if (contador >= 9)
			{

				LemurData dataController = GameObject.Find("ControladorDeDatos").GetComponent<LemurData>();
				dataController.lastLevelPlayed = "Nivel2_1";
				SceneManager.LoadScene("Nivel2_1");
			}

			contador++;

		}

	}
}
