// Stand-in for the Google Mobile Ads plug-in, which can't run here: only the members the game's scripts call.
// BannerView hands each call to BannerClient, which stands in for the ad network. Not the real plug-in.
using System;
using System.Collections.Generic;
using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api
{
	public class AdSize
	{
		/// <summary>
		/// SmartBanner here is an empty object with no width or height, unlike the plug-in's
		/// AdSize.
		/// </summary>
		public static readonly AdSize SmartBanner = new AdSize();
	}

	public class AdRequest
	{
		public const string TestDeviceSimulator = "SIMULATOR";

		public List<string> TestDevices { get; } = new List<string>();
		public List<string> Keywords { get; } = new List<string>();
		public Dictionary<string, string> Extras { get; } = new Dictionary<string, string>();

		public class Builder
		{
			private AdRequest request = new AdRequest();

			public Builder AddTestDevice(string deviceId)
			{
				request.TestDevices.Add(deviceId);
				return this;
			}

			public Builder AddKeyword(string keyword)
			{
				request.Keywords.Add(keyword);
				return this;
			}

			public Builder AddExtra(string key, string value)
			{
				request.Extras[key] = value;
				return this;
			}

			/// <summary>
			/// Returns the builder's own request, so later builder calls still change it; the
			/// plug-in's Build makes a new AdRequest.
			/// </summary>
			public AdRequest Build()
			{
				return request;
			}
		}
	}

	public class AdFailedToLoadEventArgs : EventArgs
	{
		public string Message { get; set; }
	}

	public class BannerView : IAdListener
	{
		private IGoogleMobileAdsBannerClient client;

		public event EventHandler<EventArgs> AdLoaded;
		public event EventHandler<AdFailedToLoadEventArgs> AdFailedToLoad;
		public event EventHandler<EventArgs> AdOpened;
		public event EventHandler<EventArgs> AdClosing;
		public event EventHandler<EventArgs> AdClosed;
		public event EventHandler<EventArgs> AdLeftApplication;

		public BannerView(string adUnitId, AdSize adSize, AdPosition position)
		{
			client = new BannerClient(this);
			client.CreateBannerView(adUnitId, adSize, position);
		}

		public void LoadAd(AdRequest request)
		{
			client.LoadAd(request);
		}

		public void Show()
		{
			client.ShowBannerView();
		}

		public void Destroy()
		{
			client.DestroyBannerView();
		}

		public void FireAdLoaded()
		{
			AdLoaded?.Invoke(this, EventArgs.Empty);
		}

		public void FireAdFailedToLoad(string message)
		{
			AdFailedToLoad?.Invoke(this, new AdFailedToLoadEventArgs { Message = message });
		}

		public void FireAdOpened()
		{
			AdOpened?.Invoke(this, EventArgs.Empty);
		}

		public void FireAdClosing()
		{
			AdClosing?.Invoke(this, EventArgs.Empty);
		}

		public void FireAdClosed()
		{
			AdClosed?.Invoke(this, EventArgs.Empty);
		}

		public void FireAdLeftApplication()
		{
			AdLeftApplication?.Invoke(this, EventArgs.Empty);
		}
	}
}
