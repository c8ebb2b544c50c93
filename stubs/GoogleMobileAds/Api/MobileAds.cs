/*
 * Plain stand-in for the Google Mobile Ads plug-in: no network is reached; each call logs what it
 * did. Built into the game's assembly beside the plug-in's files in src/GoogleMobileAds.
 */
using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public static class MobileAds
    {
        public static void Initialize(string appId)
        {
            Debug.Log("MobileAds.Initialize " + appId);
        }
    }

    public class AdSize
    {
        public static readonly AdSize Banner = new AdSize(320, 50);
        public int Width;
        public int Height;

        public AdSize(int width, int height)
        {
            Width = width;
            Height = height;
        }
    }

    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build()
            {
                return new AdRequest();
            }
        }
    }

    public class BannerView
    {
        readonly string adUnitId;
        readonly AdSize adSize;
        readonly AdPosition position;

        public BannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
            this.adUnitId = adUnitId;
            this.adSize = adSize;
            this.position = position;
        }

        /// <summary>
        /// Ignores the request; this stub's BannerView has no load events, where the plug-in's
        /// raises them for a loaded or failed ad.
        /// </summary>
        public void LoadAd(AdRequest request)
        {
            Debug.Log("BannerView.LoadAd " + adUnitId);
        }

        public void Show()
        {
            Debug.Log("BannerView.Show " + adSize.Width + "x" + adSize.Height + " at " + position);
        }

        public void Destroy()
        {
            Debug.Log("BannerView.Destroy " + adUnitId);
        }
    }

    public class AdFailedToLoadEventArgs : EventArgs
    {
    }

    public class CustomNativeEventArgs : EventArgs
    {
    }
}
