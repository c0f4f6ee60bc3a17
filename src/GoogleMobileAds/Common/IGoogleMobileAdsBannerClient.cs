using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    // Represents the common banner client interface across platforms.
    internal interface IGoogleMobileAdsBannerClient
    {
        // Creates a banner view.
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        // Loads an add.
        void LoadAd(AdRequest request);

        // Shows the ad on the screen.
        void ShowBannerView();

        // Hides the ad from the screen.
        void HideBannerView();

        // Removes the ad from parent and then frees the underlying native object.
        // This banner view can no longer be used after calling this method.
        void DestroyBannerView();
    }
}
