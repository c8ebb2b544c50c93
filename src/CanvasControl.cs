using UnityEngine;

public class CanvasControl : MonoBehaviour
{
    public int index;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
        if(HelloWorld.sceneIndex == index){
            gameObject.SetActive(true);
        }else{
            gameObject.SetActive(false);
        }
    }
}
