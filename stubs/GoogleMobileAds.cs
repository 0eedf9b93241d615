// Stand-in for the Google Mobile Ads SDK: no network; ads load at once and print what happens to them.
using System;

namespace GoogleMobileAds.Api
{
	public enum AdSize { SmartBanner }

	public enum AdPosition { Bottom }

	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build() => new AdRequest();
		}
	}

	public class BannerView
	{
		string adUnitId;
		AdPosition position;

		public BannerView(string adUnitId, AdSize size, AdPosition position) { this.adUnitId = adUnitId; this.position = position; }

		public void LoadAd(AdRequest request) { }

		public void Show() => Console.WriteLine($"banner {adUnitId} shown at {position}");

		public void Destroy() => Console.WriteLine($"banner {adUnitId} destroyed");
	}

	public class InterstitialAd
	{
		string adUnitId;

		public event EventHandler AdLoaded;

		public InterstitialAd(string adUnitId) { this.adUnitId = adUnitId; }

		/// <summary>
		/// Raises AdLoaded at once, within the call; the real SDK loads over the network and raises
		/// it later.
		/// </summary>
		public void LoadAd(AdRequest request) => AdLoaded?.Invoke(this, EventArgs.Empty);

		public void Show() => Console.WriteLine($"interstitial {adUnitId} shown");

		public void Destroy() => Console.WriteLine($"interstitial {adUnitId} destroyed");
	}
}
