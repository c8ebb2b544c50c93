/*
 * Leaves a round for the menu: a click may show an ad, then sets the shared screen index to 1 and
 * resets HelloWorld on the camera.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
public class ExitButton : MonoBehaviour
{
    public Button button;
    private bool first = true;
    private GameObject player;

    // Start is called before the first frame update
    void Start()
    {
        Advertisement.Initialize("YOUR_GAME_ID");
        button.onClick.AddListener(OnPointerClick);
        player = GameObject.Find("Main Camera");

    }

    void OnPointerClick()
    {
        if (Advertisement.IsReady() && save.adsEnabled && first){Advertisement.Show();}
        if(first){
        HelloWorld.sceneIndex = 1;
        player.GetComponent<HelloWorld>().reset();
        // Set after reset, which clears gameOver, so play stays halted while the menu shows.
        player.GetComponent<HelloWorld>().gameOver = true;
        first = false;
        }
        first = true;
    }
}
