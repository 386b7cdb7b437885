namespace GoogleMobileAds.Api
{
    /// <summary>
    /// This is an interface for handling in-app purchases associated with ads. An instance of this
    /// interface should be provided by Unity scripts to the ad classes.
    /// </summary>
    public interface IInAppPurchaseHandler
    {
        /// <summary>
        /// Called when the user starts an in-app purchase from an ad.
        /// </summary>
        /// <param name="result">Result.</param>
        void OnInAppPurchaseFinished(IInAppPurchaseResult result);

        /// <summary>
        /// Returns true if the product is valid and can be bought. Products whose SKU returns
        /// false will be ignored when the user starts a purchase.
        /// </summary>
        bool IsValidPurchase(string sku);

        /// <summary>
        /// The public key of the Android APK configured for in-app billing. If you are not
        /// publishing to Android, return any value. This key is used for security purposes.
        /// </summary>
        string AndroidPublicKey { get; }
    }

    /// <summary>
    /// This represents the result of a completed in-app purchase. In-app purchase handlers
    /// will receive one of these objects.
    /// </summary>
    public interface IInAppPurchaseResult
    {
        /// <summary>
        /// Tells the ad system that a purchase is complete and it can release its hold on local
        /// ad request resources.
        /// </summary>
        void FinishPurchase();

        /// <summary>
        /// Identifies the SKU of the product that was purchased.
        /// </summary>
        string ProductId { get; }
    }
}
