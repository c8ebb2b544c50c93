using System;

namespace GoogleMobileAds.Api
{
    // Enum defining the native ad type.
    public enum NativeAdType
    {
        // Custom template native ad.
        CustomTemplate,
    }
}
