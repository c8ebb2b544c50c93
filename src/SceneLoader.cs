using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;


public class SceneLoader : MonoBehaviour
{
    public void loadScene(int SceneIndex)
     {
        SceneManager.LoadScene(SceneIndex);
     }
}
