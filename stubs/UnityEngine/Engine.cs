/*
 * Plain stand-in for the Unity engine's services that the scripts call: time, logging, the app's
 * data folder, JSON (handed on to Newtonsoft.Json), sprites, sounds and the device's vibration.
 * Logs go to standard error; what only a device or a speaker could do is logged.
 */
using System;
using System.IO;
using Newtonsoft.Json;

namespace UnityEngine
{
    public static class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.Error.WriteLine(message);
        }

        public static void LogWarning(object message)
        {
            Console.Error.WriteLine("Warning: " + message);
        }
    }

    public static class Application
    {
        static string dataPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "treats");
        public static int targetFrameRate = -1;

        // A folder that exists; a host may point it elsewhere.
        public static string persistentDataPath
        {
            get { return Directory.CreateDirectory(dataPath).FullName; }
            set { dataPath = value; }
        }
    }

    public static class JsonUtility
    {
        public static string ToJson(object obj)
        {
            return JsonConvert.SerializeObject(obj);
        }

        public static void FromJsonOverwrite(string json, object objectToOverwrite)
        {
            try
            {
                JsonConvert.PopulateObject(json, objectToOverwrite);
            }
            catch (JsonException e)
            {
                throw new ArgumentException("JSON parse error: " + e.Message, e);
            }
        }
    }

    public static class Handheld
    {
        public static void Vibrate()
        {
            Debug.Log("Handheld.Vibrate");
        }
    }

    public class SpriteRenderer : Component
    {
        public int sortingOrder;
    }

    public class Sprite : Object
    {
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume)
        {
            Debug.Log("AudioSource.PlayClipAtPoint " + clip + " at " + position);
        }
    }
}
