using UnityEngine;

public class CanvasControl : MonoBehaviour
{
    public int index;
    // The screen's canvas. This script sits on an object that stays active, as an inactive object
    // gets no Update that could show it again.
    public GameObject canvas;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
        if(HelloWorld.sceneIndex == index){
            canvas.SetActive(true);
        }else{
            canvas.SetActive(false);
        }
    }
}
