/*
 * Plays the engine's part for the game's one scene: builds the scene in code, then reads commands
 * from standard input, one a line, and prints what the screen shows after each:
 *   click NAME    clicks the named button that is shown
 *   tap NAME      taps the named object, or a falling item by the listing's #number
 *   wait SECONDS  runs frames of 1/60 s
 * The argument "rows" puts Spawner2 on the game screen, "cases" Spawner; else five single lanes.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// Stands in for the engine and renderer around the scene: BuildScene makes every object once, then
/// each command runs frames through EngineLoop and Print lists what is active. Its static fields
/// last across frames: prefabs holds one placeholder per spawner field name, items fixes each
/// falling item's #number in the order it was first seen, and inView remembers which items were
/// inside the camera's box so that leaving it is reported once.
/// </summary>
static class Program
{
    const float frame = 1f / 60f;
    /// <summary>
    /// A spawner field whose name is in this list gets a placeholder tagged "Bad"; every other
    /// field name gets "Good".
    /// </summary>
    static readonly string[] junk = { "cellphone", "computer", "noEntry", "hammer", "suitCase", "Garbage", "GrabageCan", "tire", "appleCore", "CottonCandy" };
    static readonly Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();
    /// <summary>
    /// An item's #number is its index here plus one; entries are never removed, so numbers stay
    /// fixed after an item is destroyed and are not reused.
    /// </summary>
    static readonly List<GameObject> items = new List<GameObject>();
    static readonly HashSet<GameObject> inView = new HashSet<GameObject>();
    static GameObject camera;
    static GameObject game;

    static void Main(string[] args)
    {
        // With no argument FirstOrDefault gives null, which matches neither "rows" nor "cases", so
        // the five single lanes are built.
        BuildScene(args.FirstOrDefault());
        // This first frame starts the active behaviours before anything is printed; it bypasses
        // Frame, so no item is numbered or in view yet and the first listing shows no falling
        // items.
        EngineLoop.RunFrame(frame);
        Print();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            // Splitting into at most two parts keeps the rest of the line as one argument, so
            // names with spaces such as "Load Scene" work; an empty line leaves words[0] empty and
            // ends in the else branch.
            string[] words = line.Trim().Split(' ', 2);
            string what = words.Length > 1 ? words[1] : "";
            // Find returns only active objects by name, so an inactive button, an unknown name or
            // an object without a Button all fall through to the "nothing to do" message.
            if (words[0] == "click" && Find(what)?.GetComponent<Button>() is Button button)
            {
                button.onClick.Invoke();
                Frame();
            }
            else if (words[0] == "tap" && Find(what) is GameObject target)
            {
                EventSystem.Tap(target);
                Frame();
            }
            else if (words[0] == "wait" && float.TryParse(what, NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds))
            {
                // The count is the nearest whole number of 1/60 s steps: wait 0.5 runs 30 frames,
                // wait 0.01 rounds 0.6 up to 1, and a zero or negative time runs none but still
                // prints.
                for (int i = 0; i < Math.Round(seconds / frame); i++)
                {
                    Frame();
                }
            }
            else
            {
                Console.WriteLine("nothing to do for: " + line);
                continue;
            }
            Print();
        }
    }

    /// <summary>
    /// Each screen is a CanvasControl with an index, and each Play button carries the index it
    /// leads to: the menu's lead to 6, 3, 4 and 5, and every other screen's Back leads to 1.
    /// </summary>
    static void BuildScene(string spawner)
    {
        camera = new GameObject("Main Camera");
        camera.transform.position = new Vector3(0f, 1f, -10f);
        camera.AddComponent<HelloWorld>();
        CameraMovement movement = camera.AddComponent<CameraMovement>();
        movement.mainMenu = new Vector3(0f, 10f, -10f);
        movement.settings = new Vector3(10f, 10f, -10f);
        movement.credits = new Vector3(-10f, 10f, -10f);
        movement.shop = new Vector3(10f, 0f, -10f);
        movement.game = new Vector3(0f, 0f, -10f);
        camera.AddComponent<AdMob>();

        GameObject menu = Canvas("Menu", 1);
        GameObject settings = Canvas("Settings", 3);
        GameObject credits = Canvas("Credits", 4);
        GameObject shop = Canvas("Shop", 5);
        game = Canvas("Game", 6);
        PlayButton(menu, "Play", 6);
        PlayButton(menu, "Settings", 3);
        PlayButton(menu, "Credits", 4);
        PlayButton(menu, "Shop", 5);
        SceneLoader loader = menu.AddComponent<SceneLoader>();
        Button("Load Scene", menu).onClick.AddListener(() => loader.loadScene(0));
        foreach (GameObject screen in new[] { settings, credits, shop, game })
        {
            PlayButton(screen, "Back", 1);
        }

        Label("Score", game).AddComponent<ScoreUpdate>();
        Label("Lives", game).AddComponent<LivesUpdate>();
        Label("Game Over", game).AddComponent<GameOver>();
        Label("Game Over Score", game).AddComponent<GameOverScore>();
        Label("High Score", game).AddComponent<HighScore>().button = Button("New High Score", game);
        Restart restart = Label("Restart Label", game).AddComponent<Restart>();
        restart.button = Button("Restart", game);
        restart.button.onClick.AddListener(restart.reset);
        Button exit = Button("Exit", game);
        exit.gameObject.AddComponent<ExitButton>().button = exit;
        // The settings screen's SettingsControl also serves the game screen's music button, so
        // both screens change the same instance.
        SettingsControl settingsControl = settings.AddComponent<SettingsControl>();
        Button music = Button("Game Music", game);
        music.onClick.AddListener(settingsControl.Music);
        IngameMusicButton musicState = music.gameObject.AddComponent<IngameMusicButton>();
        musicState.currentButton = music;
        musicState.onSprite = new Sprite { name = "music on" };
        musicState.offSprite = new Sprite { name = "music off" };
        BlockMovement block = new GameObject("Block").AddComponent<BlockMovement>();
        block.transform.position = new Vector3(-4f, 3f, 0f);
        block.moveTo = new Vector2(-2.8f, 3f);
        block.speed = 1f;
        new GameObject("Piece").AddComponent<rotation>();
        new GameObject("Heart").AddComponent<HeartClick>().transform.position = new Vector3(2f, -4f, 0f);
        new GameObject("Trigger").AddComponent<ColiderCheck>();

        SettingButton("Music", settings, settingsControl.Music);
        SettingButton("Vibration", settings, settingsControl.Vibration);
        SettingButton("Sounds", settings, settingsControl.Sounds);
        ThanksControl thanks = credits.AddComponent<ThanksControl>();
        thanks.label = Label("Thanks", credits).GetComponent<Text>();
        thanks.button = Button("Thanks Button", credits);

        if (spawner == "rows")
        {
            Wire(new GameObject("Rows").AddComponent<Spawner2>());
        }
        else if (spawner == "cases")
        {
            Wire(new GameObject("Cases").AddComponent<Spawner>());
        }
        else
        {
            for (int lane = 0; lane < 5; lane++)
            {
                SpawnerSingle single = new GameObject("Lane " + lane).AddComponent<SpawnerSingle>();
                // Lanes 0 to 4 get x positions -2 to 2 and delays 0, 0.5, 1, 1.5 and 2.
                single.xPos = lane - 2f;
                single.delay = lane * 0.5f;
                Wire(single);
            }
        }
    }

    /// <summary>
    /// Returns the canvas, not the control; buttons and labels are parented to it, so making it
    /// inactive hides them from Find and Print.
    /// </summary>
    static GameObject Canvas(string name, int index)
    {
        CanvasControl control = new GameObject(name + " Control").AddComponent<CanvasControl>();
        control.index = index;
        control.canvas = new GameObject(name + " Canvas");
        return control.canvas;
    }

    static Button Button(string name, GameObject canvas)
    {
        GameObject button = new GameObject(name);
        button.transform.SetParent(canvas.transform);
        button.AddComponent<Image>();
        return button.AddComponent<Button>();
    }

    static GameObject Label(string name, GameObject canvas)
    {
        GameObject label = new GameObject(name);
        label.transform.SetParent(canvas.transform);
        label.AddComponent<Text>();
        return label;
    }

    static void PlayButton(GameObject canvas, string name, int scene)
    {
        Button button = Button(name, canvas);
        Play play = button.gameObject.AddComponent<Play>();
        play.play = button;
        play.scene = scene;
    }

    /// <summary>
    /// Listeners run in the order added, so the setting changes before sprite.task runs.
    /// </summary>
    static void SettingButton(string name, GameObject canvas, Action setting)
    {
        Button button = Button(name, canvas);
        ButtonSprite sprite = button.gameObject.AddComponent<ButtonSprite>();
        sprite.currentButton = button;
        sprite.onSprite = new Sprite { name = name + " on" };
        sprite.offSprite = new Sprite { name = name + " off" };
        button.onClick.AddListener(setting);
        button.onClick.AddListener(sprite.task);
    }

    // Gives each of a spawner's prefab fields the falling item of that name: a blank placeholder
    // kept inactive, as a prefab is outside the scene.
    static void Wire(MonoBehaviour spawner)
    {
        // Only public fields declared exactly as GameObject are filled, and each placeholder takes
        // its name and tag from the field name.
        foreach (FieldInfo field in spawner.GetType().GetFields().Where(f => f.FieldType == typeof(GameObject)))
        {
            // Placeholders are cached by field name, so the five lanes, which share one script
            // type, share one placeholder per field.
            if (!prefabs.TryGetValue(field.Name, out GameObject item))
            {
                item = new GameObject(field.Name);
                item.tag = junk.Contains(field.Name) ? "Bad" : "Good";
                item.AddComponent<Rigidbody2D>();
                item.AddComponent<SpriteRenderer>();
                item.AddComponent<Movement>().gameOverSound = new AudioClip { name = "game over" };
                DestroyOnClick2 click = item.AddComponent<DestroyOnClick2>();
                click.sound = new AudioClip { name = "treat tapped" };
                click.sound2 = new AudioClip { name = "junk tapped" };
                // Inactive, the placeholder gets no Start or Update and is skipped by Frame and
                // Print; the copies Instantiate makes of it are active.
                item.SetActive(false);
                prefabs[field.Name] = item;
            }
            field.SetValue(spawner, item);
        }
    }

    /// <summary>
    /// A "#n" name picks the nth numbered item while it is still in the scene and gives null once
    /// it has been destroyed; an out-of-range number, "#0" or "#x" is looked up as a plain name.
    /// </summary>
    static GameObject Find(string name)
    {
        if (name.StartsWith("#") && int.TryParse(name.Substring(1), out int number) && number > 0 && number <= items.Count)
        {
            return EngineLoop.Objects.Contains(items[number - 1]) ? items[number - 1] : null;
        }
        return GameObject.Find(name);
    }

    // One frame, then the renderer's part: numbers each new falling item and sends
    // OnBecameInvisible to one that was in the camera's view once it leaves it.
    static void Frame()
    {
        EngineLoop.RunFrame(frame);
        // Only active objects with a SpriteRenderer count as falling items, which leaves out the
        // inactive placeholders.
        foreach (GameObject item in EngineLoop.Objects.Where(o => o.activeInHierarchy && o.GetComponent<SpriteRenderer>() != null).ToList())
        {
            if (!items.Contains(item))
            {
                items.Add(item);
            }
            Vector3 offset = item.transform.position - camera.transform.position;
            // The view is a box 5 units above and below the camera and 5 × 9 / 16 = 2.8125 units
            // either side; with the camera at x 0, an item at x 2.9 is outside.
            if (Math.Abs(offset.y) <= 5f && Math.Abs(offset.x) <= 5f * 9f / 16f)
            {
                inView.Add(item);
            }
            else if (inView.Remove(item))
            {
                item.SendMessage("OnBecameInvisible");
            }
        }
    }

    static void Print()
    {
        List<GameObject> shown = EngineLoop.Objects.Where(o => o.activeInHierarchy).ToList();
        Console.WriteLine("sceneIndex " + HelloWorld.sceneIndex + ", camera " + camera.transform.position);
        Console.WriteLine("canvases: " + string.Join(", ", shown.Where(o => o.name.EndsWith(" Canvas")).Select(o => o.name)));
        // Only labels whose Text is enabled are listed, with line breaks replaced by spaces so
        // each entry stays on one line.
        Console.WriteLine("labels: " + string.Join(", ", shown.Where(o => o.GetComponent<Text>() is Text text && text.enabled).Select(o => o.name + " \"" + o.GetComponent<Text>().text.Replace("\n", " ") + "\"")));
        Console.WriteLine("buttons: " + string.Join(", ", shown.Where(o => o.GetComponent<Button>() != null).Select(o => o.name)));
        // Every item here is already in items, because Frame adds an item before it can enter
        // inView, so its #number is never 0.
        foreach (GameObject item in shown.Where(inView.Contains))
        {
            Console.WriteLine("  #" + (items.IndexOf(item) + 1) + " " + item.name + " " + item.tag + " " + (Vector2)item.transform.position);
        }
        Console.WriteLine();
    }
}
