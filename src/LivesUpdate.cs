using UnityEngine;
using UnityEngine.UI;
public class LivesUpdate : MonoBehaviour
{
    private GameObject player;
    private Text lives;
    // Start is called before the first frame update
    void Start()
    {
        player = GameObject.Find("Main Camera");
        lives = gameObject.GetComponent<Text> ();
    }

    // Update is called once per frame
    void Update()
    {
        int currentLives = player.GetComponent<HelloWorld>().getLives();
        if (player.GetComponent<HelloWorld>().checkGameOver())
        {
            lives.enabled = false;
        }else{
            lives.enabled = true;
            lives.text = currentLives.ToString();
        }
    }
}
