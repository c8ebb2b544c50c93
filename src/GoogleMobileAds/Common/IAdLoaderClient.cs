using System;

namespace GoogleMobileAds.Common
{
    using GoogleMobileAds.Api;

    // Defines methods that all google mobile ads loader objects should
    // implement.
    public interface IAdLoaderClient
    {
        // Raised when the ad failed to load.
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        // Raised after a native ad has finished loading.
        event EventHandler<CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;

        // Loads an ad.
        void LoadAd(AdRequest request);
    }
}
