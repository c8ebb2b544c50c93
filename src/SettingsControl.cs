/*
 * Each method flips one static setting in save and writes the whole file at once.
 */
using UnityEngine;

public class SettingsControl : MonoBehaviour
{
    public void Music(){
        save.music = !save.music;
        save.SaveFile();
    }
    public void Vibration(){
        save.vibrations = !save.vibrations;
        save.SaveFile();
    }
    public void Sounds(){
        save.sounds = !save.sounds;
        save.SaveFile();
    }
}
