namespace GoogleMobileAds.Api
{
    // A handler for in-app purchase events.
    public interface IInAppPurchaseHandler
    {
        // Called to execute a state change based on in-app purchase event result object
        // information.
        // Ad mediation adapters are notified when a visible ad overlay requests control for an
        // in-app purchase.
        void OnInAppPurchaseFinished(IInAppPurchaseResult result);
        /// <summary>
        /// Receives only the product sku and answers with a bool whether that purchase counts as
        /// valid.
        /// </summary>
        bool IsValidPurchase (string sku);
        // Returns the developer-controlled public key for this application.
        string AndroidPublicKey { get; }
    }
}
