using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
public class IngameMusicButton : MonoBehaviour
{
    public Sprite onSprite;
    public Sprite offSprite;    
    public Button currentButton;
    Image myImageComponent;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if(save.music){
           currentButton.GetComponent<Image>().sprite = onSprite;
        }else{
           currentButton.GetComponent<Image>().sprite = offSprite;
        }
        
    }
    
}
