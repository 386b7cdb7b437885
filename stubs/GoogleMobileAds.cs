// Stand-in for the Google Mobile Ads service (GoogleMobileAds.Api): the classes that
// src/GoogleMobileAds lacks. Loading marks an ad loaded, showing one prints a line.
using System;

namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() { return new AdRequest(); }
        }
    }

    public class AdSize
    {
        public static readonly AdSize SmartBanner = new AdSize();
    }

    public class InterstitialAd
    {
        bool loaded;
        public InterstitialAd(string adUnitId) { }
        public void LoadAd(AdRequest request) { loaded = true; }
        public bool IsLoaded() { return loaded; }
        public void Show() { Console.WriteLine("Google Mobile Ads: showing an interstitial"); }
        public void Destroy() { loaded = false; }
    }

    /// <summary>No script shows a banner: nothing to do here.</summary>
    public class BannerView
    {
        public BannerView(string adUnitId, AdSize adSize, AdPosition position) { }
        public void LoadAd(AdRequest request) { }
    }
}
