using UnityEngine;
using GoogleMobileAds.Api;

public class Ads : MonoBehaviour {

	// Use this for initialization
	void Start () {
        // Standard banner at the bottom; one ad is requested when the scene starts.
        BannerView bannerView = new BannerView("YOUR_AD_UNIT_ID", AdSize.Banner, AdPosition.Bottom);
        AdRequest request = new AdRequest.Builder().Build();
        bannerView.LoadAd(request);
	}
	
	// Update is called once per frame
	void Update () {
	}
}
