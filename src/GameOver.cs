using UnityEngine;
using UnityEngine.UI;
public class GameOver : MonoBehaviour
{
    private GameObject player;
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
        if(!(player.GetComponent<HelloWorld>().checkGameOver())){
            label.enabled = false;
        }
        else{
            label.enabled = true;
            
        }
        
        
    }
}
