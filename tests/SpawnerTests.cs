/*
 * Checks the spawners that drop items during play: a single lane, rows of five, and patterned rows
 * of six. The constructor puts the game on screen 6 with the camera on the game point. Wire fills
 * each prefab field with a named treat or junk item. Spawned counts the clones to show when and
 * where drops happen and how their speed follows score, game over and screen changes.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class SpawnerTests : SceneTest
{
    public SpawnerTests()
    {
        // Index 6 and the camera at the game point put the test on the game screen before any
        // spawner runs.
        HelloWorld.sceneIndex = 6;
        camera.transform.position = new Vector3(0f, 0f, -10f);
    }

    static SpawnerSingle Lane(float delay)
    {
        SpawnerSingle lane = Add<SpawnerSingle>("Lane");
        // The listed field names become junk, and every other prefab field becomes a treat.
        Wire(lane, "cellphone", "computer", "noEntry", "hammer", "suitCase");
        lane.delay = delay;
        lane.xPos = 1.5f;
        return lane;
    }

    [Fact]
    public void LaneDropsAfterTwiceItsDelayUntilGameOver()
    {
        Lane(1f);

        Run(1.95f);
        // Delay 1 holds the first drop until twice the delay, 2 s, so none exist at 1.95 s.
        Assert.Empty(Spawned());
        Run(5.1f);
        Assert.NotEmpty(Spawned());
        Assert.All(Spawned(), o => Assert.Equal(1.5f, o.transform.position.x));
        Assert.All(Spawned(), o => Assert.Equal(2f, o.GetComponent<Movement>().speed));

        int dropped = Spawned().Count;
        player.gameOver = true;
        Run(8f);
        // After game over the count stays fixed for 8 s.
        Assert.Equal(dropped, Spawned().Count);
    }

    [Fact]
    public void LaneSpeedsUpOnceAtEachMultipleOfTenUntilTheScreenChanges()
    {
        SpawnerSingle lane = Lane(0.5f);
        Run(1.1f);

        player.score = 10;
        Run(1f);
        // Score 10 adds 0.05 once, giving 2.05, and a further second at that score adds nothing.
        // Score 20 adds another 0.05.
        Assert.Equal(2.05f, lane.speed, 3);
        player.score = 20;
        Run(0.1f);
        Assert.Equal(2.1f, lane.speed, 3);

        HelloWorld.sceneIndex = 3;
        Run(1f / 60f);
        // Leaving the game screen puts the speed back to 2.
        Assert.Equal(2f, lane.speed);
    }

    [Fact]
    public void LaneRestartsItsTimersWhenTheScreenChanges()
    {
        // Past 7 s the lane's ±2 s jitter can no longer hold back a drop once its restarted delay
        // is over, so the drop right after the restart is certain.
        Lane(0.5f);
        Run(7f);
        int dropped = Spawned().Count + 1;
        while (Spawned().Count < dropped)
        {
            Run(1f / 60f);
        }

        HelloWorld.sceneIndex = 3;
        Run(0.9f);
        // With a restarted delay of 0.5, the next drop is due at twice that, 1 s: none by 0.9 s
        // and one by 1.1 s.
        Assert.Equal(dropped, Spawned().Count);
        Run(0.2f);
        Assert.Equal(dropped + 1, Spawned().Count);
    }

    [Fact]
    public void RowsOfFiveSpeedUpAtTen()
    {
        Spawner2 rows = Add<Spawner2>("Rows");
        Wire(rows, "Garbage", "GrabageCan", "tire", "appleCore");

        Run(3.05f);
        // A row is five items 1.1 apart, centred on 0, falling at speed 3. Score 10 raises the row
        // speed to 3.2.
        Assert.Equal(new[] { -2.2f, -1.1f, 0f, 1.1f, 2.2f }, Spawned().Select(o => o.transform.position.x));
        Assert.All(Spawned(), o => Assert.Equal(3f, o.GetComponent<Movement>().speed));
        player.score = 10;
        Run(0.1f);
        Assert.Equal(3.2f, rows.speed, 3);
    }

    [Fact]
    public void PatternRowEverySecondWhileTheGameRuns()
    {
        Wire(Add<Spawner>("Cases"), "CottonCandy");

        Run(1f / 60f);
        Assert.Equal(new[] { -2.5f, -1.5f, -0.5f, 0.5f, 1.5f, 2.5f }, Spawned().Select(o => o.transform.position.x));
        var odd = Spawned().Where(o => o.GetComponent<DestroyOnClick2>().oddOne).ToList();
        var rest = Spawned().Except(odd).ToList();
        // A row is six items 1 apart, with none, two or three of them marked odd.
        Assert.Contains((rest.Count, odd.Count), new[] { (6, 0), (4, 2), (3, 3) });
        // Flipping the tag of each odd item and keeping distinct values leaves a single tag, so
        // the odd items carry the opposite tag to the rest.
        Assert.Single(rest.Select(o => o.tag).Concat(odd.Select(o => o.tag == "Good" ? "Bad" : "Good")).Distinct());
        Assert.All(odd, o => Assert.True(o.GetComponent<Movement>().oddOne));

        Run(1.05f);
        // A second row follows about a second later.
        Assert.Equal(12, Spawned().Count);
        player.gameOver = true;
        Run(2f);
        Assert.Equal(12, Spawned().Count);

        player.reset();
        Run(1f / 60f);
        // Game over stops new rows. After reset a new row is expected within one frame, taking the
        // count from 12 to 18.
        Assert.Equal(18, Spawned().Count);
    }
}
