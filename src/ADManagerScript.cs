/*
 * Shows a bottom banner ad when the component starts, and loads an interstitial that is displayed
 * as soon as it finishes loading; both ads are released when the component is destroyed.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class ADManagerScript : MonoBehaviour
{
	private InterstitialAd interstitial;
	
	
	BannerView bannerView;

	private void Start()
	{
		bannerView = new BannerView("YOUR_BANNER_AD_UNIT_ID", AdSize.SmartBanner, AdPosition.Bottom);
		
		AdRequest request = new AdRequest.Builder()
			.Build();
		bannerView.LoadAd(request);
		bannerView.Show();

		this.interstitial = new InterstitialAd("YOUR_INTERSTITIAL_AD_UNIT_ID");
		
		// Because the ad is shown from this load event, it appears without any other trigger.
		this.interstitial.AdLoaded += HandleAdLoaded;

		AdRequest request2 = new AdRequest.Builder().Build();

		
		interstitial.LoadAd(request2);
	}

	public void HandleAdLoaded(object sender, System.EventArgs args)
	{
		this.interstitial.Show();
	}

	private void OnDestroy()
	{
		if(interstitial != null)
		{
			// Unsubscribing before Destroy detaches this component's handler from the ad.
			this.interstitial.AdLoaded -= this.HandleAdLoaded;			
			this.interstitial.Destroy();
		}
		if(bannerView != null)
		{
			bannerView.Destroy();
		}
	}

}
