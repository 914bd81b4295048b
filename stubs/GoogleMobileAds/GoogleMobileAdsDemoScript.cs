// Stand-in for the Google Mobile Ads plug-in and its demo script (an ad service): no ad is ever shown.
// Start requests the banner, as the demo script does, so that a battle's start finds one.
using GoogleMobileAds.Api;
using UnityEngine;

namespace GoogleMobileAds.Api
{
	public class BannerView
	{
		public bool destroyed;
		public void Destroy() { destroyed = true; }
	}
}

public class GoogleMobileAdsDemoScript : MonoBehaviour
{
	public BannerView bannerView;
	public int interstitialsAsked;

	void Start() { RequestBanner(); }

	public void RequestBanner() { bannerView = new BannerView(); }

	// No ad is shown; the request is only counted.
	public void ShowInterstitial() { interstitialsAsked++; }
}
