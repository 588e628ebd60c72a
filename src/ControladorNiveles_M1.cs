/*
 * Builds the level select screen for world 1, once in Awake. It copies the passed flag, best time
 * and star count of each of the five levels from the LemurData on ControladorDeDatos. It finds the
 * star images and time labels by name, hides every star image, and then disables the buttons after
 * the first unpassed level. Last, each level shows one star image, or none for a passed level with
 * fewer than one star, along with its best time formatted by SegundosATiempo.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using TMPro;
using UnityEngine.UI;

public class ControladorNiveles_M1 : MonoBehaviour
{
    /// <summary>
    /// Cached progress for each world 1 level: whether it is passed, its best time in seconds and
    /// its star count.
    /// </summary>
    bool n1_1Passed;
    float n1_1BestTime;
    int n1_1Stars;

    bool n1_2Passed;
    float n1_2BestTime;
    int n1_2Stars;

    bool n1_3Passed;
    float n1_3BestTime;
    int n1_3Stars;

    bool n1_4Passed;
    float n1_4BestTime;
    int n1_4Stars;

    bool n1_5Passed;
    float n1_5BestTime;
    int n1_5Stars;

    /// <summary>
    /// For each level, four star images for zero to three stars and a TextMeshPro label for the
    /// best time.
    /// </summary>
    GameObject Img1_Estrellas0;
    GameObject Img1_Estrellas1;
    GameObject Img1_Estrellas2;
    GameObject Img1_Estrellas3;
    GameObject Tiempo1_1;

    GameObject Img2_Estrellas0;
    GameObject Img2_Estrellas1;
    GameObject Img2_Estrellas2;
    GameObject Img2_Estrellas3;
    GameObject Tiempo1_2;

    GameObject Img3_Estrellas0;
    GameObject Img3_Estrellas1;
    GameObject Img3_Estrellas2;
    GameObject Img3_Estrellas3;
    GameObject Tiempo1_3;
    
    GameObject Img4_Estrellas0;
    GameObject Img4_Estrellas1;
    GameObject Img4_Estrellas2;
    GameObject Img4_Estrellas3;
    GameObject Tiempo1_4;

    GameObject Img5_Estrellas0;
    GameObject Img5_Estrellas1;
    GameObject Img5_Estrellas2;
    GameObject Img5_Estrellas3;
    GameObject Tiempo1_5;

    void Awake(){
        // Recoger variables PlayerPrefs -> LEVEL 1/__
        n1_1Passed = GameObject.Find("ControladorDeDatos").GetComponent<LemurData>().n1_1Passed;
        // A ControladorDeDatos object with LemurData must be in the scene when this Awake runs, or
        // these lookups throw. The values are copied once, so later changes in LemurData do not
        // show here.
        n1_1BestTime = GameObject.Find("ControladorDeDatos").GetComponent<LemurData>().n1_1BestTime;
        n1_1Stars = GameObject.Find("ControladorDeDatos").GetComponent<LemurData>().n1_1Stars;
        
        n1_2Passed = GameObject.Find("ControladorDeDatos").GetComponent<LemurData>().n1_2Passed;
        n1_2BestTime = GameObject.Find("ControladorDeDatos").GetComponent<LemurData>().n1_2BestTime;
        n1_2Stars = GameObject.Find("ControladorDeDatos").GetComponent<LemurData>().n1_2Stars;

        n1_3Passed = GameObject.Find("ControladorDeDatos").GetComponent<LemurData>().n1_3Passed;
        n1_3BestTime = GameObject.Find("ControladorDeDatos").GetComponent<LemurData>().n1_3BestTime;
        n1_3Stars = GameObject.Find("ControladorDeDatos").GetComponent<LemurData>().n1_3Stars;

        n1_4Passed = GameObject.Find("ControladorDeDatos").GetComponent<LemurData>().n1_4Passed;
        n1_4BestTime = GameObject.Find("ControladorDeDatos").GetComponent<LemurData>().n1_4BestTime;
        n1_4Stars = GameObject.Find("ControladorDeDatos").GetComponent<LemurData>().n1_4Stars;

        n1_5Passed = GameObject.Find("ControladorDeDatos").GetComponent<LemurData>().n1_5Passed;
        n1_5BestTime = GameObject.Find("ControladorDeDatos").GetComponent<LemurData>().n1_5BestTime;
        n1_5Stars = GameObject.Find("ControladorDeDatos").GetComponent<LemurData>().n1_5Stars;

        // Cargar GameObjects de estrellas y tiempos
        Img1_Estrellas0 = GameObject.Find("Img1_Estrellas0");
        // All lookups must run before any image is deactivated, because GameObject.Find returns
        // only active objects; every image must also start active in the scene.
        Img1_Estrellas1 = GameObject.Find("Img1_Estrellas1");
        Img1_Estrellas2 = GameObject.Find("Img1_Estrellas2");
        Img1_Estrellas3 = GameObject.Find("Img1_Estrellas3");
        Tiempo1_1 = GameObject.Find("Tiempo1_1");
        
        Img2_Estrellas0 = GameObject.Find("Img2_Estrellas0");
        Img2_Estrellas1 = GameObject.Find("Img2_Estrellas1");
        Img2_Estrellas2 = GameObject.Find("Img2_Estrellas2");
        Img2_Estrellas3 = GameObject.Find("Img2_Estrellas3");
        Tiempo1_2 = GameObject.Find("Tiempo1_2");

        Img3_Estrellas0 = GameObject.Find("Img3_Estrellas0");
        Img3_Estrellas1 = GameObject.Find("Img3_Estrellas1");
        Img3_Estrellas2 = GameObject.Find("Img3_Estrellas2");
        Img3_Estrellas3 = GameObject.Find("Img3_Estrellas3");
        Tiempo1_3 = GameObject.Find("Tiempo1_3");
        
        Img4_Estrellas0 = GameObject.Find("Img4_Estrellas0");
        Img4_Estrellas1 = GameObject.Find("Img4_Estrellas1");
        Img4_Estrellas2 = GameObject.Find("Img4_Estrellas2");
        Img4_Estrellas3 = GameObject.Find("Img4_Estrellas3");
        Tiempo1_4 = GameObject.Find("Tiempo1_4");

        Img5_Estrellas0 = GameObject.Find("Img5_Estrellas0");
        Img5_Estrellas1 = GameObject.Find("Img5_Estrellas1");
        Img5_Estrellas2 = GameObject.Find("Img5_Estrellas2");
        Img5_Estrellas3 = GameObject.Find("Img5_Estrellas3");
        Tiempo1_5 = GameObject.Find("Tiempo1_5");
        
        // Desactivar estrellas
        Img1_Estrellas0.SetActive(false);
        // Every star image starts hidden so that the code below can show at most one per level.
        Img1_Estrellas1.SetActive(false);
        Img1_Estrellas2.SetActive(false);
        Img1_Estrellas3.SetActive(false);

        Img2_Estrellas0.SetActive(false);
        Img2_Estrellas1.SetActive(false);
        Img2_Estrellas2.SetActive(false);
        Img2_Estrellas3.SetActive(false);

        Img3_Estrellas0.SetActive(false);
        Img3_Estrellas1.SetActive(false);
        Img3_Estrellas2.SetActive(false);
        Img3_Estrellas3.SetActive(false);

        Img4_Estrellas0.SetActive(false);
        Img4_Estrellas1.SetActive(false);
        Img4_Estrellas2.SetActive(false);
        Img4_Estrellas3.SetActive(false);

        Img5_Estrellas0.SetActive(false);
        Img5_Estrellas1.SetActive(false);
        Img5_Estrellas2.SetActive(false);
        Img5_Estrellas3.SetActive(false);
        
        // Permitir cierta interacción con los botones
        if(!n1_1Passed){
            // Levels unlock in order, and the buttons after the first unpassed level are disabled.
            // For example, with 1_1 and 1_2 passed but 1_3 not, B1_4 and B1_5 are disabled. B1_1
            // is never disabled, and later flags are not checked once an earlier one is false.
            GameObject.Find("B1_2").GetComponent<Button>().interactable = false;
            GameObject.Find("B1_3").GetComponent<Button>().interactable = false;
            GameObject.Find("B1_4").GetComponent<Button>().interactable = false;
            GameObject.Find("B1_5").GetComponent<Button>().interactable = false;
        }else if(!n1_2Passed){
            GameObject.Find("B1_3").GetComponent<Button>().interactable = false;
            GameObject.Find("B1_4").GetComponent<Button>().interactable = false;
            GameObject.Find("B1_5").GetComponent<Button>().interactable = false;
        }else if(!n1_3Passed){
            GameObject.Find("B1_4").GetComponent<Button>().interactable = false;
            GameObject.Find("B1_5").GetComponent<Button>().interactable = false;
        }else if(!n1_4Passed){
            GameObject.Find("B1_5").GetComponent<Button>().interactable = false;
        }
        
        // Activar estrellas por nivel
        if(!n1_1Passed){
            // An unpassed level shows the zero-star image and a fixed 00:00 label in place of its
            // stored time.
            Img1_Estrellas0.SetActive(true);
            Tiempo1_1.GetComponent<TextMeshProUGUI>().text = "00:00";
        }else{    
            // For a passed level, a count of 1 or 2 shows that image and any count of 3 or more
            // shows the three-star image; a count of 0 or less shows no image.
            if(n1_1Stars==1){
                Img1_Estrellas1.SetActive(true);
            }if(n1_1Stars==2){
                Img1_Estrellas2.SetActive(true);
            }if(n1_1Stars>=3){
                Img1_Estrellas3.SetActive(true);
            }
            // The best time goes through SegundosATiempo; for example, 83.6 seconds shows as 1:23.
            Tiempo1_1.GetComponent<TextMeshProUGUI>().text = SegundosATiempo(n1_1BestTime);
        }
        
        if(!n1_2Passed){
            Img2_Estrellas0.SetActive(true);
            Tiempo1_2.GetComponent<TextMeshProUGUI>().text = "00:00";
        }else{    
            if(n1_2Stars==1){
                Img2_Estrellas1.SetActive(true);
            }if(n1_2Stars==2){
                Img2_Estrellas2.SetActive(true);
            }if(n1_2Stars>=3){
                Img2_Estrellas3.SetActive(true);
            }
            Tiempo1_2.GetComponent<TextMeshProUGUI>().text = SegundosATiempo(n1_2BestTime);
        }

        if(!n1_3Passed){
            Img3_Estrellas0.SetActive(true);
            Tiempo1_3.GetComponent<TextMeshProUGUI>().text = "00:00";
        }else{    
            if(n1_3Stars==1){
                Img3_Estrellas1.SetActive(true);
            }if(n1_3Stars==2){
                Img3_Estrellas2.SetActive(true);
            }if(n1_3Stars>=3){
                Img3_Estrellas3.SetActive(true);
            }
            Tiempo1_3.GetComponent<TextMeshProUGUI>().text = SegundosATiempo(n1_3BestTime);
        }

        if(!n1_4Passed){
            Img4_Estrellas0.SetActive(true);
            Tiempo1_4.GetComponent<TextMeshProUGUI>().text = "00:00";
        }else{    
            if(n1_4Stars==1){
                Img4_Estrellas1.SetActive(true);
            }if(n1_4Stars==2){
                Img4_Estrellas2.SetActive(true);
            }if(n1_4Stars>=3){
                Img4_Estrellas3.SetActive(true);
            }
            Tiempo1_4.GetComponent<TextMeshProUGUI>().text = SegundosATiempo(n1_4BestTime);
        }

        // Level 1_5 follows the same rule; ControladorMundos reads the same LemurData.n1_5Passed
        // flag to unlock Button 2 on the world menu.
        if(!n1_5Passed){
            Img5_Estrellas0.SetActive(true);
            Tiempo1_5.GetComponent<TextMeshProUGUI>().text = "00:00";
        }else{    
            if(n1_5Stars==1){
                Img5_Estrellas1.SetActive(true);
            }if(n1_5Stars==2){
                Img5_Estrellas2.SetActive(true);
            }if(n1_5Stars>=3){
                Img5_Estrellas3.SetActive(true);
            }
            Tiempo1_5.GetComponent<TextMeshProUGUI>().text = SegundosATiempo(n1_5BestTime);
        }
        
    }

    /// <summary>
    /// Turns seconds into minutes:seconds, flooring both parts and zero-padding seconds below 10,
    /// by the same rules as the level timer in PlayerMovement. For example, 9.8 gives 0:09, 45.2
    /// gives 0:45, 125.7 gives 2:05 and 754 gives 12:34. Minutes are not padded and keep counting
    /// past an hour, so 3700 gives 61:40.
    /// </summary>
    string SegundosATiempo(float tiempo){
        // This starting value is always replaced, because the final else takes every value that
        // the earlier tests reject.
        string textoTiempo = "00:00";

        if(tiempo < 10){
            textoTiempo = "0:0" + Mathf.Floor(tiempo);
        }else if(tiempo < 60){
            textoTiempo = "0:" + Mathf.Floor(tiempo);
        }else if((tiempo % 60) < 10){
            textoTiempo = string.Empty+Mathf.Floor(tiempo/60)+":0"+Mathf.Floor(tiempo%60);
        }else{
            textoTiempo = string.Empty+Mathf.Floor(tiempo/60)+":"+Mathf.Floor(tiempo%60);
        }

        return textoTiempo;
    }
}
