using UnityEngine;
using UnityEngine.UI;

public class Play : MonoBehaviour
{
    //Call Task Method, Add a listener to the button.
    public Button play;
    public int scene;
    void Start()
    {

        //Calls the TaskOnClick method when you click the Button

        play.onClick.AddListener(TaskOnClick);
        
    }

    //Output this to console when the Button is clicked
    void TaskOnClick()
    {
        
        HelloWorld.sceneIndex = scene;
        
        Debug.Log("You have clicked the button!");
    }
}
