using GoogleMobileAds.Common;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// The listener interface for receiving ad events.
    /// </summary>
    internal interface IAdListener
    {
        /// <summary>
        /// Invoked when an ad is loaded.
        /// </summary>
        void FireAdLoaded();

        /// <summary>
        /// Invoked when an ad request fails.
        /// </summary>
        void FireAdFailedToLoad(string message);

        /// <summary>
        /// Invoked when the ad opened an overlay that covers the screen.
        /// </summary>
        void FireAdOpened();

        /// <summary>
        /// Invoked before the ad is about to close.
        /// </summary>
        void FireAdClosing();

        /// <summary>
        /// Invoked when the user is about to return to the application.
        /// </summary>
        void FireAdClosed();

        /// <summary>
        /// Invoked when the user is about to leave the application.
        /// </summary>
        void FireAdLeftApplication();
    }
}
