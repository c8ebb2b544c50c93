using UnityEngine;
using UnityEngine.UI;
public class ScoreUpdate : MonoBehaviour
{
    // Start is called before the first frame update
    public bool atEndGame;
    private GameObject player;
    private Text score;
    void Start()
    {
        player = GameObject.Find("Main Camera");
        score = gameObject.GetComponent<Text> ();
    }

    // Update is called once per frame
    void Update()
    {
        int currentScore = player.GetComponent<HelloWorld>().getScore();
        score.text = currentScore.ToString();
        if (!atEndGame && player.GetComponent<HelloWorld>().checkGameOver())
        {
            score.enabled = false;
        }else{
            score.enabled = true;
        }
    }
}
