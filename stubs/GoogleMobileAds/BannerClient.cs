// Stand-in for the ad network behind a banner, which isn't here: it loads a blank placeholder banner and
// prints what a phone would show. Not the real plug-in.
using System;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
	internal class BannerClient : IGoogleMobileAdsBannerClient
	{
		private IAdListener listener;
		private AdPosition position;

		public BannerClient(IAdListener listener)
		{
			this.listener = listener;
		}

		public void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position)
		{
			this.position = position;
		}

		public void LoadAd(AdRequest request)
		{
			listener.FireAdLoaded();
		}

		public void ShowBannerView()
		{
			Console.WriteLine("banner shown at " + position);
		}

		public void HideBannerView()
		{
			Console.WriteLine("banner hidden");
		}

		public void DestroyBannerView()
		{
			Console.WriteLine("banner destroyed");
		}
	}
}
