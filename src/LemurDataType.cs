/*
 * Serializable snapshot of LemurData's audio settings and level progress that SaveSystem turns
 * into JSON and reads back. SaveSystem builds one from the live LemurData before writing, and
 * LemurData.Awake copies a loaded one back field by field. It holds both audio flags and, for each
 * of the twenty-five levels, a passed flag, a star count and a best time; lastLevelPlayed is not
 * part of it.
 */
using UnityEngine;

/// <summary>
/// The attribute and the public fields are what JsonUtility needs to write and read these values.
/// JsonUtility matches JSON keys to field names, so renaming a field here makes older save files
/// lose that value when loaded.
/// </summary>
[System.Serializable]
public class LemurDataType
{
    //Sonido
    public bool soundOn;
    /// <summary>
    /// These fields have no initializers, so a save whose JSON lacks them loads them as false,
    /// turning sound and music off rather than using LemurData's on defaults.
    /// </summary>
    public bool musicOn;

    //Nivel 1_1
    public bool n1_1Passed;
    public int n1_1Stars;
    /// <summary>
    /// A best time of 0 means no time recorded, matching the rule in LemurData.NivelCompletado.
    /// </summary>
    public float n1_1BestTime;

    //Nivel 1_2
    public bool n1_2Passed;
    public int n1_2Stars;
    public float n1_2BestTime;

    //Nivel 1_3
    public bool n1_3Passed;
    public int n1_3Stars;
    public float n1_3BestTime;

    //Nivel 1_4
    public bool n1_4Passed;
    public int n1_4Stars;
    public float n1_4BestTime;

    //Nivel 1_5
    public bool n1_5Passed;
    public int n1_5Stars;
    public float n1_5BestTime;



    //Nivel 2_1
    public bool n2_1Passed;
    /// <summary>
    /// Each nX_Y prefix matches the NivelX_Y name compared in LemurData.NivelCompletado, so n2_1
    /// holds the progress for Nivel2_1.
    /// </summary>
    public int n2_1Stars;
    public float n2_1BestTime;

    //Nivel 2_2
    public bool n2_2Passed;
    public int n2_2Stars;
    public float n2_2BestTime;

    //Nivel 2_3
    public bool n2_3Passed;
    public int n2_3Stars;
    public float n2_3BestTime;

    //Nivel 2_4
    public bool n2_4Passed;
    public int n2_4Stars;
    public float n2_4BestTime;

    //Nivel 2_5
    public bool n2_5Passed;
    public int n2_5Stars;
    public float n2_5BestTime;



    //Nivel 3_1
    public bool n3_1Passed;
    public int n3_1Stars;
    public float n3_1BestTime;

    //Nivel 3_2
    public bool n3_2Passed;
    public int n3_2Stars;
    public float n3_2BestTime;

    //Nivel 3_3
    public bool n3_3Passed;
    public int n3_3Stars;
    public float n3_3BestTime;

    //Nivel 3_4
    public bool n3_4Passed;
    public int n3_4Stars;
    public float n3_4BestTime;

    //Nivel 3_5
    public bool n3_5Passed;
    public int n3_5Stars;
    public float n3_5BestTime;



    //Nivel 4_1
    public bool n4_1Passed;
    public int n4_1Stars;
    public float n4_1BestTime;

    //Nivel 4_2
    public bool n4_2Passed;
    public int n4_2Stars;
    public float n4_2BestTime;

    //Nivel 4_3
    public bool n4_3Passed;
    public int n4_3Stars;
    public float n4_3BestTime;

    //Nivel 4_4
    public bool n4_4Passed;
    public int n4_4Stars;
    public float n4_4BestTime;

    //Nivel 4_5
    public bool n4_5Passed;
    public int n4_5Stars;
    public float n4_5BestTime;



    //Nivel 5_1
    public bool n5_1Passed;
    public int n5_1Stars;
    public float n5_1BestTime;

    //Nivel 5_2
    public bool n5_2Passed;
    public int n5_2Stars;
    public float n5_2BestTime;

    //Nivel 5_3
    public bool n5_3Passed;
    public int n5_3Stars;
    public float n5_3BestTime;

    //Nivel 5_4
    public bool n5_4Passed;
    public int n5_4Stars;
    public float n5_4BestTime;

    //Nivel 5_5
    public bool n5_5Passed;
    public int n5_5Stars;
    public float n5_5BestTime;


