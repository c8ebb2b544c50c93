using UnityEngine;
using UnityEngine.UI;
public class HighScore : MonoBehaviour
{
    private GameObject player;
    public Button button;
    private Text label;
    // Start is called before the first frame update
    void Start()
    {
        player = GameObject.Find("Main Camera");
        label = gameObject.GetComponent<Text> ();
    }

    // Update is called once per frame
    void Update()
    {
        int highScore = player.GetComponent<HelloWorld>().getScore();
        if (!(player.GetComponent<HelloWorld>().checkGameOver()))
        {
            button.gameObject.SetActive(false);
        }        
        else if (highScore > save.highScore)
        {
            button.gameObject.SetActive(true);
        }
    }
}
