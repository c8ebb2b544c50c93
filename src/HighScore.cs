using UnityEngine;
using UnityEngine.UI;
public class HighScore : MonoBehaviour
{
    private GameObject player;
    public Button button;
    private Text label;
    // The high score held before the round ended; HelloWorld saves a beaten one at once.
    private int oldHighScore;
    // Start is called before the first frame update
    void Start()
    {
        player = GameObject.Find("Main Camera");
        label = gameObject.GetComponent<Text> ();
    }

    // Update is called once per frame
    void Update()
    {
        int currentScore = player.GetComponent<HelloWorld>().getScore();
        if (!(player.GetComponent<HelloWorld>().checkGameOver()))
        {
            button.gameObject.SetActive(false);
            oldHighScore = save.highScore;
        }        
        else if (currentScore > oldHighScore)
        {
            button.gameObject.SetActive(true);
        }
    }
}
