using UnityEngine;

namespace GoogleMobileAds.Api
{
    // A result object for in-app purchase events.
    public interface IInAppPurchaseResult
    {
        /// <summary>
        /// This result object is what OnInAppPurchaseFinished and FireOnInAppPurchaseFinished
        /// receive.
        /// </summary>
        void FinishPurchase();
        string ProductId { get; }
    }
}
