/*
 * Plain stand-in for the Unity Ads service: no network is reached. An ad is ready once the
 * service is initialised, and showing one logs that an interstitial showed.
 */
namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        static bool initialized;

        public static void Initialize(string gameId)
        {
            initialized = true;
            Debug.Log("Advertisement.Initialize " + gameId);
        }

        public static bool IsReady()
        {
            return initialized;
        }

        public static void Show()
        {
            Debug.Log("Advertisement.Show: interstitial shown");
        }
    }
}
