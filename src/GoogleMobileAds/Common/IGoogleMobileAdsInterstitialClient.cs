using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// The client interface to be implemented by every platform for displaying an
    /// AdMob interstitial ad.
    /// </summary>
    internal interface IGoogleMobileAdsInterstitialClient
    {
        /// <summary>
        /// Creates the interstitial view.
        /// </summary>
        void CreateInterstitialAd(string adUnitId);

        /// <summary>
        /// Loads the provided ad request into the interstitial ad.
        /// </summary>
        void LoadAd(AdRequest request);

        /// <summary>
        /// Returns a Boolean indicating whether the interstitial ad has loaded.
        /// </summary>
        /// <returns><c>true</c> if the interstitial ad is loaded; otherwise, <c>false</c>.</returns>
        bool IsLoaded();

        /// <summary>
        /// Shows the interstitial view on the screen.
        /// </summary>
        void ShowInterstitial();

        /// <summary>
        /// Destroys the interstitial view.
        /// </summary>
        void DestroyInterstitial();

        /// <summary>
        /// Stores the implementation of the in-app purchase interface for the interstitial ad to
        /// call into, along with the Android public key used for security purposes.
        /// </summary>
        void SetInAppPurchaseParams(IInAppPurchaseListener listener, string androidPublicKey);
    }
}
