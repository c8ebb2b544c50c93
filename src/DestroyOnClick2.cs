/*
 * Handles a tap on an object. A Good tag costs a life and may vibrate, a Bad tag adds a point, and
 * a sound plays when sounds are on. The tap then kicks the object upward with a random sideways
 * impulse and sends it behind other sprites. It also starts a shrink-and-spin in Update, which
 * destroys the object once it is small enough. Lives and score go through HelloWorld on the Main
 * Camera.
 */
using UnityEngine;

public class DestroyOnClick2 : MonoBehaviour
{
    public bool oddOne;
    public AudioClip sound;
    public AudioClip sound2;

    private GameObject player;
    private bool shrink;


    private Rigidbody2D rigid;
	private SpriteRenderer sprite;

    // Start is called before the first frame update
    void Start()
    {
		rigid = GetComponent<Rigidbody2D>();
        sprite = GetComponent<SpriteRenderer>();

        player = GameObject.Find("Main Camera");

    }

    // Update is called once per frame
    void Update()
    {
        //when clicking kill it slowly
        if (shrink)
        {
            // Each axis shrinks 0.2 per second, so an object at scale 1 falls under the 0.1 size
            // check after about 4.5 seconds.
            transform.localScale -= Vector3.one * Time.deltaTime * .2f;
            transform.Rotate(Vector3.forward * 2);

        }
        //destroy at a certain size
       if(transform.localScale.magnitude < new Vector3(.1f,.1f,.1f).magnitude)
        {
            Destroy(this.gameObject);
        }
    }

    //this is recognized as an on click actions
    private void OnMouseDown()
    {

        //if the good is clicked then lose a life
        if (this.gameObject.CompareTag("Good"))
        {
            player.GetComponent<HelloWorld>().LoseLives(1);
            if (save.vibrations)
            {
                Handheld.Vibrate();
            }
        }
        //if the bad is click for some reason award points
        if (this.gameObject.CompareTag("Bad"))
        {
            player.GetComponent<HelloWorld>().addScore(1);
        }

        //if bad sound is played if too good sound

        if (save.sounds && this.gameObject.CompareTag("Bad"))
        {
            // Bad objects play sound2, and every other tag plays sound.
            AudioSource.PlayClipAtPoint(sound2, player.transform.position, 1f);
        }
        else if (save.sounds)
        {
            AudioSource.PlayClipAtPoint(sound, player.transform.position, 1f);
        }


        //get force for animation
        int randomForce = UnityEngine.Random.Range(-10, 10);

        //start animation
        rigid.velocity = new Vector2(0, 0);
        // The integer Random.Range excludes its max, so the sideways push runs from -10 to 9,
        // while the upward push is always 10.
        rigid.AddForce(new Vector2(randomForce, 10), ForceMode2D.Impulse);
		//starts the shrink to start
        shrink = true;
        this.gameObject.layer = 11;
		sprite.sortingOrder = -3;
        
       

    }
    private void OnDestroy()
    {
       
    }
}
