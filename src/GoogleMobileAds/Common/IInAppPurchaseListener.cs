/*
 * Declares internal hooks relaying in-app purchase completion and SKU validity checks.
 */
namespace GoogleMobileAds.Common
{
    using GoogleMobileAds.Api;

    internal interface IInAppPurchaseListener
    {
        void FireOnInAppPurchaseFinished(IInAppPurchaseResult result);
		bool FireIsValidPurchase (string sku);
    }
}
