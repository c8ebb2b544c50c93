using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test builds its scene as the engine would load it: a fresh save folder, an empty scene,
// the game's static state set, and HelloWorld on the "Main Camera". Logs are kept to be read.
public abstract class SceneTest : IDisposable
{
    readonly TextWriter standardError = Console.Error;
    readonly StringWriter log = new StringWriter();
    protected readonly GameObject camera;
    protected readonly HelloWorld player;

    protected SceneTest()
    {
        EngineLoop.Clear();
        Application.persistentDataPath = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        save.LoadFile();
        HelloWorld.sceneIndex = 1;
        HelloWorld.inPos = false;
        Console.SetError(log);
        camera = new GameObject("Main Camera");
        player = camera.AddComponent<HelloWorld>();
    }

    public void Dispose()
    {
        Console.SetError(standardError);
        Directory.Delete(Application.persistentDataPath, true);
    }

    protected static void Run(float seconds)
    {
        for (int frame = 0; frame < Math.Round(seconds * 60); frame++)
        {
            EngineLoop.RunFrame(1f / 60f);
        }
    }

    protected static T Add<T>(string name) where T : Component, new()
    {
        return new GameObject(name).AddComponent<T>();
    }

    protected int Logged(string text)
    {
        return Regex.Matches(log.ToString(), Regex.Escape(text)).Count;
    }

    protected static string SaveFile()
    {
        return File.ReadAllText(Application.persistentDataPath + "/game.dat");
    }

    // A falling item's prefab, kept inactive as a prefab is outside the scene.
    protected static GameObject Item(string name, string tag)
    {
        GameObject item = new GameObject(name);
        item.tag = tag;
        item.AddComponent<Rigidbody2D>();
        item.AddComponent<SpriteRenderer>();
        item.AddComponent<Movement>().gameOverSound = new AudioClip { name = "gameOverSound" };
        DestroyOnClick2 click = item.AddComponent<DestroyOnClick2>();
        click.sound = new AudioClip { name = "sound" };
        click.sound2 = new AudioClip { name = "sound2" };
        item.SetActive(false);
        return item;
    }

    // Gives each of a spawner's prefab fields an item of that name: junk where named, else a treat.
    protected static void Wire(MonoBehaviour spawner, params string[] bad)
    {
        foreach (FieldInfo field in spawner.GetType().GetFields().Where(f => f.FieldType == typeof(GameObject)))
        {
            field.SetValue(spawner, Item(field.Name, bad.Contains(field.Name) ? "Bad" : "Good"));
        }
    }

    protected static List<GameObject> Spawned()
    {
        return EngineLoop.Objects.Where(o => o.name.EndsWith("(Clone)")).ToList();
    }
}
