/*
 * Creates a bottom banner at startup and shows it only when the saved settings allow it. On the
 * first run with ads enabled, it only clears the first-run flag and saves; on later runs it loads
 * and shows the ad. Update watches the saved ads flag and destroys the banner once that flag turns
 * off.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class AdMob : MonoBehaviour
{
    private BannerView bannerView;
    /// <summary>
    /// One-shot guard, so Update destroys the banner only on the first frame after ads are
    /// disabled.
    /// </summary>
    bool notDestroyed = true;
    // Use this for initialization
    public void Start()
    {
        string appId = "ca-app-pub-XXXXXXXXXXXXXXXX~XXXXXXXXXX";
        MobileAds.Initialize(appId);
        RequestBanner();

        save.LoadFile();
        //on the first run the ad is skipped
        if (save.firstRun && save.adsEnabled)
        {
            //set first run to false
            save.firstRun = false;

            //save file
            save.SaveFile();
        }
        //if firstRun alread false then play ad
        else if (save.adsEnabled)
        {
            requestAdd();
        }

    }
    //requests the banner ad
    private void RequestBanner()
    {
        //ID for the banner ad
        string adUnitId = "ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX";

        //draws the banner acutal
        bannerView = new BannerView(adUnitId, AdSize.Banner, AdPosition.Bottom);
    }


    public void requestAdd()
    {
        AdRequest request = new AdRequest.Builder().Build();


        if (save.adsEnabled)
        {
            //load the ad
            bannerView.LoadAd(request);

            //show the banner
            bannerView.Show();
        }
    }
    //destroys the banner ad so the game can be ad free
    public void destoryBanner()
    {
        bannerView.Destroy();
    }
    public void Update()
    {

        if (!save.adsEnabled && notDestroyed)
        {
            //destroys the banner once ads are disabled
            bannerView.Destroy();
            notDestroyed = false;

        }
    }
}
