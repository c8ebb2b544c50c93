/*
 * Shows or hides a button each frame according to save.adsEnabled, and rotates a thank-you label
 * through a fixed list of names every two seconds.
 */
using UnityEngine;
using UnityEngine.UI;

public class ThanksControl : MonoBehaviour
{
    public Button button;
    private int index;
    public Text label;
    private float time;

    private string[] names = new string[] { "name 1", "name 2", "name 3", "name 4" };

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if(save.adsEnabled)
        {
            button.gameObject.SetActive(true);
        }
        else
        {
            button.gameObject.SetActive(false);
        }

        time += Time.deltaTime;
        // The first name appears after two seconds. Resetting time to 0 drops any overshoot, and
        // index wraps to 0 after the last name.
        if(time > 2)
        {
            label.text = "Special Thanks To\n " + names[index];
            index++;
            if(index >= names.Length)
            {
                index = 0;
            }
            time = 0;
        }
    }
}
