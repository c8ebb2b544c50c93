/*
 * Checks how screens are chosen and shown. The camera moves between three fixed points, canvases
 * follow the static screen index, buttons change that index, and a few small scene pieces slide,
 * turn or flag triggers. Each test sets the index or clicks a button, runs frames, and reads the
 * camera position, HelloWorld.inPos or which canvases are active.
 */
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ScreenTests : SceneTest
{
    readonly CameraMovement cameraMovement;

    public ScreenTests()
    {
        cameraMovement = camera.AddComponent<CameraMovement>();
        // Menu, settings and game stand at fixed points, all at z −10, with the menu 6 units above
        // the game.
        cameraMovement.mainMenu = new Vector3(0f, 6f, -10f);
        cameraMovement.settings = new Vector3(6f, 6f, -10f);
        cameraMovement.game = new Vector3(0f, 0f, -10f);
    }

    static GameObject Canvas(int index)
    {
        CanvasControl control = Add<CanvasControl>("Canvas Control " + index);
        control.index = index;
        control.canvas = new GameObject("Canvas " + index);
        // The canvas object is returned so tests can read whether its control turned it on or off.
        return control.canvas;
    }

    static Button PlayButton(int scene)
    {
        Button button = Add<Button>("Play " + scene);
        Play play = button.gameObject.AddComponent<Play>();
        // Play gets its own button and the screen index that a click should switch to.
        play.play = button;
        play.scene = scene;
        return button;
    }

    [Fact]
    public void LaunchOpensTheMenu()
    {
        save.highScore = 7;
        save.SaveFile();
        // The in-memory best is cleared after saving 7, so reading 7 after launch shows the file
        // was loaded.
        save.highScore = 0;
        GameObject menu = Canvas(1);
        GameObject game = Canvas(6);
        camera.AddComponent<AdMob>();
        Add<Text>("Restart").gameObject.AddComponent<Restart>().button = Add<Button>("Restart Button");
        Add<ExitButton>("Exit").button = Add<Button>("Exit Button");

        Run(4f);

        Assert.Equal(7, save.highScore);
        Assert.Equal(1, HelloWorld.sceneIndex);
        // After 4 s the camera is expected on the menu point, with only the menu canvas active.
        Assert.True(camera.transform.position == cameraMovement.mainMenu);
        Assert.True(menu.activeSelf);
        Assert.False(game.activeSelf);
    }

    [Fact]
    public void ButtonMovesTheCameraToItsScreen()
    {
        GameObject menu = Canvas(1);
        GameObject game = Canvas(6);
        Button play = PlayButton(6);
        Button back = PlayButton(1);
        camera.transform.position = cameraMovement.mainMenu;
        Run(1f / 60f);

        play.onClick.Invoke();
        Run(1f);

        Assert.Equal(6, HelloWorld.sceneIndex);
        // Moving from y 6 to y 0, the camera is expected halfway, at 3, one second after the
        // click, and not yet in position.
        Assert.Equal(6f - 3f, camera.transform.position.y, 2);
        Assert.False(HelloWorld.inPos);
        Run(1.1f);
        // By 2.1 s the camera has arrived, inPos is true and the game canvas has replaced the
        // menu.
        Assert.True(HelloWorld.inPos);
        Assert.True(game.activeSelf);
        Assert.False(menu.activeSelf);

        back.onClick.Invoke();
        Run(1f / 60f);
        // Going back, the canvases swap within one frame.
        Assert.True(menu.activeSelf);
        Assert.False(game.activeSelf);
    }

    [Fact]
    public void SceneLoaderAsksForTheScene()
    {
        Add<SceneLoader>("Loader").loadScene(2);

        // The load is seen only through the log line that names the index.
        Assert.Equal(1, Logged("LoadScene 2"));
    }

    [Fact]
    public void BlockSlidesDuringPlayAndBack()
    {
        HelloWorld.sceneIndex = 6;
        camera.transform.position = new Vector3(0f, 0f, -10f);
        BlockMovement block = Add<BlockMovement>("Block");
        block.moveTo = new Vector2(2f, 0f);
        block.speed = 1f;

        Run(1f);
        // At speed 1 toward x 2, the block covers about 1 unit in 1 s. After game over it heads
        // back at the same rate, so 0.5 s later it sits near 0.5.
        Assert.InRange(block.transform.position.x, 0.95f, 1.01f);
        player.gameOver = true;
        Run(0.5f);
        Assert.InRange(block.transform.position.x, 0.45f, 0.51f);
    }

    [Fact]
    public void PieceTurnsADegreeAFrame()
    {
        rotation piece = Add<rotation>("Piece");

        Run(10f / 60f);

        // One degree per frame, so 10 frames give 10°.
        Assert.Equal(10f, piece.transform.eulerAngles.z, 3);
    }

    [Fact]
    public void TriggerSetsTheFlagUntilItLeaves()
    {
        ColiderCheck check = Add<ColiderCheck>("Check");
        // The flag is private, so it is read through reflection by its field name.
        FieldInfo flag = typeof(ColiderCheck).GetField("check", BindingFlags.Instance | BindingFlags.NonPublic);

        check.gameObject.SendMessage("OnTriggerStay2D");
        Assert.True((bool)flag.GetValue(check));
        check.gameObject.SendMessage("OnTriggerExit2D");
        Assert.False((bool)flag.GetValue(check));
    }
}
