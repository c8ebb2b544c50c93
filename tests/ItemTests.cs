/*
 * Drives single falling items through the scene loop and checks what the game does as they fall,
 * rest, leave the view or are tapped. Drop clones the inactive prefab from Item, so every copy is
 * named "Cake1(Clone)", and Rest pins a body in place. Each test then reads score, lives, layer,
 * sprite order or the log.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

public class ItemTests : SceneTest
{
    static GameObject Drop(string tag, float y, float speed)
    {
        GameObject item = Object.Instantiate(Item("Cake1", tag), new Vector3(0f, y, 0f), Quaternion.identity);
        item.GetComponent<Movement>().speed = speed;
        // One frame is stepped so the clone has been through the loop once before the caller acts
        // on it.
        Run(1f / 60f);
        return item;
    }

    static void Rest(Rigidbody2D body, float y, float seconds)
    {
        // At 60 frames a second, 0.4 s is 24 frames. Velocity and position are reset on every
        // frame so nothing moves the body between steps.
        for (int frame = 0; frame < seconds * 60; frame++)
        {
            body.velocity = Vector2.zero;
            body.position = new Vector2(0f, y);
            Run(1f / 60f);
        }
    }

    [Fact]
    public void TreatFallsScoresOnceAndLeavesTheView()
    {
        GameObject item = Drop("Good", 5.5f, 3f);
        // Layer 11 is set so the later check can see game over put it back to 0.
        item.layer = 11;

        Run(0.5f);
        // Speed 3 alone over the 31 frames run so far gives 5.5 − 3 × 31/60 ≈ 3.95, and the range
        // leaves room below that.
        Assert.InRange(item.transform.position.y, 3.5f, 4f);
        Run(2.5f);
        Assert.True(item.transform.position.y <= -5f);
        Run(1f);
        // The treat scores once after it falls out, and the score stays at 1 through the extra
        // second.
        Assert.Equal(1, player.getScore());

        player.gameOver = true;
        Run(1f);
        Assert.Equal(0, item.layer);
        Assert.Equal(1, Logged("gameOverSound"));
        // Leaving the view is sent as a message by hand, and the clone is expected gone one frame
        // later.
        item.SendMessage("OnBecameInvisible");
        Run(1f / 60f);
        Assert.Null(GameObject.Find("Cake1(Clone)"));
    }

    [Fact]
    public void PileRestingAtTheTopForHalfASecondEndsTheRound()
    {
        Rigidbody2D body = Drop("Bad", 5f, 0f).GetComponent<Rigidbody2D>();

        Rest(body, 5f, 0.4f);
        // After 0.4 s at the top the round goes on, and after a further second lower down it still
        // goes on. One more frame back at y 5 is then expected to end it.
        Assert.False(player.checkGameOver());
        Rest(body, 4f, 1f);
        Assert.False(player.checkGameOver());
        Rest(body, 5f, 1f / 60f);
        Assert.True(player.checkGameOver());
    }

    [Fact]
    public void TappedItemsCountKickShrinkAndGo()
    {
        GameObject treat = Drop("Good", 0f, 0f);
        GameObject junk = Drop("Bad", 0f, 0f);

        EventSystem.Tap(treat);
        EventSystem.Tap(junk);
        // In the next test, tapping a treat alone takes lives from 3 to 2. So here the lost life
        // is the treat's and the point is the junk's.
        Assert.Equal(2, player.getLives());
        Assert.Equal(1, player.getScore());
        Assert.Equal(1, Logged("Vibrate"));
        Assert.Equal(1, Logged("PlayClipAtPoint sound at"));
        Assert.Equal(1, Logged("PlayClipAtPoint sound2 at"));
        Assert.Equal(10f, treat.GetComponent<Rigidbody2D>().velocity.y);
        Assert.Equal(11, treat.layer);
        Assert.Equal(-3, treat.GetComponent<SpriteRenderer>().sortingOrder);

        Run(1f);
        Assert.True(treat.transform.localScale.x < 0.81f);
        Assert.True(treat.transform.eulerAngles.z > 110f);
        Run(3.6f);
        // Both clones share the name "Cake1(Clone)", so Find returning null means both are gone.
        Assert.Null(GameObject.Find("Cake1(Clone)"));
    }

    [Fact]
    public void TapWithVibrationAndSoundsOffIsQuiet()
    {
        save.vibrations = false;
        save.sounds = false;
        save.SaveFile();

        EventSystem.Tap(Drop("Good", 0f, 0f));

        Assert.Equal(2, player.getLives());
        Assert.Equal(0, Logged("Vibrate"));
        // The bare "PlayClipAtPoint" text matches both clip messages, so zero covers sound and
        // sound2.
        Assert.Equal(0, Logged("PlayClipAtPoint"));
    }

    [Fact]
    public void TappedHeartGivesALifeAndGoes()
    {
        GameObject heart = new GameObject("Heart");
        heart.AddComponent<HeartClick>();
        Run(1f / 60f);

        EventSystem.Tap(heart);
        Run(1f / 60f);

        // A heart tap is expected to add a fourth life and remove the heart within a frame.
        Assert.Equal(4, player.getLives());
        Assert.Null(GameObject.Find("Heart"));
    }
}
