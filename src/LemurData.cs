/*
 * Holds the player's audio settings and per-level progress in one object that survives scene
 * loads. It fills itself from the save file in Awake and writes itself back to disk whenever a
 * level finishes or an audio setting changes. Other scripts find the GameObject named
 * ControladorDeDatos and read or call these public members directly. Saving goes through
 * SaveSystem, which copies the fields into a LemurDataType before writing, so both classes must
 * keep matching field sets. Progress is kept as three fields per level for five worlds of five
 * levels.
 */
using UnityEngine;

public class LemurData : MonoBehaviour
{
    #region Variables
    //AJUSTES
    //SI ESTÁN ENCENDIDOS O APAGADOS
    public bool soundOn = true;
    /// <summary>
    /// Like soundOn above, this defaults to true; these defaults hold only when no readable save
    /// exists, because Awake otherwise overwrites them with the stored values.
    /// </summary>
    public bool musicOn = true;

    /// <summary>
    /// Scene name that the game-over retry button reloads; GameOver.CargarEscena sets it before
    /// loading a scene. LemurDataType does not copy it, so it is never saved and each launch starts
    /// from this default.
    /// </summary>
    public string lastLevelPlayed = "Nivel1_1";

    //DATOS DE CADA NIVEL:
    //MUNDO 1 
    public bool n1_1Passed, n1_2Passed, n1_3Passed, n1_4Passed, n1_5Passed;      //Pasado
    /// <summary>
    /// NivelCompletado only ever raises these, keeping the highest star count reported for each
    /// level.
    /// </summary>
    public int n1_1Stars, n1_2Stars, n1_3Stars, n1_4Stars, n1_5Stars;           //Estrellas conseguidas
    /// <summary>
    /// A best time of 0 means no time has been recorded yet; NivelCompletado treats 0 as empty and
    /// replaces it with the first finish time it receives.
    /// </summary>
    public float n1_1BestTime, n1_2BestTime, n1_3BestTime, n1_4BestTime, n1_5BestTime; //Mejor tiempo en conseguirlo

    //MUNDO 2
    public bool n2_1Passed, n2_2Passed, n2_3Passed, n2_4Passed, n2_5Passed; 
    /// <summary>
    /// World 2 uses the same three kinds of field as world 1, and worlds 3 to 5 repeat the pattern;
    /// the nX_Y prefix matches the NivelX_Y names compared in NivelCompletado.
    /// </summary>
    public int n2_1Stars, n2_2Stars, n2_3Stars, n2_4Stars, n2_5Stars; 
    public float n2_1BestTime, n2_2BestTime, n2_3BestTime, n2_4BestTime, n2_5BestTime;

    //MUNDO 3
    public bool n3_1Passed, n3_2Passed, n3_3Passed, n3_4Passed, n3_5Passed;
    public int n3_1Stars, n3_2Stars, n3_3Stars, n3_4Stars, n3_5Stars;
    public float n3_1BestTime, n3_2BestTime, n3_3BestTime, n3_4BestTime, n3_5BestTime;

    //MUNDO 4
    public bool n4_1Passed, n4_2Passed, n4_3Passed, n4_4Passed, n4_5Passed;
    public int n4_1Stars, n4_2Stars, n4_3Stars, n4_4Stars, n4_5Stars;
    public float n4_1BestTime, n4_2BestTime, n4_3BestTime, n4_4BestTime, n4_5BestTime;

    //MUNDO 5
    public bool n5_1Passed, n5_2Passed, n5_3Passed, n5_4Passed, n5_5Passed;
    /// <summary>
    /// The n5_5Passed flag above is the one FullStory reads to decide whether its story button is
    /// shown.
    /// </summary>
    public int n5_1Stars, n5_2Stars, n5_3Stars, n5_4Stars, n5_5Stars;
    public float n5_1BestTime, n5_2BestTime, n5_3BestTime, n5_4BestTime, n5_5BestTime;
    #endregion

