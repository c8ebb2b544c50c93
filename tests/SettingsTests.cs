/*
 * Checks the settings store: toggles that flip music, vibration and sound and save them, buttons
 * that show the music state by sprite, and the JSON save file with its defaults. It also checks
 * the ad banner and credits that depend on these settings. Tests act through the public calls,
 * then read the file text, the sprites or the log.
 */
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class SettingsTests : SceneTest
{
    [Fact]
    public void SettingsFlipSaveAndShowOnTheButtons()
    {
        SettingsControl settings = Add<SettingsControl>("Settings");
        Sprite on = new Sprite { name = "on" };
        Sprite off = new Sprite { name = "off" };
        ButtonSprite toggle = Add<ButtonSprite>("Music");
        toggle.currentButton = toggle.gameObject.AddComponent<Button>();
        Image image = toggle.gameObject.AddComponent<Image>();
        toggle.onSprite = on;
        toggle.offSprite = off;
        IngameMusicButton ingame = Add<IngameMusicButton>("Ingame Music");
        ingame.currentButton = ingame.gameObject.AddComponent<Button>();
        Image ingameImage = ingame.gameObject.AddComponent<Image>();
        ingame.onSprite = on;
        ingame.offSprite = off;

        // Each toggle flips one flag from its default of true. The file is expected to list all
        // three as false, in the order music, vibrations, sounds.
        settings.Music();
        settings.Vibration();
        settings.Sounds();
        // The menu button is updated by calling task directly, and the in-game button is expected
        // to follow on the next frame.
        toggle.task();
        Run(1f / 60f);

        Assert.Contains("\"music\":false,\"vibrations\":false,\"sounds\":false", SaveFile());
        Assert.Same(off, image.sprite);
        Assert.Same(off, ingameImage.sprite);
        // A second Music call turns music back on, and both buttons return to the on sprite.
        settings.Music();
        toggle.task();
        Run(1f / 60f);
        Assert.Same(on, image.sprite);
        Assert.Same(on, ingameImage.sprite);
    }

    [Fact]
    public void SaveFileKeepsTheSettingsAndFallsBackToDefaults()
    {
        save.highScore = 9;
        save.lives = 4;
        save.SaveFile();
        save.highScore = 0;
        // Writing the file and reading it back keeps both values.
        save.LoadFile();
        Assert.Equal(9, save.highScore);
        Assert.Equal(4, save.lives);

        File.Delete(Application.persistentDataPath + "/game.dat");
        // With no file, loading falls back to a best of 0 and 3 lives.
        save.LoadFile();
        Assert.Equal(0, save.highScore);
        Assert.Equal(3, save.lives);

        save.highScore = 9;
        File.WriteAllText(Application.persistentDataPath + "/game.dat", "not json");
        save.LoadFile();
        Assert.Equal(0, save.highScore);
        // Unreadable text also gives the defaults, replacing the 9 set just before, and logs one
        // error line.
        Assert.Equal(1, Logged("Save file could not be read"));
    }

    [Fact]
    public void BannerSkipsTheFirstRunShowsLaterAndGoesOnceAdsAreOff()
    {
        camera.AddComponent<AdMob>();
        Run(1f / 60f);
        // The first launch only records firstRun as false and shows no banner.
        Assert.Contains("\"firstRun\":false", SaveFile());
        Assert.Equal(0, Logged("BannerView.Show"));

        // Clearing the loop and adding a new camera with AdMob starts a second launch over the
        // same static save state, which now has firstRun false.
        EngineLoop.Clear();
        new GameObject("Main Camera").AddComponent<AdMob>();
        Run(1f / 60f);
        Assert.Equal(1, Logged("BannerView.LoadAd"));
        Assert.Equal(1, Logged("BannerView.Show"));
        save.adsEnabled = false;
        Run(0.5f);
        // Turning ads off is expected to remove the banner within half a second.
        Assert.Equal(1, Logged("BannerView.Destroy"));
    }

    [Fact]
    public void CreditsThankEachNameInTurnWhileAdsAreOn()
    {
        ThanksControl thanks = Add<ThanksControl>("Credits");
        thanks.button = Add<Button>("Credits Button");
        thanks.label = thanks.gameObject.AddComponent<Text>();

        Run(2.1f);
        Assert.True(thanks.button.gameObject.activeSelf);
        // By 2.1 s the button shows and the label thanks the first name. Each further 2 s moves on
        // to the next name.
        Assert.Equal("Special Thanks To\n name 1", thanks.label.text);
        Run(2f);
        Assert.Equal("Special Thanks To\n name 2", thanks.label.text);
        save.adsEnabled = false;
        Run(1f / 60f);
        // With ads off, the credits button is hidden again.
        Assert.False(thanks.button.gameObject.activeSelf);
    }
}
