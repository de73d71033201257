using UnityEngine;
using GoogleMobileAds.Api;

public class banner : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        // Requested once when this object starts and shown at the bottom of the screen.
        BannerView bannerView = new BannerView("ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX", AdSize.SmartBanner, AdPosition.Bottom);
        AdRequest request = new AdRequest.Builder().Build();
        //İlan Yükleniyor
        bannerView.LoadAd(request);
    }
}
