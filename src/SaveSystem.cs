/*
 * Writes LemurData as JSON to a file named lem.ur in Unity's persistent data folder and reads it
 * back, returning null when there is nothing usable to load.
 */
using UnityEngine;
using System.IO;

public static class SaveSystem
{
    //Guardar datos
    public static void SaveGame(LemurData lemur)
    {
        string path = Application.persistentDataPath + "/lem.ur";

        LemurDataType data = new LemurDataType(lemur);

        // WriteAllText replaces any existing file, so each save fully overwrites the previous one.
        File.WriteAllText(path, JsonUtility.ToJson(data));
    }

    //Cargar datos
    public static LemurDataType LoadGame()
    {
        string path = Application.persistentDataPath + "/lem.ur";
        if (File.Exists(path))
        {
            try
            {
                // Malformed JSON makes JsonUtility throw ArgumentException, caught below so
                // LemurData keeps its defaults.
                LemurDataType data = JsonUtility.FromJson<LemurDataType>(File.ReadAllText(path));

                return data;
            }
            catch (System.ArgumentException)
            {
                Debug.Log("Save file could not be read in " + path);
                return null;
            }
        }
        else
        {
            Debug.Log("Save file not found in " + path);
            return null;
        }
    }
}
