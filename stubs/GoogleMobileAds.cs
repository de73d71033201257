// Stand-in for the Google Mobile Ads SDK: an ad loads at once, prints when shown or destroyed and is closed at once.
using System;

namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() => new AdRequest();
        }
    }

    public enum AdSize
    {
        SmartBanner
    }

    public enum AdPosition
    {
        Bottom
    }

    public class BannerView
    {
        AdSize size;
        AdPosition position;

        public BannerView(string adUnitId, AdSize size, AdPosition position)
        {
            this.size = size;
            this.position = position;
        }

        public void LoadAd(AdRequest request) => Console.WriteLine($"banner {size} shown at {position}");

        public void Destroy() => Console.WriteLine("banner destroyed");
    }

    public class InterstitialAd
    {
        bool loaded;

        public event EventHandler AdClosed;

        public InterstitialAd(string adUnitId)
        {
        }

        public void LoadAd(AdRequest request) => loaded = true;

        public bool IsLoaded() => loaded;

        public void Destroy() => Console.WriteLine("interstitial destroyed");

        public void Show()
        {
            Console.WriteLine("interstitial shown");
            loaded = false;
            // The real SDK raises AdClosed only when the user dismisses the ad; here it fires
            // inside Show.
            AdClosed?.Invoke(this, EventArgs.Empty);
        }
    }
}
