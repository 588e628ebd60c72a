/*
 * Sets up a five-level selection menu for levels 3_1 to 3_5 in the same way as
 * ControladorNiveles_M2. On Awake it copies progress from LemurData on ControladorDeDatos and
 * looks up star images and time labels by name. It then locks the buttons after the first unpassed
 * level and shows each level's best stars and time or a default state. The object names it
 * searches for (Img, Tiempo1_N and B1_N) are the same ones the level-2 controller uses, so each
 * scene must hold objects with exactly those names.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

/// <summary>
/// Encargado de controlar el estado de los niveles en su respectivo menu.
/// Es esencial para la interfaz y la proteccion de niveles.
/// </summary>
public class ControladorNiveles_M3 : MonoBehaviour
{

    /// <summary>
    /// Progress for levels 3_1 to 3_5, copied once in Awake. It is never written back and never
    /// refreshed while this object lives.
    /// </summary>
    bool n3_1Passed; //Se pasó el nivel
    float n3_1BestTime; //Mejor tiempo del nivel
    int n3_1Stars; //Estrellas mas altas del nivel

    bool n3_2Passed; //Se pasó el nivel
    float n3_2BestTime; //Mejor tiempo del nivel
    /// <summary>
    /// n3_2Stars to n3_5Stars are each level's best star count, read the same way as n3_1Stars.
    /// </summary>
    int n3_2Stars;
    bool n3_3Passed; //Se pasó el nivel
    float n3_3BestTime; //Mejor tiempo del nivel
    int n3_3Stars;
    bool n3_4Passed; //Se pasó el nivel
    float n3_4BestTime; //Mejor tiempo del nivel
    int n3_4Stars;
    bool n3_5Passed; //Se pasó el nivel
    float n3_5BestTime; //Mejor tiempo del nivel
    int n3_5Stars;

    /// <summary>
    /// For each level, Estrellas0 marks an unpassed level, Estrellas1 to Estrellas3 show the stored
    /// stars, and the Tiempo object holds the TextMeshProUGUI for the best time.
    /// </summary>
    GameObject Img1_Estrellas0;
    GameObject Img1_Estrellas1;
    GameObject Img1_Estrellas2;
    GameObject Img1_Estrellas3;
    GameObject Tiempo3_1;

    GameObject Img2_Estrellas0;
    GameObject Img2_Estrellas1;
    GameObject Img2_Estrellas2;
    GameObject Img2_Estrellas3;
    GameObject Tiempo3_2;

    GameObject Img3_Estrellas0;
    GameObject Img3_Estrellas1;
    GameObject Img3_Estrellas2;
    GameObject Img3_Estrellas3;
    GameObject Tiempo3_3;

    GameObject Img4_Estrellas0;
    GameObject Img4_Estrellas1;
    GameObject Img4_Estrellas2;
    GameObject Img4_Estrellas3;
    GameObject Tiempo3_4;

    GameObject Img5_Estrellas0;
    GameObject Img5_Estrellas1;
    GameObject Img5_Estrellas2;
    GameObject Img5_Estrellas3;
    GameObject Tiempo3_5;

    void Awake() {
        // Each line looks up ControladorDeDatos again. A missing object or missing LemurData
        // component makes this line throw before any part of the menu is set.
        n3_1Passed = GameObject.Find("ControladorDeDatos").GetComponent<LemurData>().n3_1Passed;
        n3_1BestTime = GameObject.Find("ControladorDeDatos").GetComponent<LemurData>().n3_1BestTime;
        n3_1Stars = GameObject.Find("ControladorDeDatos").GetComponent<LemurData>().n3_1Stars;
        
        n3_2Passed = GameObject.Find("ControladorDeDatos").GetComponent<LemurData>().n3_2Passed;
        n3_2BestTime = GameObject.Find("ControladorDeDatos").GetComponent<LemurData>().n3_2BestTime;
        n3_2Stars = GameObject.Find("ControladorDeDatos").GetComponent<LemurData>().n3_2Stars;

        n3_3Passed = GameObject.Find("ControladorDeDatos").GetComponent<LemurData>().n3_3Passed;
        n3_3BestTime = GameObject.Find("ControladorDeDatos").GetComponent<LemurData>().n3_3BestTime;
        n3_3Stars = GameObject.Find("ControladorDeDatos").GetComponent<LemurData>().n3_3Stars;

        n3_4Passed = GameObject.Find("ControladorDeDatos").GetComponent<LemurData>().n3_4Passed;
        n3_4BestTime = GameObject.Find("ControladorDeDatos").GetComponent<LemurData>().n3_4BestTime;
        n3_4Stars = GameObject.Find("ControladorDeDatos").GetComponent<LemurData>().n3_4Stars;

        n3_5Passed = GameObject.Find("ControladorDeDatos").GetComponent<LemurData>().n3_5Passed;
        n3_5BestTime = GameObject.Find("ControladorDeDatos").GetComponent<LemurData>().n3_5BestTime;
        n3_5Stars = GameObject.Find("ControladorDeDatos").GetComponent<LemurData>().n3_5Stars;

        // These lookups must come before the SetActive(false) calls, because GameObject.Find
        // cannot return inactive objects.
        Img1_Estrellas0 = GameObject.Find("Img1_Estrellas0");
        Img1_Estrellas1 = GameObject.Find("Img1_Estrellas1");
        Img1_Estrellas2 = GameObject.Find("Img1_Estrellas2");
        Img1_Estrellas3 = GameObject.Find("Img1_Estrellas3");
        // The time label for level 3_1 is the object named Tiempo1_1, and the later Tiempo fields
        // follow the same Tiempo1_N pattern.
        Tiempo3_1 = GameObject.Find("Tiempo1_1");

        Img2_Estrellas0 = GameObject.Find("Img2_Estrellas0");
        Img2_Estrellas1 = GameObject.Find("Img2_Estrellas1");
        Img2_Estrellas2 = GameObject.Find("Img2_Estrellas2");
        Img2_Estrellas3 = GameObject.Find("Img2_Estrellas3");
        Tiempo3_2 = GameObject.Find("Tiempo1_2");

        Img3_Estrellas0 = GameObject.Find("Img3_Estrellas0");
        Img3_Estrellas1 = GameObject.Find("Img3_Estrellas1");
        Img3_Estrellas2 = GameObject.Find("Img3_Estrellas2");
        Img3_Estrellas3 = GameObject.Find("Img3_Estrellas3");
        Tiempo3_3 = GameObject.Find("Tiempo1_3");

        Img4_Estrellas0 = GameObject.Find("Img4_Estrellas0");
        Img4_Estrellas1 = GameObject.Find("Img4_Estrellas1");
        Img4_Estrellas2 = GameObject.Find("Img4_Estrellas2");
        Img4_Estrellas3 = GameObject.Find("Img4_Estrellas3");
        Tiempo3_4 = GameObject.Find("Tiempo1_4");

        Img5_Estrellas0 = GameObject.Find("Img5_Estrellas0");
        Img5_Estrellas1 = GameObject.Find("Img5_Estrellas1");
        Img5_Estrellas2 = GameObject.Find("Img5_Estrellas2");
        Img5_Estrellas3 = GameObject.Find("Img5_Estrellas3");
        Tiempo3_5 = GameObject.Find("Tiempo1_5");

        //Mostramos las estrellas del mayor puntaje alcanzado de cada nivel
        

        //Todas las estrellas estan ocultas al comienzo.
        Img1_Estrellas0.SetActive(false);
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





        //Determinar el estado blouqueado de los siguientes niveles segun en cual este el progreso.
        if(n3_1Passed == false) {
            // The else-if chain stops at the first unpassed level among 3_1 to 3_4 and locks every
            // later button. For example, with only 3_1 passed, B1_3, B1_4 and B1_5 are locked. No
            // button is made interactable here, so unlocked buttons depend on the scene's own
            // settings.
            GameObject.Find("B1_2").GetComponent<Button>().interactable = false;
            GameObject.Find("B1_3").GetComponent<Button>().interactable = false;
            GameObject.Find("B1_4").GetComponent<Button>().interactable = false;
            GameObject.Find("B1_5").GetComponent<Button>().interactable = false;
        }
        else if(n3_2Passed == false) {
            GameObject.Find("B1_3").GetComponent<Button>().interactable = false;
            GameObject.Find("B1_4").GetComponent<Button>().interactable = false;
            GameObject.Find("B1_5").GetComponent<Button>().interactable = false;
        }
        else if(n3_3Passed == false) {
            GameObject.Find("B1_4").GetComponent<Button>().interactable = false;
            GameObject.Find("B1_5").GetComponent<Button>().interactable = false;
        }
        else if(n3_4Passed == false) {
            // Level 3_5 is not checked, since no button follows it.
            GameObject.Find("B1_5").GetComponent<Button>().interactable = false;
        }



        //De acuerdo a los datos, se mostrara los mejores resultados en cada nivel, o en su defecto, los datos por defecto.
        //Por defecto:
        //Todas las estrellas estan ocultas.
        //El tiempo cargado es "00:00"
        if( n3_1Passed == false ) {
            // An unpassed level shows the zero-star image and the fixed text 00:00, whatever
            // values are stored for it.
            Img1_Estrellas0.SetActive(true);
            // GetComponent returns null when the Tiempo object has no TextMeshProUGUI, and this
            // assignment would then throw.
            Tiempo3_1.GetComponent<TextMeshProUGUI>().text = "00:00";
            //Todas las estrellas estan ocultas por defecto.
        }
        else {
            // The three checks are separate ifs but exclusive by value, so no more than one star
            // image turns on. Counts of 3 or more all show three stars, and a passed level with 0
            // stars shows no star image at all.
            if(n3_1Stars == 1) {Img1_Estrellas1.SetActive(true);}
            if(n3_1Stars == 2) {Img1_Estrellas2.SetActive(true);}
            if(n3_1Stars >= 3) {Img1_Estrellas3.SetActive(true);}
            // For example, a stored best time of 61.9 seconds gives minutes 1 and remainder 1.9,
            // shown as 1:01.
            Tiempo3_1.GetComponent<TextMeshProUGUI>().text = SegundosATiempo(n3_1BestTime);

        } if( n3_2Passed == false ) {
            // Every level's display is decided separately, so a passed later level still shows its
            // stars even when an earlier one is unpassed.
            Img2_Estrellas0.SetActive(true);
            Tiempo3_2.GetComponent<TextMeshProUGUI>().text = "00:00";
            //Todas las estrellas estan ocultas por defecto.
        }
        else {
            if(n3_2Stars == 1) {Img2_Estrellas1.SetActive(true);}
            if(n3_2Stars == 2) {Img2_Estrellas2.SetActive(true);}
            if(n3_2Stars >= 3) {Img2_Estrellas3.SetActive(true);}
            Tiempo3_2.GetComponent<TextMeshProUGUI>().text = SegundosATiempo(n3_2BestTime);

        } if( n3_3Passed == false ) {
            Img3_Estrellas0.SetActive(true);
            Tiempo3_3.GetComponent<TextMeshProUGUI>().text = "00:00";
            //Todas las estrellas estan ocultas por defecto.
        }
        else {
            if(n3_3Stars == 1) {Img3_Estrellas1.SetActive(true);}
            if(n3_3Stars == 2) {Img3_Estrellas2.SetActive(true);}
            if(n3_3Stars >= 3) {Img3_Estrellas3.SetActive(true);}
            Tiempo3_3.GetComponent<TextMeshProUGUI>().text = SegundosATiempo(n3_3BestTime);

        } if( n3_4Passed == false ) {
            Img4_Estrellas0.SetActive(true);
            Tiempo3_4.GetComponent<TextMeshProUGUI>().text = "00:00";
            //Todas las estrellas estan ocultas por defecto.
        }
        else {
            if(n3_4Stars == 1) {Img4_Estrellas1.SetActive(true);}
            if(n3_4Stars == 2) {Img4_Estrellas2.SetActive(true);}
            if(n3_4Stars >= 3) {Img4_Estrellas3.SetActive(true);}
            Tiempo3_4.GetComponent<TextMeshProUGUI>().text = SegundosATiempo(n3_4BestTime);

        } if( n3_5Passed == false ) {
            Img5_Estrellas0.SetActive(true);
            Tiempo3_5.GetComponent<TextMeshProUGUI>().text = "00:00";
            //Todas las estrellas estan ocultas por defecto.
        }
        else {
            if(n3_5Stars == 1) {Img5_Estrellas1.SetActive(true);}
            if(n3_5Stars == 2) {Img5_Estrellas2.SetActive(true);}
            if(n3_5Stars >= 3) {Img5_Estrellas3.SetActive(true);}
            Tiempo3_5.GetComponent<TextMeshProUGUI>().text = SegundosATiempo(n3_5BestTime);
        }
    }

    /// <summary>
    /// Gives the same m:ss text as the level-2 controller's SegundosATiempo: whole seconds,
    /// floored, with two-digit seconds and no padding on minutes.
    /// </summary>
    private string SegundosATiempo(float tiempo) {
        // This starting value is never returned, because one of the four branches always assigns
        // the result.
        string tiempoStr = "00:00";

        if(tiempo < 10) {
            // Values under 10 pad the seconds, so 3.5 gives 0:03.
            tiempoStr = "0:0" + Mathf.Floor(tiempo);
        } else if(tiempo < 60) {
            // Values from 10 up to just under 60 print only the floored seconds, so 59.9 gives
            // 0:59.
            tiempoStr = "0:" + Mathf.Floor(tiempo);
        } else if(tiempo % 60 < 10) {
            // A remainder under 10 after whole minutes is padded; for example, 600 gives minutes
            // 10 and remainder 0, shown as 10:00.
            tiempoStr =  "" + Mathf.Floor(tiempo/60) + ":0" + Mathf.Floor(tiempo%60);
        } else {
            // Otherwise minutes and seconds are joined directly; for example, 95.2 gives 1 and
            // 35.2, shown as 1:35.
            tiempoStr = "" + Mathf.Floor(tiempo/60) + ":"  + Mathf.Floor(tiempo%60);
        }

        return (tiempoStr);

    }

}
