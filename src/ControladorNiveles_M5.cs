/*
 * Sets up the level-select screen for a second set of five levels, using the n5 progress fields of
 * LemurData and the same object names as the other screen. Awake reads the progress values, finds
 * the star images and time labels, and hides every image. It then locks the buttons after the
 * first unpassed level and shows at most one star image plus a best time for each level.
 * SegundosATiempo formats those times.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class ControladorNiveles_M5 : MonoBehaviour
{
    /// <summary>
    /// Copies of the stored progress, read once in Awake, so values changed afterward do not appear
    /// until the scene loads again.
    /// </summary>
    bool n5_1Passed;
    float n5_1BestTime;
    int n5_1Stars;
    bool n5_2Passed;
    float n5_2BestTime;
    int n5_2Stars;
    bool n5_3Passed;
    float n5_3BestTime;
    int n5_3Stars;
    bool n5_4Passed;
    float n5_4BestTime;
    int n5_4Stars;
    bool n5_5Passed;
    float n5_5BestTime;
    int n5_5Stars;
    /// <summary>
    /// Per level, the images for zero to three stars and the object whose TextMeshProUGUI shows the
    /// best time.
    /// </summary>
    GameObject Img1_Estrellas0;
    GameObject Img1_Estrellas1;
    GameObject Img1_Estrellas2;
    GameObject Img1_Estrellas3;
    GameObject Tiempo5_1;
    GameObject Img2_Estrellas0;
    GameObject Img2_Estrellas1;
    GameObject Img2_Estrellas2;
    GameObject Img2_Estrellas3;
    GameObject Tiempo5_2;
    GameObject Img3_Estrellas0;
    GameObject Img3_Estrellas1;
    GameObject Img3_Estrellas2;
    GameObject Img3_Estrellas3;
    GameObject Tiempo5_3;
    GameObject Img4_Estrellas0;
    GameObject Img4_Estrellas1;
    GameObject Img4_Estrellas2;
    GameObject Img4_Estrellas3;
    GameObject Tiempo5_4;
    GameObject Img5_Estrellas0;
    GameObject Img5_Estrellas1;
    GameObject Img5_Estrellas2;
    GameObject Img5_Estrellas3;
    GameObject Tiempo5_5;

    void Awake()
    {
        // Each read looks up ControladorDeDatos again. The object must be active with a LemurData
        // component, or Find returns null and the read throws.
        n5_1Passed = GameObject.Find("ControladorDeDatos").GetComponent<LemurData>().n5_1Passed;
        n5_1BestTime = GameObject.Find("ControladorDeDatos").GetComponent<LemurData>().n5_1BestTime;
        n5_1Stars = GameObject.Find("ControladorDeDatos").GetComponent<LemurData>().n5_1Stars;

        n5_2Passed = GameObject.Find("ControladorDeDatos").GetComponent<LemurData>().n5_2Passed;
        n5_2BestTime = GameObject.Find("ControladorDeDatos").GetComponent<LemurData>().n5_2BestTime;
        n5_2Stars = GameObject.Find("ControladorDeDatos").GetComponent<LemurData>().n5_2Stars;

        n5_3Passed = GameObject.Find("ControladorDeDatos").GetComponent<LemurData>().n5_3Passed;
        n5_3BestTime = GameObject.Find("ControladorDeDatos").GetComponent<LemurData>().n5_3BestTime;
        n5_3Stars = GameObject.Find("ControladorDeDatos").GetComponent<LemurData>().n5_3Stars;

        n5_4Passed = GameObject.Find("ControladorDeDatos").GetComponent<LemurData>().n5_4Passed;
        n5_4BestTime = GameObject.Find("ControladorDeDatos").GetComponent<LemurData>().n5_4BestTime;
        n5_4Stars = GameObject.Find("ControladorDeDatos").GetComponent<LemurData>().n5_4Stars;

        n5_5Passed = GameObject.Find("ControladorDeDatos").GetComponent<LemurData>().n5_5Passed;
        n5_5BestTime = GameObject.Find("ControladorDeDatos").GetComponent<LemurData>().n5_5BestTime;
        n5_5Stars = GameObject.Find("ControladorDeDatos").GetComponent<LemurData>().n5_5Stars;

        // These lookups must run before any image is deactivated, because GameObject.Find skips
        // inactive objects.
        Img1_Estrellas0 = GameObject.Find("Img1_Estrellas0");
        Img1_Estrellas1 = GameObject.Find("Img1_Estrellas1");
        Img1_Estrellas2 = GameObject.Find("Img1_Estrellas2");
        Img1_Estrellas3 = GameObject.Find("Img1_Estrellas3");
        // These labels use the names Tiempo1_1 to Tiempo1_5, the same names as on the other level
        // screen.
        Tiempo5_1 = GameObject.Find("Tiempo1_1");

        Img2_Estrellas0 = GameObject.Find("Img2_Estrellas0");
        Img2_Estrellas1 = GameObject.Find("Img2_Estrellas1");
        Img2_Estrellas2 = GameObject.Find("Img2_Estrellas2");
        Img2_Estrellas3 = GameObject.Find("Img2_Estrellas3");
        Tiempo5_2 = GameObject.Find("Tiempo1_2");

        Img3_Estrellas0 = GameObject.Find("Img3_Estrellas0");
        Img3_Estrellas1 = GameObject.Find("Img3_Estrellas1");
        Img3_Estrellas2 = GameObject.Find("Img3_Estrellas2");
        Img3_Estrellas3 = GameObject.Find("Img3_Estrellas3");
        Tiempo5_3 = GameObject.Find("Tiempo1_3");

        Img4_Estrellas0 = GameObject.Find("Img4_Estrellas0");
        Img4_Estrellas1 = GameObject.Find("Img4_Estrellas1");
        Img4_Estrellas2 = GameObject.Find("Img4_Estrellas2");
        Img4_Estrellas3 = GameObject.Find("Img4_Estrellas3");
        Tiempo5_4 = GameObject.Find("Tiempo1_4");

        Img5_Estrellas0 = GameObject.Find("Img5_Estrellas0");
        Img5_Estrellas1 = GameObject.Find("Img5_Estrellas1");
        Img5_Estrellas2 = GameObject.Find("Img5_Estrellas2");
        Img5_Estrellas3 = GameObject.Find("Img5_Estrellas3");
        Tiempo5_5 = GameObject.Find("Tiempo1_5");

        // Every image is hidden first because the later blocks only activate one image per level.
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

        //Desbloquear o no los siguientes niveles
        if (!n5_1Passed)
        {
            // Only the first unpassed level in the chain matters. If level 1 is not passed, B1_2
            // to B1_5 are disabled. If only level 2 is not passed, B1_3 to B1_5 are disabled, and
            // so on. This code never re-enables a button.
            GameObject.Find("B1_2").GetComponent<Button>().interactable = false;
            GameObject.Find("B1_3").GetComponent<Button>().interactable = false;
            GameObject.Find("B1_4").GetComponent<Button>().interactable = false;
            GameObject.Find("B1_5").GetComponent<Button>().interactable = false;
        } else if (!n5_2Passed)
        {
            GameObject.Find("B1_3").GetComponent<Button>().interactable = false;
            GameObject.Find("B1_4").GetComponent<Button>().interactable = false;
            GameObject.Find("B1_5").GetComponent<Button>().interactable = false;
        } else if (!n5_3Passed)
        {
            GameObject.Find("B1_4").GetComponent<Button>().interactable = false;
            GameObject.Find("B1_5").GetComponent<Button>().interactable = false;
        } else if (!n5_4Passed)
        {
            // When levels 1 to 4 are all passed, nothing is disabled.
            GameObject.Find("B1_5").GetComponent<Button>().interactable = false;
        }

        // Acualizar mejores tiempos y estrellas
        if (!n5_1Passed)
        {
            // An unpassed level shows the zero-star image and 00:00, whatever time is stored.
            Img1_Estrellas0.SetActive(true);
            Tiempo5_1.GetComponent<TextMeshProUGUI>().text = "00:00";
        }
        else
        {
            // These are separate ifs with disjoint conditions: 1 shows one star, 2 shows two, 3 or
            // more shows three, and 0 or less shows no image.
            if (n5_1Stars == 1)
            {
                Img1_Estrellas1.SetActive(true);
            }
            if (n5_1Stars == 2)
            {
                Img1_Estrellas2.SetActive(true);
            }
            if (n5_1Stars >= 3)
            {
                Img1_Estrellas3.SetActive(true);
            }
            // For example, 59.9 seconds shows as 0:59, since fractions are floored.
            Tiempo5_1.GetComponent<TextMeshProUGUI>().text = SegundosATiempo(n5_1BestTime);
        }

        // The same display logic is repeated for levels 2 to 5.
        if (!n5_2Passed)
        {
            Img2_Estrellas0.SetActive(true);
            Tiempo5_2.GetComponent<TextMeshProUGUI>().text = "00:00";
        }
        else
        {
            if (n5_2Stars == 1)
            {
                Img2_Estrellas1.SetActive(true);
            }
            if (n5_2Stars == 2)
            {
                Img2_Estrellas2.SetActive(true);
            }
            if (n5_2Stars >= 3)
            {
                Img2_Estrellas3.SetActive(true);
            }
            Tiempo5_2.GetComponent<TextMeshProUGUI>().text = SegundosATiempo(n5_2BestTime);
        }

        if (!n5_3Passed)
        {
            Img3_Estrellas0.SetActive(true);
            Tiempo5_3.GetComponent<TextMeshProUGUI>().text = "00:00";
        }
        else
        {
            if (n5_3Stars == 1)
            {
                Img3_Estrellas1.SetActive(true);
            }
            if (n5_3Stars == 2)
            {
                Img3_Estrellas2.SetActive(true);
            }
            if (n5_3Stars >= 3)
            {
                Img3_Estrellas3.SetActive(true);
            }
            Tiempo5_3.GetComponent<TextMeshProUGUI>().text = SegundosATiempo(n5_3BestTime);
        }

        if (!n5_4Passed)
        {
            Img4_Estrellas0.SetActive(true);
            Tiempo5_4.GetComponent<TextMeshProUGUI>().text = "00:00";
        }
        else
        {
            if (n5_4Stars == 1)
            {
                Img4_Estrellas1.SetActive(true);
            }
            if (n5_4Stars == 2)
            {
                Img4_Estrellas2.SetActive(true);
            }
            if (n5_4Stars >= 3)
            {
                Img4_Estrellas3.SetActive(true);
            }
            Tiempo5_4.GetComponent<TextMeshProUGUI>().text = SegundosATiempo(n5_4BestTime);
        }

        if (!n5_5Passed)
        {
            Img5_Estrellas0.SetActive(true);
            Tiempo5_5.GetComponent<TextMeshProUGUI>().text = "00:00";
        }
        else
        {
            if (n5_5Stars == 1)
            {
                Img5_Estrellas1.SetActive(true);
            }
            if (n5_5Stars == 2)
            {
                Img5_Estrellas2.SetActive(true);
            }
            if (n5_5Stars >= 3)
            {
                Img5_Estrellas3.SetActive(true);
            }
            Tiempo5_5.GetComponent<TextMeshProUGUI>().text = SegundosATiempo(n5_5BestTime);
        }
    }

    /// <summary>
    /// Builds the text as minutes and two-digit seconds. The branches differ only in the
    /// hand-written zero padding. For example, 9.5 gives 0:09, 61 gives 1:01 and 600 gives 10:00.
    /// </summary>
    private string SegundosATiempo(float tiempo)
    {
        // This value is always replaced, because the branches cover every input.
        string result = "00:00";

        // Below 10 seconds both the minutes digit and the seconds padding are literals.
        if (tiempo < 10)
        {
            result = "0:0" + Mathf.Floor(tiempo);
        }
        else if (tiempo < 60)
        {
            result = "0:" + Mathf.Floor(tiempo);
        }
        else if (tiempo % 60 < 10)
        {
            // Used when the remainder after whole minutes is under 10, so the seconds need a
            // leading zero; for example, 185 gives 3:05.
            result = "" + Mathf.Floor(tiempo / 60) + ":0" + Mathf.Floor(tiempo % 60);
        }
        else
        {
            result = "" + Mathf.Floor(tiempo / 60) + ":" + Mathf.Floor(tiempo % 60);
        }

        return result;
    }
}
