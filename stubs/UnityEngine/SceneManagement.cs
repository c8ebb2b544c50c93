/*
 * Plain stand-in for the Unity engine's scene loading: there are no scene files here, so it logs
 * the scene asked for.
 */
namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(int sceneBuildIndex)
        {
            Debug.Log("SceneManager.LoadScene " + sceneBuildIndex);
        }
    }
}
