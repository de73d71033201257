/*
 * Creates a smart-size banner at the bottom of the screen on start, requests an ad for it, and
 * destroys the banner when this object is destroyed.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class banner : MonoBehaviour
{
    BannerView bannerView;

    // Use this for initialization
    void Start()
    {
        bannerView = new BannerView("ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX", AdSize.SmartBanner, AdPosition.Bottom);
        AdRequest request = new AdRequest.Builder().Build();
        //İlan Yükleniyor
        bannerView.LoadAd(request);
    }

    void OnDestroy()
    {
        bannerView.Destroy();
    }
}
