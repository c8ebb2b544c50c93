namespace GoogleMobileAds.Common
{
    // Defines methods that all google mobile ad objects should implement.
    public interface IMobileAdsClient
    {
        // Initializes the GoogleMobileAds SDK with the provided appId.
        void Initialize(string appId);

        // Sets the app's audio volume.
        void SetApplicationVolume(float volume);

        // Sets the app's mute state.
        void SetApplicationMuted(bool muted);

        // Sets ios app pause on background.
        void SetiOSAppPauseOnBackground(bool pause);
    }
}
