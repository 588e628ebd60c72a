/*
 * Fills in a five-level selection menu once, when the object wakes. It copies each level's passed
 * flag, best time and star count from the LemurData component on the ControladorDeDatos object. It
 * then finds the star images, time labels and level buttons by name. Buttons after the first
 * unpassed level are locked, and each level shows either a default state or its best stars and
 * time, with the time formatted by SegundosATiempo. The level data is read only in Awake, so later
 * changes in LemurData do not appear until this object is created again.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

/// <summary>
/// Encargado de controlar el estado de los niveles en su respectivo menu.
/// Es esencial para la interfaz y la proteccion de niveles.
/// </summary>
public class ControladorNiveles_M2 : MonoBehaviour
{

    /// <summary>
    /// Local copies of the progress for levels 2_1 to 2_5, filled once in Awake. Each Passed flag
    /// decides both how its own level is shown and which later buttons are locked.
    /// </summary>
    bool n2_1Passed; //Se pasó el nivel
    float n2_1BestTime; //Mejor tiempo del nivel
    int n2_1Stars; //Estrellas mas altas del nivel

    bool n2_2Passed; //Se pasó el nivel
    float n2_2BestTime; //Mejor tiempo del nivel
    /// <summary>
    /// n2_2Stars to n2_5Stars hold the highest star count for their level, the same as n2_1Stars.
    /// </summary>
    int n2_2Stars;
    bool n2_3Passed; //Se pasó el nivel
    float n2_3BestTime; //Mejor tiempo del nivel
    int n2_3Stars;
    bool n2_4Passed; //Se pasó el nivel
    float n2_4BestTime; //Mejor tiempo del nivel
    int n2_4Stars;
    bool n2_5Passed; //Se pasó el nivel
    float n2_5BestTime; //Mejor tiempo del nivel
    int n2_5Stars;

    /// <summary>
    /// Each level has four star images and one time object. Index 0 is the image for an unpassed
    /// level, indexes 1 to 3 show the stored star count, and the Tiempo object carries the
    /// TextMeshProUGUI with the best time.
    /// </summary>
    GameObject Img1_Estrellas0;
    GameObject Img1_Estrellas1;
    GameObject Img1_Estrellas2;
    GameObject Img1_Estrellas3;
    GameObject Tiempo2_1;
    
    GameObject Img2_Estrellas0;
    GameObject Img2_Estrellas1;
    GameObject Img2_Estrellas2;
    GameObject Img2_Estrellas3;
    GameObject Tiempo2_2;

    GameObject Img3_Estrellas0;
    GameObject Img3_Estrellas1;
    GameObject Img3_Estrellas2;
    GameObject Img3_Estrellas3;
    GameObject Tiempo2_3;

    GameObject Img4_Estrellas0;
    GameObject Img4_Estrellas1;
    GameObject Img4_Estrellas2;
    GameObject Img4_Estrellas3;
    GameObject Tiempo2_4;

    GameObject Img5_Estrellas0;
    GameObject Img5_Estrellas1;
    GameObject Img5_Estrellas2;
    GameObject Img5_Estrellas3;
    GameObject Tiempo2_5;

    

    void Awake() {
        // Every value repeats the Find and GetComponent lookup. If ControladorDeDatos is absent or
        // inactive, Find returns null and this line throws, so the data object must already be
        // active when this menu wakes.
        n2_1Passed = GameObject.Find("ControladorDeDatos").GetComponent<LemurData>().n2_1Passed;
        n2_1BestTime = GameObject.Find("ControladorDeDatos").GetComponent<LemurData>().n2_1BestTime;
        n2_1Stars = GameObject.Find("ControladorDeDatos").GetComponent<LemurData>().n2_1Stars;
        
        n2_2Passed = GameObject.Find("ControladorDeDatos").GetComponent<LemurData>().n2_2Passed;
        n2_2BestTime = GameObject.Find("ControladorDeDatos").GetComponent<LemurData>().n2_2BestTime;
        n2_2Stars = GameObject.Find("ControladorDeDatos").GetComponent<LemurData>().n2_2Stars;

        n2_3Passed = GameObject.Find("ControladorDeDatos").GetComponent<LemurData>().n2_3Passed;
        n2_3BestTime = GameObject.Find("ControladorDeDatos").GetComponent<LemurData>().n2_3BestTime;
        n2_3Stars = GameObject.Find("ControladorDeDatos").GetComponent<LemurData>().n2_3Stars;

        n2_4Passed = GameObject.Find("ControladorDeDatos").GetComponent<LemurData>().n2_4Passed;
        n2_4BestTime = GameObject.Find("ControladorDeDatos").GetComponent<LemurData>().n2_4BestTime;
        n2_4Stars = GameObject.Find("ControladorDeDatos").GetComponent<LemurData>().n2_4Stars;

        n2_5Passed = GameObject.Find("ControladorDeDatos").GetComponent<LemurData>().n2_5Passed;
        n2_5BestTime = GameObject.Find("ControladorDeDatos").GetComponent<LemurData>().n2_5BestTime;
        n2_5Stars = GameObject.Find("ControladorDeDatos").GetComponent<LemurData>().n2_5Stars;

        // The star images are looked up here, while they are still active and before the hiding
        // below, because GameObject.Find skips inactive objects.
        Img1_Estrellas0 = GameObject.Find("Img1_Estrellas0");
        Img1_Estrellas1 = GameObject.Find("Img1_Estrellas1");
        Img1_Estrellas2 = GameObject.Find("Img1_Estrellas2");
        Img1_Estrellas3 = GameObject.Find("Img1_Estrellas3");
        // The label for level 2_1 is the object named Tiempo1_1, and each later Tiempo field takes
        // the matching Tiempo1_N name.
        Tiempo2_1 = GameObject.Find("Tiempo1_1");

        Img2_Estrellas0 = GameObject.Find("Img2_Estrellas0");
        Img2_Estrellas1 = GameObject.Find("Img2_Estrellas1");
        Img2_Estrellas2 = GameObject.Find("Img2_Estrellas2");
        Img2_Estrellas3 = GameObject.Find("Img2_Estrellas3");
        Tiempo2_2 = GameObject.Find("Tiempo1_2");

        Img3_Estrellas0 = GameObject.Find("Img3_Estrellas0");
        Img3_Estrellas1 = GameObject.Find("Img3_Estrellas1");
        Img3_Estrellas2 = GameObject.Find("Img3_Estrellas2");
        Img3_Estrellas3 = GameObject.Find("Img3_Estrellas3");
        Tiempo2_3 = GameObject.Find("Tiempo1_3");

        Img4_Estrellas0 = GameObject.Find("Img4_Estrellas0");
        Img4_Estrellas1 = GameObject.Find("Img4_Estrellas1");
        Img4_Estrellas2 = GameObject.Find("Img4_Estrellas2");
        Img4_Estrellas3 = GameObject.Find("Img4_Estrellas3");
        Tiempo2_4 = GameObject.Find("Tiempo1_4");

        Img5_Estrellas0 = GameObject.Find("Img5_Estrellas0");
        Img5_Estrellas1 = GameObject.Find("Img5_Estrellas1");
        Img5_Estrellas2 = GameObject.Find("Img5_Estrellas2");
        Img5_Estrellas3 = GameObject.Find("Img5_Estrellas3");
        Tiempo2_5 = GameObject.Find("Tiempo1_5");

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
        if(n2_1Passed == false) {
            // Only the first unpassed level among 2_1 to 2_4 matters: every button after it is
            // made non-interactable, and later Passed flags are not checked. For example, with 2_1
            // and 2_3 passed but 2_2 not, B1_3, B1_4 and B1_5 are locked. When 2_1 to 2_4 are all
            // passed, no button is touched and each keeps the state set in the scene.
            GameObject.Find("B1_2").GetComponent<Button>().interactable = false;
            GameObject.Find("B1_3").GetComponent<Button>().interactable = false;
            GameObject.Find("B1_4").GetComponent<Button>().interactable = false;
            GameObject.Find("B1_5").GetComponent<Button>().interactable = false;
        }
        else if(n2_2Passed == false) {
            GameObject.Find("B1_3").GetComponent<Button>().interactable = false;
            GameObject.Find("B1_4").GetComponent<Button>().interactable = false;
            GameObject.Find("B1_5").GetComponent<Button>().interactable = false;
        }
        else if(n2_3Passed == false) {
            GameObject.Find("B1_4").GetComponent<Button>().interactable = false;
            GameObject.Find("B1_5").GetComponent<Button>().interactable = false;
        }
        else if(n2_4Passed == false) {
            // The flag of level 2_5 never locks anything, since no button follows it.
            GameObject.Find("B1_5").GetComponent<Button>().interactable = false;
        }



        //De acuerdo a los datos, se mostrara los mejores resultados en cada nivel, o en su defecto, los datos por defecto.
        //Por defecto:
        //Todas las estrellas estan ocultas.
        //El tiempo cargado es "00:00"
        if( n2_1Passed == false ) {
            // An unpassed level shows the zero-star image and a fixed 00:00 label, ignoring its
            // stored time and stars.
            Img1_Estrellas0.SetActive(true);
            // GetComponent looks only on the Tiempo object itself and returns null if
            // TextMeshProUGUI is not there, which would throw on this assignment.
            Tiempo2_1.GetComponent<TextMeshProUGUI>().text = "00:00";
            //Todas las estrellas estan ocultas por defecto.
        }
        else {
            // At most one star image is turned on from the stored count. Counts of 1 and 2 pick
            // their own image, any count of 3 or more picks the three-star image, and 0 or a
            // negative count leaves every star image hidden.
            if(n2_1Stars == 1) {Img1_Estrellas1.SetActive(true);}
            if(n2_1Stars == 2) {Img1_Estrellas2.SetActive(true);}
            if(n2_1Stars >= 3) {Img1_Estrellas3.SetActive(true);}
            // The best time is stored in seconds and formatted by SegundosATiempo; for example,
            // 125.4 becomes 2:05.
            Tiempo2_1.GetComponent<TextMeshProUGUI>().text = SegundosATiempo(n2_1BestTime);

        } if( n2_2Passed == false ) {
            // Each level's display uses its own if rather than else if, so it is decided by that
            // level's data alone and not by whether earlier levels were passed.
            Img2_Estrellas0.SetActive(true);
            Tiempo2_2.GetComponent<TextMeshProUGUI>().text = "00:00";
            //Todas las estrellas estan ocultas por defecto.
        }
        else {
            if(n2_2Stars == 1) {Img2_Estrellas1.SetActive(true);}
            if(n2_2Stars == 2) {Img2_Estrellas2.SetActive(true);}
            if(n2_2Stars >= 3) {Img2_Estrellas3.SetActive(true);}
            Tiempo2_2.GetComponent<TextMeshProUGUI>().text = SegundosATiempo(n2_2BestTime);

        } if( n2_3Passed == false ) {
            Img3_Estrellas0.SetActive(true);
            Tiempo2_3.GetComponent<TextMeshProUGUI>().text = "00:00";
            //Todas las estrellas estan ocultas por defecto.
        }
        else {
            if(n2_3Stars == 1) {Img3_Estrellas1.SetActive(true);}
            if(n2_3Stars == 2) {Img3_Estrellas2.SetActive(true);}
            if(n2_3Stars >= 3) {Img3_Estrellas3.SetActive(true);}
            Tiempo2_3.GetComponent<TextMeshProUGUI>().text = SegundosATiempo(n2_3BestTime);

        } if( n2_4Passed == false ) {
            Img4_Estrellas0.SetActive(true);
            Tiempo2_4.GetComponent<TextMeshProUGUI>().text = "00:00";
            //Todas las estrellas estan ocultas por defecto.
        }
        else {
            if(n2_4Stars == 1) {Img4_Estrellas1.SetActive(true);}
            if(n2_4Stars == 2) {Img4_Estrellas2.SetActive(true);}
            if(n2_4Stars >= 3) {Img4_Estrellas3.SetActive(true);}
            Tiempo2_4.GetComponent<TextMeshProUGUI>().text = SegundosATiempo(n2_4BestTime);

        } if( n2_5Passed == false ) {
            Img5_Estrellas0.SetActive(true);
            Tiempo2_5.GetComponent<TextMeshProUGUI>().text = "00:00";
            //Todas las estrellas estan ocultas por defecto.
        }
        else {
            if(n2_5Stars == 1) {Img5_Estrellas1.SetActive(true);}
            if(n2_5Stars == 2) {Img5_Estrellas2.SetActive(true);}
            if(n2_5Stars >= 3) {Img5_Estrellas3.SetActive(true);}
            Tiempo2_5.GetComponent<TextMeshProUGUI>().text = SegundosATiempo(n2_5BestTime);
        }
    }

    /// <summary>
    /// Turns seconds into minutes:seconds text by truncating with Mathf.Floor, never rounding.
    /// Seconds below 10 get a leading zero, and minutes are never padded.
    /// </summary>
    private string SegundosATiempo(float tiempo) {
        // This starting value is always replaced, since the four branches together cover every
        // input, NaN included.
        string tiempoStr = "00:00";

        // Under 10 seconds the minute part is a literal 0 and the seconds are padded; for example,
        // 7.8 gives 0:07.
        if(tiempo < 10) {
            tiempoStr = "0:0" + Mathf.Floor(tiempo);
        } else if(tiempo < 60) {
            // From 10 up to just under 60 only the seconds are printed after 0:, so 42.3 gives
            // 0:42.
            tiempoStr = "0:" + Mathf.Floor(tiempo);
        } else if(tiempo % 60 < 10) {
            // At 60 or more the minutes are floor(tiempo/60) and the seconds floor(tiempo%60). The
            // C# float % keeps the fraction, so 125.4 gives minutes 2 and remainder 5.4, which is
            // under 10 and becomes 2:05.
            tiempoStr =  "" + Mathf.Floor(tiempo/60) + ":0" + Mathf.Floor(tiempo%60);
        } else {
            // Seconds of 10 or more need no padding; for example, 754 gives 12 and 34, so 12:34.
            tiempoStr = "" + Mathf.Floor(tiempo/60) + ":"  + Mathf.Floor(tiempo%60);
        }

        return (tiempoStr);

    }

}
