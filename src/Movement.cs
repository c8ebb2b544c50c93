/*
 * Drives a falling item: it starts moving down at speed with a random spin, falls faster after its
 * first collision, and each physics step checks whether it has stalled near the top, scored, or
 * should play the end sound. A stall high up costs 100 lives, which ends the round through
 * HelloWorld.
 */
using UnityEngine;

public class Movement : MonoBehaviour
{
    // Start is called before the first frame update
    private Rigidbody2D rigid;
    public float speed;
    public bool oddOne;
    private bool collides;
    private bool scoreAdd;
    private bool soundPlayed;
    private float startTime;
    private float delta;
    private float time;
    private bool timeStarted;
    public AudioClip gameOverSound;
    bool gravityUnchanged = true;
    GameObject mainCamera;


    /// <summary>
    /// Start runs after Instantiate returns, so the speed Spawner assigns right after spawning is
    /// the one used for the first velocity.
    /// </summary>
    void Start()
    {
        rigid = GetComponent<Rigidbody2D>();
        mainCamera = GameObject.Find("Main Camera");
        rigid.gravityScale = 0.2f;
        rigid.velocity = Vector2.down * speed;
        // Integer range, so the torque is between -100 and 99.
        int randSpin = Random.Range(-100, 100);
        rigid.AddTorque(randSpin);
        
    }

    // Update is called once per frame
    void Update()
    {

    }

    void FixedUpdate()
    {
        if (collides && gravityUnchanged)
        {
          rigid.gravityScale = 0.5f;
          gravityUnchanged = false;
        }

        checkIfAbove();
        score();
        endGameSound();
        if (mainCamera.GetComponent<HelloWorld>().checkGameOver())
        {
            gameObject.layer = LayerMask.NameToLayer("Default");
        }
    }
    void OnBecameInvisible(){
        Destroy(gameObject);
     }
     public void setSpeed(float speed){
         this.speed = speed;
     }
     void OnCollisionEnter2D(){
         collides = true;
     }
     void checkIfAbove(){
         Vector2 pos = rigid.position;
         Vector2 vel = rigid.velocity;
         float velMag=vel.magnitude;
         
         if (velMag<0.05) {
            time = Time.time;
        if (!timeStarted) {
            startTime = Time.time;
            timeStarted = true;
        }

          delta = time - startTime;
        } else
        {
          startTime = 0;
          time = 0;
        }
         // With lives at 3, losing 100 leaves -97, and HelloWorld.Update sets gameOver when lives
         // are 0 or below.
         if (pos.y>4.5 && velMag<0.05 && delta > .5)
         {
             mainCamera.GetComponent<HelloWorld>().LoseLives(100);
         }
     }
     void score(){
         Vector2 pos = rigid.position;
         // scoreAdd makes each Good item count once, when it first reaches y = -5 or lower.
         if (gameObject.CompareTag("Good") && pos.y <=-5f && !scoreAdd)
         {
             mainCamera.GetComponent<HelloWorld>().addScore(1);
             scoreAdd = true;
         }
     }
     void endGameSound(){
         // soundPlayed limits the clip to one play per item.
         if(rigid.position.y<=-5f&&!soundPlayed && mainCamera.GetComponent<HelloWorld>().checkGameOver()){
            AudioSource.PlayClipAtPoint(gameOverSound, gameObject.transform.position, 1f);
            soundPlayed = true;
         }
     }
}