    /// <summary>
    /// Awake runs when this object is created, before Start is called on scripts in the same scene,
    /// so their Start methods see the loaded values.
    /// </summary>
    private void Awake()
    {
        // Keeps this GameObject alive across scene changes, so the settings and progress held here
        // stay in memory between menus and levels.
        DontDestroyOnLoad(gameObject);

        // Returns null when the file is missing or its JSON cannot be parsed; the else branch
        // below handles that case.
        LemurDataType data = SaveSystem.LoadGame(); 

        // Copies each stored setting and level field over the defaults. A field added to both
        // classes also needs a line here, or it resets to its default on every launch.
        if (data != null)
        {
            //Sonido
            soundOn = data.soundOn;
            musicOn = data.musicOn;


            n1_1Passed = data.n1_1Passed;
            n1_1Stars = data.n1_1Stars;
            n1_1BestTime = data.n1_1BestTime;
            n1_2Passed = data.n1_2Passed;
            n1_2Stars = data.n1_2Stars;
            n1_2BestTime = data.n1_2BestTime;
            n1_3Passed = data.n1_3Passed;
            n1_3Stars = data.n1_3Stars;
            n1_3BestTime = data.n1_3BestTime;
            n1_4Passed = data.n1_4Passed;
            n1_4Stars = data.n1_4Stars;
            n1_4BestTime = data.n1_4BestTime;
            n1_5Passed = data.n1_5Passed;
            n1_5Stars = data.n1_5Stars;
            n1_5BestTime = data.n1_5BestTime;

            n2_1Passed = data.n2_1Passed;
            n2_1Stars = data.n2_1Stars;
            n2_1BestTime = data.n2_1BestTime;
            n2_2Passed = data.n2_2Passed;
            n2_2Stars = data.n2_2Stars;
            n2_2BestTime = data.n2_2BestTime;
            n2_3Passed = data.n2_3Passed;
            n2_3Stars = data.n2_3Stars;
            n2_3BestTime = data.n2_3BestTime;
            n2_4Passed = data.n2_4Passed;
            n2_4Stars = data.n2_4Stars;
            n2_4BestTime= data.n2_4BestTime;
            n2_5Passed = data.n2_5Passed;
            n2_5Stars = data.n2_5Stars;
            n2_5BestTime = data.n2_5BestTime;

            n3_1Passed = data.n3_1Passed;
            n3_1Stars = data.n3_1Stars;
            n3_1BestTime = data.n3_1BestTime;
            n3_2Passed = data.n3_2Passed;
            n3_2Stars = data.n3_2Stars;
            n3_2BestTime = data.n3_2BestTime;
            n3_3Passed = data.n3_3Passed;
            n3_3Stars = data.n3_3Stars;
            n3_3BestTime = data.n3_3BestTime;
            n3_4Passed = data.n3_4Passed;
            n3_4Stars = data.n3_4Stars;
            n3_4BestTime = data.n3_4BestTime; 
            n3_5Passed = data.n3_5Passed;
            n3_5Stars = data.n3_5Stars; 
            n3_5BestTime = data.n3_5BestTime;

            n4_1Passed = data.n4_1Passed;
            n4_1Stars = data.n4_1Stars;
            n4_1BestTime = data.n4_1BestTime;
            n4_2Passed = data.n4_2Passed;
            n4_2Stars = data.n4_2Stars;
            n4_2BestTime = data.n4_2BestTime;
            n4_3Passed = data.n4_3Passed;
            n4_3Stars = data.n4_3Stars;
            n4_3BestTime = data.n4_3BestTime;
            n4_4Passed = data.n4_4Passed;
            n4_4Stars = data.n4_4Stars;
            n4_4BestTime = data.n4_4BestTime;
            n4_5Passed = data.n4_5Passed;
            n4_5Stars = data.n4_5Stars;
            n4_5BestTime = data.n4_5BestTime;

            n5_1Passed = data.n5_1Passed;
            n5_1Stars = data.n5_1Stars;
            n5_1BestTime = data.n5_1BestTime;
            n5_2Passed = data.n5_2Passed;
            n5_2Stars = data.n5_2Stars;
            n5_2BestTime = data.n5_2BestTime;
            n5_3Passed = data.n5_3Passed;
            n5_3Stars = data.n5_3Stars;
            n5_3BestTime = data.n5_3BestTime;
            n5_4Passed = data.n5_4Passed;
            n5_4Stars = data.n5_4Stars;
            n5_4BestTime = data.n5_4BestTime;
            n5_5Passed = data.n5_5Passed;
            n5_5Stars = data.n5_5Stars;
            n5_5BestTime = data.n5_5BestTime;

            Debug.Log("Había datos guardados");
        }
        else
        {
            // Only logs; with no save the fields keep their declared defaults: both audio flags
            // on, every level unpassed with 0 stars and a 0 best time.
            Debug.Log("NO había datos guardados");
        }
    }

