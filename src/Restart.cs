/*
 * Shows the restart button only while the round is over and, on click, may play an ad before
 * resetting HelloWorld; Start also caps the frame rate at 60.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
public class Restart : MonoBehaviour
{
    // Start is called before the first frame update
    private GameObject player;
    private Text label;
    public Button button;
    void Start()
    {
        Application.targetFrameRate = 60;
        Advertisement.Initialize("YOUR_GAME_ID");
        player = GameObject.Find("Main Camera");
        label = gameObject.GetComponent<Text> ();
    }

    // Update is called once per frame
    void Update()
    {
         if(!(player.GetComponent<HelloWorld>().checkGameOver())){
            button.gameObject.SetActive(false);
        }
        else{
            button.gameObject.SetActive(true);
        }
        
        
    }
    public void reset(){
        // An ad needs the SDK ready and ads enabled in save; the reset runs either way.
        if (Advertisement.IsReady() && save.adsEnabled){Advertisement.Show();}
        player.GetComponent<HelloWorld>().reset();
    }
}
