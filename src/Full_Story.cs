/*
 * Plays the whole lemur story as 54 lines, one at a time, on the TextMeshProUGUI component of the
 * same GameObject, then returns to the "Inicio" scene. Awake sizes the font from the screen width,
 * shows the first line and hides the "Bear" object. Update repeats the font sizing every frame and
 * lets Escape leave at any time. On each press or new touch it shows the line that contador
 * selects and then advances contador by one. The bear reappears with the line about reaching the
 * end of the road and stays visible through the ending.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using TMPro;

public class Full_Story : MonoBehaviour
{
    /// <summary>
    /// Reference to the object named "Bear", taken in Awake while it is still active.
    /// GameObject.Find only returns active objects, so once Awake deactivates it, this field is the
    /// only way the script can reach it again to show it at contador 45.
    /// </summary>
    GameObject oso;
    /// <summary>
    /// Number of the line currently on screen: 1 means texto1 is showing. Each press shows
    /// texto(contador + 1) and then increments it, so after 53 presses texto54 is showing and
    /// contador is 54. It is public, so a value set in the Inspector replaces the 1 here, while
    /// Awake still shows texto1.
    /// </summary>
    public int contador = 1;

	/// <summary>
	/// texto1 to texto54 are the story lines in reading order. The numeric suffix is what Update
	/// matches against contador, so inserting a line means renumbering the later fields and every
	/// branch that refers to them.
	/// </summary>
	string texto1 = "A long time ago, on Madagascar island, there was a very special lemur.";
    string texto2 = "He never met his parents, but a bear found him and raised him.";
	string texto3 = "This bear was like a father to him. He taught him many things.";
	string texto4 = "He taught him to live in the jungle. He taught him to look for food.";
	string texto5 = "But one day the bear disappeared without a trace.";
	string texto6 = "The lemur didn't know what to do. He was afraid and lonely. The jungle was a dangerous place.";
	string texto7 = "The lemur got angry because of his bad luck. He got angry with everything and everyone.";
	string texto8 = "But he decided he could not leave his bear father, so he went looking for him.";
    string texto9 = "If his bear father was still somewhere in that jungle, he would find him.";
	string texto10 = "The lemur ran and ran through the jungle, but he didn't find his bear father.";
    string texto11 = "The sun was setting, and he was tired.";
    string texto12 = "However, he suddenly heard the roar of a bear in the distance.";
    string texto13 = "Was it real? Or only his imagination?";
    string texto14 = "Was someone making fun of him?";
    string texto15 = "The lemur, confused, got angry again. But he decided to continue with his search.";
    string texto16 = "The jungle was an even more dangerous place during the night.";
    string texto17 = "But if his bear father was still somewhere on the island, he would find him.";
    string texto18 = "So when the sun set behind the horizon, and the moon appeared, the lemur went into the jungle.";
    string texto19 = "After spending all night in the jungle, the lemur had managed to survive.";
    string texto20 = "But there was no sign of his bear father.";
    string texto21 = "Then he remembered that his bear father liked to go to a cave.";
    string texto22 = "Maybe he had returned to that cave.";
    string texto23 = "The lemur had never been with his bear father to the cave, so he didn't know where it was.";
    string texto24 = "But he asked all the animals in the forest.";
    string texto25 = "And they told him about a very large cave in the center of the jungle.";
    string texto26 = "They told him that the cave was full of animals, and the lemur thought that his bear father could be there.";
    string texto27 = "So he decided not to waste any more time, and went to the cave to look for his bear father.";
    string texto28 = "The lemur was increasingly angry, because his father wasn't in the cave either.";
    string texto29 = "But he had walked its lengthy tunnels for hours.";
    string texto30 = "And now the lemur didn't know how to return.";
    string texto31 = "He searched and looked for a hole through which the sunlight could be seen.";
    string texto32 = "Or where he could feel the fresh wind from outside.";
    string texto33 = "And finally, almost by chance, he found a way out.";
    string texto34 = "But it was not the entry he had used before.";
    string texto35 = "The landscape was totally unknown to him. There were no hills or mountains, only deep abysses.";
    string texto36 = "So now the lemur not only had to find his bear father. He also had to get out of there.";
    string texto37 = "When he got out of the highlands, the lemur discovered something new.";
    string texto38 = "He had reached the southern part of the island.";
    string texto39 = "The lemur had heard rumors about that zone.";
    string texto40 = "They said that no one who entered that area, would go out again.";
    string texto41 = "Would that be what had happened to his bear father?";
    string texto42 = "The lemur had already searched all over the island but had not found him yet.";
    string texto43 = "Since the lemur was already there, he decided that he would also search the mysterious zone.";
    string texto44 = "It was the last place the lemur had left to search in the whole island.";
    string texto45 = "And the last hope for him.";
    string texto46 = "And there, at the end of the road, after traveling through the whole island...";
    string texto47 = "The lemur finally found his bear father! He was disoriented, but he was fine.";
    string texto48 = "His bear father looked at him and said:";
    string texto49 = "\"I'm sorry, son. While I was looking for food, some evil crows made me lose my way.\"";
    string texto50 = "\"I arrived here after walking day and night. I can't believe you came here just to find me.\"";
    string texto51 = "\"I'm so proud of you.\"";
    string texto52 = "The lemur realized that, after this quest, he himself had changed.";
    string texto53 = "The adventure had made him stronger. He had learned many things.";
    string texto54 = "And the lemur wasn't angry anymore.";

    /// <summary>
    /// Runs once before the first Update, so the first line and the font size are in place before
    /// any press is handled.
    /// </summary>
    private void Awake()
	{
		// Three font sizes by screen width in pixels: up to 900 gives 54, 901 to 1080 gives 72,
		// and anything wider gives 108. For example, a width of 1000 fails the first test and
		// passes the second, so the size is 72.
		if(Screen.width <= 900){

			GetComponent<TextMeshProUGUI> ().fontSize = 54;

		}else if(Screen.width <= 1080){
			
			GetComponent<TextMeshProUGUI> ().fontSize = 72;

		}
		else{
			
			GetComponent<TextMeshProUGUI> ().fontSize = 108;
		}


		// The first line is set here rather than in Update, which only changes the text on a
		// press.
		GetComponent<TextMeshProUGUI> ().text = texto1;

        // GameObject.Find only sees active objects, so the bear must be active in the scene when
        // this runs and must be found before it is hidden on the next line. If none is found, oso
        // stays null and the next line throws.
        oso = GameObject.Find("Bear");
        oso.SetActive(false);
	}
		
	// Update is called once per frame
	void Update()
	{
        // Escape leaves the story for "Inicio" at any point; the rest of Update still runs this
        // frame.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
        SceneManager.LoadScene("Inicio");
        }


		// Same width thresholds as Awake, rechecked every frame so the font follows changes in
		// screen width, such as a resized window.
		if(Screen.width <= 900){
			
			GetComponent<TextMeshProUGUI> ().fontSize = 54;

		}else if(Screen.width <= 1080){
			
			GetComponent<TextMeshProUGUI> ().fontSize = 72;

		}else{
            GetComponent<TextMeshProUGUI> ().fontSize = 108;
		}

        // Advances on the Jump button, a left mouse click, or a touch whose first finger has just
        // begun. Because && binds tighter than ||, the two touch checks form one term, so
        // GetTouch(0) is only read when at least one touch exists.
        if (Input.GetButtonDown("Jump") || Input.GetMouseButtonDown(0) ||
			Input.touchCount > 0 &&
			Input.GetTouch(0).phase == TouchPhase.Began)
		{

            // These are separate ifs rather than else-if, but only one matches per press because
            // contador changes only after all of them. Branch n shows texto(n + 1): for example,
            // with contador at 12 the press shows texto13 and contador becomes 13.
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

            if (contador == 9){
                GetComponent<TextMeshProUGUI>().text = texto10;
            }

            if (contador == 10){
                GetComponent<TextMeshProUGUI>().text = texto11;
            }

            if (contador == 11){
                GetComponent<TextMeshProUGUI>().text = texto12;
            }

            if (contador == 12){
                GetComponent<TextMeshProUGUI>().text = texto13;
            }

            if (contador == 13){
                GetComponent<TextMeshProUGUI>().text = texto14;
            }

            if (contador == 14){
                GetComponent<TextMeshProUGUI>().text = texto15;
            }

            if (contador == 15){
                GetComponent<TextMeshProUGUI>().text = texto16;
            }

            if (contador == 16){
                GetComponent<TextMeshProUGUI>().text = texto17;
            }

            if (contador == 17){
                GetComponent<TextMeshProUGUI>().text = texto18;
            }

            if (contador == 18){
                GetComponent<TextMeshProUGUI>().text = texto19;
            }

            if (contador == 19){
                GetComponent<TextMeshProUGUI>().text = texto20;
            }

            if (contador == 20){
                GetComponent<TextMeshProUGUI>().text = texto21;
            }

            if (contador == 21){
                GetComponent<TextMeshProUGUI>().text = texto22;
            }

            if (contador == 22){
                GetComponent<TextMeshProUGUI>().text = texto23;
            }

            if (contador == 23){
                GetComponent<TextMeshProUGUI>().text = texto24;
            }

            if (contador == 24){
                GetComponent<TextMeshProUGUI>().text = texto25;
            }

            if (contador == 25){
                GetComponent<TextMeshProUGUI>().text = texto26;
            }

            if (contador == 26){
                GetComponent<TextMeshProUGUI>().text = texto27;
            }

            if (contador == 27){
                GetComponent<TextMeshProUGUI>().text = texto28;
            }

            if (contador == 28){
                GetComponent<TextMeshProUGUI>().text = texto29;
            }

            if (contador == 29){
                GetComponent<TextMeshProUGUI>().text = texto30;
            }

            if (contador == 30){
                GetComponent<TextMeshProUGUI>().text = texto31;
            }

            if (contador == 31){
                GetComponent<TextMeshProUGUI>().text = texto32;
            }

            if (contador == 32){
                GetComponent<TextMeshProUGUI>().text = texto33;
            }

            if (contador == 33){
                GetComponent<TextMeshProUGUI>().text = texto34;
            }

            if (contador == 34){
                GetComponent<TextMeshProUGUI>().text = texto35;
            }

            if (contador == 35){
                GetComponent<TextMeshProUGUI>().text = texto36;
            }

            if (contador == 36){
                GetComponent<TextMeshProUGUI>().text = texto37;
            }

            if (contador == 37){
                GetComponent<TextMeshProUGUI>().text = texto38;
            }

            if (contador == 38){
                GetComponent<TextMeshProUGUI>().text = texto39;
            }

            if (contador == 39){
                GetComponent<TextMeshProUGUI>().text = texto40;
            }

            if (contador == 40){
                GetComponent<TextMeshProUGUI>().text = texto41;
            }

            if (contador == 41){
                GetComponent<TextMeshProUGUI>().text = texto42;
            }

            if (contador == 42){
                GetComponent<TextMeshProUGUI>().text = texto43;
            }

            if (contador == 43){
                GetComponent<TextMeshProUGUI>().text = texto44;
            }

            if (contador == 44){
                GetComponent<TextMeshProUGUI>().text = texto45;
            }

            if (contador == 45){
                GetComponent<TextMeshProUGUI>().text = texto46;
                // Shown together with texto46 and never hidden again, so the bear stays visible
                // for the last nine lines.
                oso.SetActive(true);
            }

            if (contador == 46){
                GetComponent<TextMeshProUGUI>().text = texto47;
            }

            if (contador == 47){
                GetComponent<TextMeshProUGUI>().text = texto48;
            }

            if (contador == 48){
                GetComponent<TextMeshProUGUI>().text = texto49;
            }

            if (contador == 49){
                GetComponent<TextMeshProUGUI>().text = texto50;
            }

            if (contador == 50)
            {
                GetComponent<TextMeshProUGUI>().text = texto51;
            }

            if (contador == 51)
            {
                GetComponent<TextMeshProUGUI>().text = texto52;
            }

            if (contador == 52)
            {
                GetComponent<TextMeshProUGUI>().text = texto53;
            }

            if (contador == 53)
            {
                GetComponent<TextMeshProUGUI>().text = texto54;
            }

            // Reached on the press after texto54 is showing, with contador at 54. Any larger value
            // also leads here. LoadScene does not switch scenes immediately, so contador is still
            // incremented below.
            if (contador >= 54){

                SceneManager.LoadScene("Inicio");
			}

			// Incremented only on a press, after the branches have read it, so the value tested on
			// the next press is one higher.
			contador++;

		}

	}
}
