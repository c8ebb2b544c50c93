using UnityEngine;

public class HeartClick : MonoBehaviour
{
    private int health;
    // Start is called before the first frame update
    void Start()
    {
        GameObject player = GameObject.Find("HelloWorld");
        health = player.GetComponent<HelloWorld>().getLives();
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    void OnMouseDown()
    {
        Destroy(gameObject);
        health+=1;
    }
}
