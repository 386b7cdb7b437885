using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Represents the C# side of the C# - Java/Obj-C bridge for receiving events from the
    /// SDK surrounding in-app purchases made through an ad.
    /// </summary>
    internal interface IInAppPurchaseListener
    {
        /// <summary>
        /// Notifies the listener that an in-app purchase is ready to be processed.
        /// </summary>
        void FireOnInAppPurchaseFinished(IInAppPurchaseResult result);

        /// <summary>
        /// Returns true if the given SKU is purchasable via an ad. Ads to products returning false
        /// will not be shown.
        /// </summary>
        bool FireIsValidPurchase(string sku);
    }
}