    /// <summary>
    /// Copies each field from the live LemurData. Adding a level or setting means adding a field
    /// here, a line in this constructor, a matching field in LemurData and a line in
    /// LemurData.Awake; missing any of these drops that value on save or on load.
    /// </summary>
    public LemurDataType(LemurData lemur)
    {
        //Sonido
        soundOn = lemur.soundOn;
        musicOn = lemur.musicOn;


        // Fields are copied three per level in level order; the order of these assignments has no
        // effect on the JSON, since keys come from the field names.
        n1_1Passed = lemur.n1_1Passed;
        n1_1Stars = lemur.n1_1Stars;
        n1_1BestTime = lemur.n1_1BestTime;

        n1_2Passed = lemur.n1_2Passed;
        n1_2Stars = lemur.n1_2Stars;
        n1_2BestTime = lemur.n1_2BestTime;

        n1_3Passed = lemur.n1_3Passed;
        n1_3Stars = lemur.n1_3Stars;
        n1_3BestTime = lemur.n1_3BestTime;

        n1_4Passed = lemur.n1_4Passed;
        n1_4Stars = lemur.n1_4Stars;
        n1_4BestTime = lemur.n1_4BestTime;

        n1_5Passed = lemur.n1_5Passed;
        n1_5Stars = lemur.n1_5Stars;
        n1_5BestTime= lemur.n1_5BestTime;


        n2_1Passed = lemur.n2_1Passed;
        n2_1Stars = lemur.n2_1Stars;
        n2_1BestTime= lemur.n2_1BestTime;

        n2_2Passed = lemur.n2_2Passed;
        n2_2Stars = lemur.n2_2Stars;
        n2_2BestTime= lemur.n2_2BestTime;

        n2_3Passed = lemur.n2_3Passed;
        n2_3Stars = lemur.n2_3Stars;
        n2_3BestTime= lemur.n2_3BestTime;

        n2_4Passed = lemur.n2_4Passed;
        n2_4Stars = lemur.n2_4Stars;
        n2_4BestTime= lemur.n2_4BestTime;

        n2_5Passed = lemur.n2_5Passed;
        n2_5Stars = lemur.n2_5Stars;
        n2_5BestTime= lemur.n2_5BestTime;


        n3_1Passed = lemur.n3_1Passed;
        n3_1Stars = lemur.n3_1Stars;
        n3_1BestTime = lemur.n3_1BestTime;

        n3_2Passed = lemur.n3_2Passed;
        n3_2Stars = lemur.n3_2Stars;
        n3_2BestTime = lemur.n3_2BestTime;

        n3_3Passed = lemur.n3_3Passed;
        n3_3Stars = lemur.n3_3Stars;
        n3_3BestTime = lemur.n3_3BestTime;

        n3_4Passed = lemur.n3_4Passed;
        n3_4Stars = lemur.n3_4Stars;
        n3_4BestTime = lemur.n3_4BestTime; 

        n3_5Passed = lemur.n3_5Passed;
        n3_5Stars = lemur.n3_5Stars; 
        n3_5BestTime = lemur.n3_5BestTime; 


        n4_1Passed = lemur.n4_1Passed;
        n4_1Stars = lemur.n4_1Stars;
        n4_1BestTime = lemur.n4_1BestTime;
 
        n4_2Passed = lemur.n4_2Passed;
        n4_2Stars = lemur.n4_2Stars;
        n4_2BestTime = lemur.n4_2BestTime;

        n4_3Passed = lemur.n4_3Passed;
        n4_3Stars = lemur.n4_3Stars;
        n4_3BestTime = lemur.n4_3BestTime;

        n4_4Passed = lemur.n4_4Passed;
        n4_4Stars = lemur.n4_4Stars;
        n4_4BestTime = lemur.n4_4BestTime;

        n4_5Passed = lemur.n4_5Passed;
        n4_5Stars = lemur.n4_5Stars;
        n4_5BestTime = lemur.n4_5BestTime;


        n5_1Passed = lemur.n5_1Passed;
        n5_1Stars = lemur.n5_1Stars;
        n5_1BestTime = lemur.n5_1BestTime;

        n5_2Passed = lemur.n5_2Passed;
        n5_2Stars = lemur.n5_2Stars;
        n5_2BestTime = lemur.n5_2BestTime;

        n5_3Passed = lemur.n5_3Passed;
        n5_3Stars = lemur.n5_3Stars;
        n5_3BestTime = lemur.n5_3BestTime;

        n5_4Passed = lemur.n5_4Passed;
        n5_4Stars = lemur.n5_4Stars;
        n5_4BestTime = lemur.n5_4BestTime;

        n5_5Passed = lemur.n5_5Passed;
        n5_5Stars = lemur.n5_5Stars;
        // Only values are copied; the snapshot keeps no reference to the LemurData passed in, so
        // later changes to it do not alter an already written file.
        n5_5BestTime = lemur.n5_5BestTime;
    }
}
