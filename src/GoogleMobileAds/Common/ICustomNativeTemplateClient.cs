using System;
using System.Collections.Generic;

namespace GoogleMobileAds.Common
{
    // Defines methods for a custom native template ad client.
    public interface ICustomNativeTemplateClient
    {
        // The template Id of this native custom template ad.
        string GetTemplateId();

        // Gets the byte array for the asset image of the given key.
        byte[] GetImageByteArray(String key);

        // Get the available asset names of the custom native ad.
        List<String> GetAvailableAssetNames();

        // Gets the string value of the given key.
        string GetText(String key);

        // Notifies the native template ad that an asset was clicked.
        void PerformClick(String assetName);

        // Notifies the native template ad that an impression has been recorded manually
        // by the developer.
        void RecordImpression();
    }
}
