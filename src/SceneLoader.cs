/*
 * Loads a scene by its build index, replacing the open scenes.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;


public class SceneLoader : MonoBehaviour
{
    public void loadScene(int sceneIndex)
     {
        SceneManager.LoadScene(sceneIndex);
     }
}
