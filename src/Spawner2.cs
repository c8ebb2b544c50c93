/*
 * Drops a row of five falling items at regular intervals, each lane randomly a treat or junk.
 * Every frame, Update runs spawnControl, which instantiates a row once intervalTime has passed. It
 * then runs intervalControl, which shortens that interval and raises fall speed at each new
 * multiple of ten points. The score comes from the HelloWorld component on the object named "Main
 * Camera", which Start looks up before Update first runs.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Spawner2 : MonoBehaviour
{
    public GameObject CakeSlice;
    public GameObject Chocolate;
    public GameObject CupCake;
    public GameObject Donut;
    public GameObject IcecreamsSandwhich;
    public GameObject mous;

    public GameObject Garbage;
    public GameObject GrabageCan;
    public GameObject tire;
    public GameObject appleCore;

    private bool isRunning;

    private float timer;
    private float startTime;
    private float timeSinceStart;

    private int score;
    private int oldScore;

    private GameObject player;

    private GameObject[] good = new GameObject[6];
    private GameObject[] bad = new GameObject[4];
    /// <summary>
    /// Five lanes 1.1 units apart, one for each pass of the loop in spawnObject.
    /// </summary>
    private float[] xPos = new float[] { -2.2f, -1.1f, 0f, 1.1f, 2.2f };
    private float intervalTime = 3f;

    public float speed = 3f;
    private bool scoreChanged = true;

    void Start()
    {
        timeSinceStart = Time.time;

        // add all the objects to the arrays
        good[0] = CakeSlice;
        good[1] = Chocolate;
        good[2] = Donut;
        good[3] = CupCake;
        good[4] = IcecreamsSandwhich;
        good[5] = mous;
        
        bad[0] = Garbage;
        bad[1] = GrabageCan;
        bad[2] = tire;
        bad[3] = appleCore;

        player = GameObject.Find("Main Camera");
    }

    // Update is called once per frame
    void Update()
    {
        spawnControl();
        intervalControl();
        // The score is read after intervalControl, so the interval logic works on the previous
        // frame's value.
        score = player.GetComponent<HelloWorld>().getScore();
        if(player.GetComponent<HelloWorld>().checkGameOver())
        {
            Debug.Log(intervalTime);
        }
    }

    // Spawns objects after a certain amount of time
    void spawnControl()
    {
        timer = Time.time;

        float time = timer - startTime;

        // startTime begins at zero, so the first row appears once Time.time passes intervalTime.
        // After that a row comes every intervalTime seconds, checked once per frame.
        if(time > intervalTime)
        {
            spawnObject();
            startTime = Time.time;
        }
    }

    // controls the time between spawns, also deals with speed of falling if you recored a 10point streak thingy
    void intervalControl()
    {
        // Maps a zero score to 1 so that 0 % 10 == 0 does not trigger a speed-up before anything
        // is caught.
        if(score == 0)
        {
            score = 1;
        }

        // Example: reaching 10 takes intervalTime from 3 to 2.95 and speed from 3 to 3.2.
        // scoreChanged then blocks repeats while the score stays at 10, and the 2.35 check stops
        // further shrinking.
        if(score % 10 == 0 && scoreChanged && intervalTime > 2.35)
        {
            intervalTime -= 0.05f;
            speed += 0.2f;
            scoreChanged = false;
            oldScore = score;
        }

        if (score != oldScore)
        {
            scoreChanged = true;
        }

        Debug.Log(intervalTime);
    }

    // spawns Five objects in a horizontal line along the X axis
    void spawnObject()
    {
        for (int i = 0; i < xPos.Length; i++)
        {
            // if the random number is greater than 60 spawns bad, otherwise spawns good
            int goodOrBad = Random.RandomRange(0, 100);
            if (goodOrBad > 60)
            {
                spawnBad(xPos[i]);
            }
            else
            {
                spawnGood(xPos[i]);
            }
        }
    }

    // spawns a bad object
    void spawnBad(float xPos)
    {
        GameObject item;

        int index = Random.RandomRange(0, bad.Length);
        item = Instantiate(bad[index], new Vector3(xPos, 5.5f, 0), Quaternion.identity);
        // Speed is copied at spawn time, so later increases affect only items spawned afterwards.
        item.GetComponent<Movement>().speed = speed;
    }

    // Spawns a good object
    void spawnGood(float xPos)
    {
        GameObject item;

        int index = Random.RandomRange(0, good.Length);
        item = Instantiate(good[index], new Vector3(xPos, 5.5f, 0), Quaternion.identity);
        item.GetComponent<Movement>().speed = speed;
    }

    float scriptTime()
    {
        return Time.time - startTime;
    }
}
