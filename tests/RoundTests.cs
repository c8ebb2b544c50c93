/*
 * Checks how the HUD labels, the stored best score and the restart and exit buttons respond when a
 * round ends, either by game over or by running out of lives. Label puts a UI behaviour beside a
 * Text so its text and enabled state can be read. Each test changes player state between single
 * frames and reads the result.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class RoundTests : SceneTest
{
    static Text Label<T>(string name) where T : MonoBehaviour, new()
    {
        // The behaviour is added to the same object as the Text, so the returned label is the one
        // it writes to.
        Text label = Add<Text>(name);
        label.gameObject.AddComponent<T>();
        return label;
    }

    [Fact]
    public void HudShowsScoreAndLivesThenTheEnd()
    {
        Text score = Label<ScoreUpdate>("Score");
        Text endScore = Label<ScoreUpdate>("End Score");
        // atEndGame marks the copy meant for the end screen. It is expected hidden in play and
        // shown at game over.
        endScore.GetComponent<ScoreUpdate>().atEndGame = true;
        Text lives = Label<LivesUpdate>("Lives");
        Text over = Label<GameOver>("Game Over");
        Text overScore = Label<GameOverScore>("Game Over Score");

        Run(1f / 60f);
        Assert.Equal("0", score.text);
        // A new round starts with 0 points and 3 lives.
        Assert.Equal("3", lives.text);
        Assert.True(score.enabled && lives.enabled);
        Assert.False(over.enabled || overScore.enabled);

        player.addScore(4);
        player.gameOver = true;
        Run(1f / 60f);
        Assert.False(lives.enabled || score.enabled);
        Assert.True(endScore.enabled && over.enabled && overScore.enabled);
        // At game over the HUD swaps: both in-play labels go off, the three end labels come on,
        // and the score reads "Score: 4".
        Assert.Equal("Score: 4", overScore.text);
    }

    [Fact]
    public void NoLivesEndTheRoundAndSaveAHigherScore()
    {
        Run(1f / 60f);
        player.addScore(5);
        // Losing 3 of the default 3 lives leaves none. This is expected to end the round on the
        // next frame and store 5 as the best, both in memory and in the JSON file.
        player.LoseLives(3);
        Run(1f / 60f);

        Assert.True(player.checkGameOver());
        Assert.Equal(5, save.highScore);
        Assert.Contains("\"highScore\":5", SaveFile());
    }

    [Fact]
    public void HighScoreButtonShowsWhenTheRoundBeatTheOldBest()
    {
        HighScore highScore = Label<HighScore>("High Score").GetComponent<HighScore>();
        highScore.button = Add<Button>("High Score Button");
        save.highScore = 3;
        save.SaveFile();
        Run(1f / 60f);

        player.addScore(5);
        player.LoseLives(3);
        Run(2f / 60f);
        // 5 beats the saved best of 3, so the button shows.
        Assert.True(highScore.button.gameObject.activeSelf);

        player.reset();
        Run(1f / 60f);
        player.addScore(4);
        player.gameOver = true;
        Run(2f / 60f);
        // The first round already raised the best from 3 to 5, so 4 in the second round doesn't
        // beat it and the button stays hidden.
        Assert.False(highScore.button.gameObject.activeSelf);
    }

    [Fact]
    public void RestartShowsAtGameOverAndStartsANewRound()
    {
        Restart restart = Label<Restart>("Restart").GetComponent<Restart>();
        restart.button = Add<Button>("Restart Button");
        restart.button.onClick.AddListener(restart.reset);
        // A saved lives value of 5 replaces the default, and a restart is expected to bring back 5
        // in place of 3.
        save.lives = 5;
        save.SaveFile();

        Run(1f / 60f);
        Assert.False(restart.button.gameObject.activeSelf);
        player.addScore(2);
        player.gameOver = true;
        Run(1f / 60f);
        Assert.True(restart.button.gameObject.activeSelf);

        restart.button.onClick.Invoke();
        // Restart shows one interstitial, zeroes the score and starts a fresh round.
        Assert.Equal(1, Logged("interstitial shown"));
        Assert.Equal(0, player.getScore());
        Assert.Equal(5, player.getLives());
        Assert.False(player.checkGameOver());

        save.adsEnabled = false;
        restart.button.onClick.Invoke();
        // With ads off the count stays at 1, so the second restart shows no ad.
        Assert.Equal(1, Logged("interstitial shown"));
    }

    [Fact]
    public void ExitShowsAnAdAndEndsTheRound()
    {
        ExitButton exit = Add<ExitButton>("Exit");
        exit.button = Add<Button>("Exit Button");
        // Index 6 is the game screen. Exit is expected to return it to 1, show an ad, clear the
        // score and mark the round over.
        HelloWorld.sceneIndex = 6;
        Run(1f / 60f);
        player.addScore(3);

        exit.button.onClick.Invoke();
        Assert.Equal(1, Logged("interstitial shown"));
        Assert.Equal(1, HelloWorld.sceneIndex);
        Assert.Equal(0, player.getScore());
        Assert.True(player.checkGameOver());
    }
}
