/*
 * Sets which buttons on the world menu can be pressed, once in Awake. It copies the final-level
 * flags of worlds 1 to 4 (n1_5Passed to n4_5Passed) from the LemurData on ControladorDeDatos. It
 * then disables every button after the first world whose final level is not passed.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class ControladorMundos : MonoBehaviour
{
    bool n1_5Passed;
    bool n2_5Passed;
    bool n3_5Passed;
    bool n4_5Passed;

    void Awake(){
        // Recoger variables PlayerPrefs
        n1_5Passed = GameObject.Find("ControladorDeDatos").GetComponent<LemurData>().n1_5Passed;
        n2_5Passed = GameObject.Find("ControladorDeDatos").GetComponent<LemurData>().n2_5Passed;
        n3_5Passed = GameObject.Find("ControladorDeDatos").GetComponent<LemurData>().n3_5Passed;
        n4_5Passed = GameObject.Find("ControladorDeDatos").GetComponent<LemurData>().n4_5Passed;

        // Permitir cierta interacción con los botones
        if(!n1_5Passed){
            // The flags are checked in order and the check stops at the first false one. With
            // n1_5Passed and n2_5Passed true but n3_5Passed false, Buttons 4 and 5 are disabled.
            // Button 1 is never touched, and with all four flags true nothing changes.
            GameObject.Find("Button 2").GetComponent<Button>().interactable = false;
            GameObject.Find("Button 3").GetComponent<Button>().interactable = false;
            GameObject.Find("Button 4").GetComponent<Button>().interactable = false;
            GameObject.Find("Button 5").GetComponent<Button>().interactable = false;
        }else if(!n2_5Passed){
            GameObject.Find("Button 3").GetComponent<Button>().interactable = false;
            GameObject.Find("Button 4").GetComponent<Button>().interactable = false;
            GameObject.Find("Button 5").GetComponent<Button>().interactable = false;
        }else if(!n3_5Passed){
            GameObject.Find("Button 4").GetComponent<Button>().interactable = false;
            GameObject.Find("Button 5").GetComponent<Button>().interactable = false;
        }else if(!n4_5Passed){
            GameObject.Find("Button 5").GetComponent<Button>().interactable = false;
        }
    }
}
