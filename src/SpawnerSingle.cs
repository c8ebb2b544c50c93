/*
 * Drops one item at a time at this spawner's xPos, randomly a treat or junk, with a random jitter
 * on the gap between drops. Each frame, Update first calls Reset, which restarts the timers when
 * HelloWorld.sceneIndex differs from the index saved in Start. It then calls spawnTimer, which
 * spawns only after the start delay, while the game is not over and HelloWorld.inPos is set. The
 * interval shrinks and fall speed rises at each new multiple of ten points.
 */
using UnityEngine;

public class SpawnerSingle : MonoBehaviour
{
    public GameObject Cake1;
    public GameObject Cake2;
    public GameObject Candy1;
    public GameObject Candy2;
    public GameObject Candy3;
    public GameObject Candy4;
    public GameObject Cookie1;
    public GameObject Cookie2;
    public GameObject Cookie3;
    public GameObject lolipop1;
    public GameObject lolipop2;
    public GameObject lolipop3;
    public GameObject lolipop4;
    public GameObject Cherry;

    public GameObject cellphone;
    public GameObject computer;
    public GameObject noEntry;
    public GameObject hammer;
    public GameObject suitCase;

    /// <summary>
    /// Horizontal position at which every item from this spawner appears, 5.5 units up.
    /// </summary>
    public float xPos;

    private bool isRunning;

    private float timer;
    private float startTime;
    private float scriptStartTime;
    private float timeSinceStart;

    private int score;
    private int oldScore;

    public float delay;
    private int index;

    private GameObject player;

    private GameObject[] good = new GameObject[14];
    private GameObject[] bad = new GameObject[5];
    private float intervalTime = 5f;

    public float speed = 2f;
    private bool scoreChanged = true;

    void Start()
    {
        index = HelloWorld.sceneIndex;
        timeSinceStart = Time.time + delay;
        scriptStartTime = Time.time + delay;

        // add all the objects to the arrays
        good[0] = Cake1;
        good[1] = Cake2;
        good[2] = Candy1;
        good[3] = Candy2;
        good[4] = Candy3;
        good[5] = Candy4;
        good[6] = Cookie1;
        good[7] = Cookie2;
        good[8] = Cookie3;
        good[9] = lolipop1;
        good[10] = lolipop2;
        good[11] = lolipop3;
        good[12] = lolipop4;
        good[13] = Cherry;

        bad[0] = cellphone;
        bad[1] = computer;
        bad[2] = noEntry;
        bad[3] = hammer;
        bad[4] = suitCase;

        player = GameObject.Find("Main Camera");
    }

    void Reset()
    {
        int newIndex = HelloWorld.sceneIndex;
        // Only a change in the shared scene index restarts the spawner. intervalTime returns to 5,
        // speed to 2 and the delay clock starts again from the current time.
        if(newIndex != index)
        {
            isRunning = false;
            timer = 0.0f;
            intervalTime = 5f;
            speed = 2f;
            startTime = 0f;
            scriptStartTime = 0f;
            score = 0;
            oldScore = 0;

            timeSinceStart = Time.time + delay;
            scriptStartTime = Time.time + delay;
            index = newIndex;
        }
    }

    // Update is called once per frame
    void Update()
    {
        Reset();
        spawnTimer();
    }

    void spawnTimer()
    {
        // scriptStartTime already includes delay, and scriptTime must then exceed delay again, so
        // the first drop waits twice the delay. With delay 1 at Time.time 10, spawning starts
        // after Time.time 12.
        if (scriptTime() > delay && !player.GetComponent<HelloWorld>().checkGameOver() && HelloWorld.inPos)
        {
            spawnControl();
            intervalControl();
            score = player.GetComponent<HelloWorld>().getScore();

            if (player.GetComponent<HelloWorld>().checkGameOver())
            {
                Debug.Log(intervalTime);
            }
        }
    }

    // Spawns objects after a certain amount of time
    void spawnControl()
    {
        timer = Time.time;
       
        float time = timer - startTime;

        // The ±2 s offset is re-rolled every frame. With intervalTime 5, a drop can fire once 3 s
        // have passed and always fires once 7 s have passed. Repeated rolls make the earlier side
        // likelier.
        if (time + Random.RandomRange(-2f,2f) > intervalTime)
        {
            spawnObject();
            startTime = Time.time;
        }
        
    }

    // controls the time between spawns, also deals with speed of falling if you recored a 10point streak thingy
    void intervalControl()
    {
        // Zero is mapped to 1 so the starting score does not count as a multiple of ten.
        if (score == 0)
        {
            score = 1;
        }

        // Each new multiple of ten cuts the gap by 0.1 s and adds 0.05 to speed; score 10 gives
        // 4.9 and 2.05. The 2.9 check stops the shrinking at about 2.9 s.
        if (score % 10 == 0 && scoreChanged && intervalTime > 2.9)
        {
            intervalTime -= 0.1f;
            speed += 0.05f;
            scoreChanged = false;
            oldScore = score;
        }

        if (score != oldScore)
        {
            scoreChanged = true;
        }
    }

    // spawns a single object at this spawner's X position
    void spawnObject()
    {
            // finds if the spawned random number is greter than 50 spawns bad greater than spawns good
            int goodOrBad = Random.RandomRange(0, 100);
            // RandomRange(0, 100) yields 0–99, so 51–99 (49 values) gives junk and 0–50 gives a
            // treat.
            if (goodOrBad > 50)
            {
                spawnBad(xPos);
            }
            else
            {
                spawnGood(xPos);
            }
        
    }

    // spawns a bad object
    void spawnBad(float xPos)
    {
        GameObject item;

        int index = Random.RandomRange(0, bad.Length);
        item = Instantiate(bad[index], new Vector3(xPos, 5.5f, 0), Quaternion.identity);
        // Each item copies speed when spawned, so only later items feel a speed increase.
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
        return Time.time - scriptStartTime;
    }
}
