// Stand-in for the Google Mobile Ads plugin's banner, not the plugin's code: no ad network is reached.
// BannerView hands its calls to a BannerClient, which keeps what it was asked and prints a line.
using System;
using System.Collections.Generic;
using GoogleMobileAds.Api;
using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api
{
    public class AdSize
    {
        public static readonly AdSize Banner = new AdSize(320, 50);

        public int Width, Height;

        public AdSize(int width, int height) { Width = width; Height = height; }
    }

    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() { return new AdRequest(); }
        }
    }

    public class BannerView
    {
        IGoogleMobileAdsBannerClient client = new BannerClient();

        public BannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
            client.CreateBannerView(adUnitId, adSize, position);
        }

        public void LoadAd(AdRequest request) { client.LoadAd(request); }
    }
}

namespace GoogleMobileAds.Common
{
    public class BannerClient : IGoogleMobileAdsBannerClient
    {
        // Every banner asked for in this run, newest last.
        public static List<BannerClient> Created = new List<BannerClient>();

        public string AdUnitId;
        public AdSize Size;
        public AdPosition Position;
        public int Loaded;
        public bool Shown;

        public void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
            AdUnitId = adUnitId; Size = adSize; Position = position;
            Created.Add(this);
            Console.WriteLine("ad stand-in: banner " + adSize.Width + "x" + adSize.Height + " at " + position + " for " + adUnitId);
        }

        public void LoadAd(AdRequest request)
        {
            Loaded++;
            Console.WriteLine("ad stand-in: ad request " + Loaded + " loaded");
        }

        public void ShowBannerView() { Shown = true; }

        public void HideBannerView() { Shown = false; }

        public void DestroyBannerView() { Created.Remove(this); }
    }
}
