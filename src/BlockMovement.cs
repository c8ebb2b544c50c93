/*
 * Slides this object toward moveTo while a round runs and the camera sits at its play position,
 * and back toward its starting point otherwise, moving at most speed units per second.
 */
using UnityEngine;

public class BlockMovement : MonoBehaviour
{
    GameObject item;
    public Vector2 moveTo;
    public float speed;
    Vector2 current;
    /// <summary>
    /// Captured in Start, so the return target is wherever the object was placed when the scene
    /// began.
    /// </summary>
    Vector2 startPos;
    GameObject player;
    // Start is called before the first frame update
    void Start()
    {
        item = this.gameObject;
        startPos = item.transform.position;
        player = GameObject.Find("Main Camera");
    }

    // Update is called once per frame
    void Update()
    {
        if(!(player.GetComponent<HelloWorld>().checkGameOver()) && HelloWorld.inPos)
        {
            current = item.transform.position;
            transform.position = Vector2.MoveTowards(current, moveTo, speed * Time.deltaTime);
        }else
        {
            current = item.transform.position;
            transform.position = Vector2.MoveTowards(current, startPos, speed * Time.deltaTime);
        }

    }
}