    /// <summary>
    /// Records a finished run for the level whose name matches nivel, then saves. Each level block
    /// applies three separate rules: mark it passed, keep the lower time, keep the higher star
    /// count. For example, with a stored best of 42.5 and 2 stars, a run of 38.0 with 1 star leaves
    /// the level at 38.0 and 2 stars. The checks are separate ifs rather than else-ifs, but the
    /// names are distinct, so at most one block matches; an unrecognised name changes nothing yet
    /// still triggers the save.
    /// </summary>
    public void NivelCompletado(string nivel, float tiempo, int estrellas)  //SE LLAMA A ESTA FUNCIÓN CUANDO SE TERMINA UN NIVEL
    {
        // Names are compared as exact, case-sensitive strings, so the caller must pass these
        // literals; nivel1_1 or Nivel1_01 matches no block.
        if(nivel == "Nivel1_1")
        {
            // Passed is only ever set to true in this method, never back to false, so replaying a
            // level cannot clear it.
            if (!n1_1Passed)
            {
                n1_1Passed = true;
            }
            // A stored 0 counts as no time yet, so the first completion always records its time;
            // after that only a strictly smaller time replaces it. Trace: stored 0 and a run of
            // 51.2 gives 51.2; a later run of 55.0 fails both tests and 51.2 stays.
            if (n1_1BestTime > tiempo || n1_1BestTime == 0)
            {
                n1_1BestTime = tiempo;
            }
            // Stars only go up: stored 3 with a run of 2 keeps 3, while stored 1 with a run of 3
            // becomes 3. The value passed in is stored as given, with no upper limit checked here.
            if (n1_1Stars < estrellas)
            {
                n1_1Stars = estrellas;
            }
        }
        if (nivel == "Nivel1_2")
        {
            if (!n1_2Passed)
            {
                n1_2Passed = true;
            }
            if (n1_2BestTime > tiempo || n1_2BestTime == 0)
            {
                n1_2BestTime = tiempo;
            }
            if (n1_2Stars < estrellas)
            {
                n1_2Stars = estrellas;
            }
        }
        if (nivel == "Nivel1_3")
        {
            if (!n1_3Passed)
            {
                n1_3Passed = true;
            }
            if (n1_3BestTime > tiempo || n1_3BestTime == 0)
            {
                n1_3BestTime = tiempo;
            }
            if (n1_3Stars < estrellas)
            {
                n1_3Stars = estrellas;
            }
        }
        if (nivel == "Nivel1_4")
        {
            if (!n1_4Passed)
            {
                n1_4Passed = true;
            }
            if (n1_4BestTime > tiempo || n1_4BestTime == 0)
            {
                n1_4BestTime = tiempo;
            }
            if (n1_4Stars < estrellas)
            {
                n1_4Stars = estrellas;
            }
        }
        if (nivel == "Nivel1_5")
        {
            if (!n1_5Passed)
            {
                n1_5Passed = true;
            }
            if (n1_5BestTime > tiempo || n1_5BestTime == 0)
            {
                n1_5BestTime = tiempo;
            }
            if (n1_5Stars < estrellas)
            {
                n1_5Stars = estrellas;
            }
        }

        // Worlds 2 to 5 repeat the same three rules on their own fields; any change to the rules
        // has to be made in all twenty-five blocks to keep levels consistent.
        if (nivel == "Nivel2_1")
        {
            if (!n2_1Passed)
            {
                n2_1Passed = true;
            }
            if (n2_1BestTime > tiempo || n2_1BestTime == 0)
            {
                n2_1BestTime = tiempo;
            }
            if (n2_1Stars < estrellas)
            {
                n2_1Stars = estrellas;
            }
        }
        if (nivel == "Nivel2_2")
        {
            if (!n2_2Passed)
            {
                n2_2Passed = true;
            }
            if (n2_2BestTime > tiempo || n2_2BestTime == 0)
            {
                n2_2BestTime = tiempo;
            }
            if (n2_2Stars < estrellas)
            {
                n2_2Stars = estrellas;
            }
        }
        if (nivel == "Nivel2_3")
        {
            if (!n2_3Passed)
            {
                n2_3Passed = true;
            }
            if (n2_3BestTime > tiempo || n2_3BestTime == 0)
            {
                n2_3BestTime = tiempo;
            }
            if (n2_3Stars < estrellas)
            {
                n2_3Stars = estrellas;
            }
        }
        if (nivel == "Nivel2_4")
        {
            if (!n2_4Passed)
            {
                n2_4Passed = true;
            }
            if (n2_4BestTime > tiempo || n2_4BestTime == 0)
            {
                n2_4BestTime = tiempo;
            }
            if (n2_4Stars < estrellas)
            {
                n2_4Stars = estrellas;
            }
        }
        if (nivel == "Nivel2_5")
        {
            if (!n2_5Passed)
            {
                n2_5Passed = true;
            }
            if (n2_5BestTime > tiempo || n2_5BestTime == 0)
            {
                n2_5BestTime = tiempo;
            }
            if (n2_5Stars < estrellas)
            {
                n2_5Stars = estrellas;
            }
        }

        if (nivel == "Nivel3_1")
        {
            if (!n3_1Passed)
            {
                n3_1Passed = true;
            }
            if (n3_1BestTime > tiempo || n3_1BestTime == 0)
            {
                n3_1BestTime = tiempo;
            }
            if (n3_1Stars < estrellas)
            {
                n3_1Stars = estrellas;
            }
        }
        if (nivel == "Nivel3_2")
        {
            if (!n3_2Passed)
            {
                n3_2Passed = true;
            }
            if (n3_2BestTime > tiempo || n3_2BestTime == 0)
            {
                n3_2BestTime = tiempo;
            }
            if (n3_2Stars < estrellas)
            {
                n3_2Stars = estrellas;
            }
        }
        if (nivel == "Nivel3_3")
        {
            if (!n3_3Passed)
            {
                n3_3Passed = true;
            }
            if (n3_3BestTime > tiempo || n3_3BestTime == 0)
            {
                n3_3BestTime = tiempo;
            }
            if (n3_3Stars < estrellas)
            {
                n3_3Stars = estrellas;
            }
        }
        if (nivel == "Nivel3_4")
        {
            if (!n3_4Passed)
            {
                n3_4Passed = true;
            }
            if (n3_4BestTime > tiempo || n3_4BestTime == 0)
            {
                n3_4BestTime = tiempo;
            }
            if (n3_4Stars < estrellas)
            {
                n3_4Stars = estrellas;
            }
        }
        if (nivel == "Nivel3_5")
        {
            if (!n3_5Passed)
            {
                n3_5Passed = true;
            }
            if (n3_5BestTime > tiempo || n3_5BestTime == 0)
            {
                n3_5BestTime = tiempo;
            }
            if (n3_5Stars < estrellas)
            {
                n3_5Stars = estrellas;
            }
        }

        if (nivel == "Nivel4_1")
        {
            if (!n4_1Passed)
            {
                n4_1Passed = true;
            }
            if (n4_1BestTime > tiempo || n4_1BestTime == 0)
            {
                n4_1BestTime = tiempo;
            }
            if (n4_1Stars < estrellas)
            {
                n4_1Stars = estrellas;
            }
        }
        if (nivel == "Nivel4_2")
        {
            if (!n4_2Passed)
            {
                n4_2Passed = true;
            }
            if (n4_2BestTime > tiempo || n4_2BestTime == 0)
            {
                n4_2BestTime = tiempo;
            }
            if (n4_2Stars < estrellas)
            {
                n4_2Stars = estrellas;
            }
        }
        if (nivel == "Nivel4_3")
        {
            if (!n4_3Passed)
            {
                n4_3Passed = true;
            }
            if (n4_3BestTime > tiempo || n4_3BestTime == 0)
            {
                n4_3BestTime = tiempo;
            }
            if (n4_3Stars < estrellas)
            {
                n4_3Stars = estrellas;
            }
        }
        if (nivel == "Nivel4_4")
        {
            if (!n4_4Passed)
            {
                n4_4Passed = true;
            }
            if (n4_4BestTime > tiempo || n4_4BestTime == 0)
            {
                n4_4BestTime = tiempo;
            }
            if (n4_4Stars < estrellas)
            {
                n4_4Stars = estrellas;
            }
        }
        if (nivel == "Nivel4_5")
        {
            if (!n4_5Passed)
            {
                n4_5Passed = true;
            }
            if (n4_5BestTime > tiempo || n4_5BestTime == 0)
            {
                n4_5BestTime = tiempo;
            }
            if (n4_5Stars < estrellas)
            {
                n4_5Stars = estrellas;
            }
        }

        if (nivel == "Nivel5_1")
        {
            if (!n5_1Passed)
            {
                n5_1Passed = true;
            }
            if (n5_1BestTime > tiempo || n5_1BestTime == 0)
            {
                n5_1BestTime = tiempo;
            }
            if (n5_1Stars < estrellas)
            {
                n5_1Stars = estrellas;
            }
        }
        if (nivel == "Nivel5_2")
        {
            if (!n5_2Passed)
            {
                n5_2Passed = true;
            }
            if (n5_2BestTime > tiempo || n5_2BestTime == 0)
            {
                n5_2BestTime = tiempo;
            }
            if (n5_2Stars < estrellas)
            {
                n5_2Stars = estrellas;
            }
        }
        if (nivel == "Nivel5_3")
        {
            if (!n5_3Passed)
            {
                n5_3Passed = true;
            }
            if (n5_3BestTime > tiempo || n5_3BestTime == 0)
            {
                n5_3BestTime = tiempo;
            }
            if (n5_3Stars < estrellas)
            {
                n5_3Stars = estrellas;
            }
        }
        if (nivel == "Nivel5_4")
        {
            if (!n5_4Passed)
            {
                n5_4Passed = true;
            }
            if (n5_4BestTime > tiempo || n5_4BestTime == 0)
            {
                n5_4BestTime = tiempo;
            }
            if (n5_4Stars < estrellas)
            {
                n5_4Stars = estrellas;
            }
        }
        // Completing Nivel5_5 sets n5_5Passed, which makes FullStory show its story button the
        // next time that script starts.
        if (nivel == "Nivel5_5")
        {
            if (!n5_5Passed)
            {
                n5_5Passed = true;
            }
            if (n5_5BestTime > tiempo || n5_5BestTime == 0)
            {
                n5_5BestTime = tiempo;
            }
            if (n5_5Stars < estrellas)
            {
                n5_5Stars = estrellas;
            }
        }

        // Rewrites the whole save file with every field, not only the level that changed,
        // replacing the previous contents.
        SaveSystem.SaveGame(this);  //Guarda todo
    }

   //Botones de audio
    public void ActivarSonido()
    {
        // Each audio setter changes one flag and saves at once, so the choice survives a restart
        // without waiting for a level to finish; Options calls these from its toggle buttons.
        soundOn = true;
        SaveSystem.SaveGame(this);
    }
    public void DesactivarSonido()
    {
        soundOn = false;
        SaveSystem.SaveGame(this);
    }
    public void ActivarMusica()
    {
        musicOn = true;
        SaveSystem.SaveGame(this);
    }
    /// <summary>
    /// Turning music off here only changes and saves the flag; anything that plays music has to
    /// read musicOn itself.
    /// </summary>
    public void DesactivarMusica()
    {
        musicOn = false;
        SaveSystem.SaveGame(this);
    }
}
