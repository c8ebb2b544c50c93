using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class ButtonSprite : MonoBehaviour
{
    public Button currentButton;
    public Sprite onSprite;
    public Sprite offSprite;
    Image myImageComponent;
    private bool toggle = true;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public void task()
    {
        toggle = !toggle;
        if(toggle){
        currentButton.GetComponent<Image>().sprite = onSprite;
        Debug.Log(toggle);
        } else{
        currentButton.GetComponent<Image>().sprite = offSprite; 
        Debug.Log(toggle);

        }
    }
}
