/*
 * Keeps the game's settings and high score in static fields and persists them as JSON in game.dat
 * under the platform's persistent data path. SaveFile snapshots every field into a SaveData;
 * LoadFile copies a file's values back, or applies defaults when no file exists.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.IO;
using System;

public class save : MonoBehaviour
{
    public static int highScore;
    public static bool firstRun = true;
    public static bool music = true;
    public static bool vibrations = true;
    public static bool sounds = true;
    public static bool adsEnabled = true;
    public static int lives = 3;
    public static void SaveFile()
    {
        Debug.Log("save Called");
        SaveData data = new SaveData(highScore, firstRun, music, vibrations, sounds, adsEnabled, lives);
        File.WriteAllText(Application.persistentDataPath + "/" + "game.dat", JsonUtility.ToJson(data));
        
    }
    public static void LoadFile()
    {
        string path = Application.persistentDataPath + "/game.dat";
        if (File.Exists(path))
         {
            // Starting from defaults means any field missing from the JSON keeps its default, and
            // a file that fails to parse leaves all defaults in place.
            SaveData data = new SaveData(0, true, true, true, true, true, 3);
            try
            {
                JsonUtility.FromJsonOverwrite(File.ReadAllText(path), data);
            }
            catch (ArgumentException)
            {
                Debug.LogWarning("Save file could not be read, using defaults");
            }
            highScore = data.highScore;
            firstRun = data.firstRun;
            music = data.music;
            vibrations = data.vibrations;
            sounds = data.sounds;
            adsEnabled = data.adsEnabled;
            lives = data.lives;
         }else
         {
            highScore = 0;
            firstRun = true;
            music = true;
            vibrations = true;
            sounds = true;
            adsEnabled = true;
            lives = 3;
         }
    }
}
/// <summary>
/// Serializable with public fields, so JsonUtility writes and reads each one by name.
/// </summary>
[Serializable]
public class SaveData 
{
    public int highScore;
    public bool firstRun;
    public bool music;
    public bool vibrations;
    public bool sounds;
    public bool adsEnabled;
    public int lives;

    /// <summary>
    /// Argument order must match the calls in SaveFile and LoadFile; five parameters are bools, so
    /// a swap still compiles.
    /// </summary>
    public SaveData(int highScore, bool firstRun, bool music, bool vibrations, bool sounds, bool adsEnabled, int lives)
    {
        this.highScore = highScore;
        this.firstRun = firstRun;
        this.music = music;
        this.vibrations = vibrations;
        this.sounds = sounds;
        this.adsEnabled = adsEnabled;
        this.lives = lives;
    }
}
