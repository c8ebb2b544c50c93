using UnityEngine;
using UnityEngine.UI;
public class GameOverScore : MonoBehaviour
{
    private GameObject player;
    private Text label;
    // Start is called before the first frame update
    void Start()
    {
        player = GameObject.Find("Main Camera");
        label = gameObject.GetComponent<Text> ();
        label.enabled = false;
    }

    // Update is called once per frame
    void Update()
    {
        int currentScore = player.GetComponent<HelloWorld>().getScore();
        label.text = "Score: " + currentScore;
        if (player.GetComponent<HelloWorld>().checkGameOver()) {
            label.enabled = true;
        }else {
            label.enabled = false;
        }
    }
}
