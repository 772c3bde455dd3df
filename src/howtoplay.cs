using UnityEngine;
using UnityEngine.UI;
using GoogleMobileAds.Api;

public class howtoplay : MonoBehaviour {

				private BannerView bannerView;
				void Start () 
				{
				RequestBanner();
		}
	
		void Update () {

					if (Input.GetKeyDown (KeyCode.Escape)) {

							bannerView.Destroy();
							Application.LoadLevel ("MainMenu");

				}



		}
	public void return_mainmenu() 
	{
		bannerView.Destroy();
		Application.LoadLevel("MainMenu");
	}


				private void RequestBanner()
				{
						#if UNITY_EDITOR
						string adUnitId = "unused";
						#elif UNITY_ANDROID
						string adUnitId = "YOUR_ANDROID_AD_UNIT_ID";
						#elif UNITY_IPHONE
						string adUnitId = "YOUR_IOS_AD_UNIT_ID";
						#else
						string adUnitId = "unexpected_platform";
						#endif
			
						// Create a smart banner at the bottom of the screen.
						bannerView =new BannerView(adUnitId, AdSize.SmartBanner, AdPosition.Bottom);
						// Called when an ad request has successfully loaded.
						bannerView.AdLoaded += HandleAdLoaded;
						// Called when an ad request failed to load.
						bannerView.AdFailedToLoad += HandleAdFailedToLoad;

						bannerView.AdOpened += HandleAdOpened;
			
			
						// Called when the ad is closing.
						bannerView.AdClosing += HandleAdClosing;
			
						// Called when the ad is closed.
						bannerView.AdClosed += HandleAdClosed;
			
						// Called when the ad click caused the user to leave the application.
						bannerView.AdLeftApplication += HandleAdLeftApplication;
			

						// Load a banner ad.
						bannerView.LoadAd(createAdRequest());
				}
				
				// Returns an ad request with custom ad targeting.
				private AdRequest createAdRequest()
				{
						return new AdRequest.Builder()
				.AddTestDevice(AdRequest.TestDeviceSimulator)
				.AddKeyword("shopping")
				.AddExtra("color_bg", "9B30FF")
				.Build();
				}
				
				// Called when an ad request has successfully loaded.
				public void HandleAdLoaded(object sender, System.EventArgs args)
				{
						
						bannerView.Show();
				}
				
				// Called when an ad request failed to load.
				public void HandleAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
				{
						bannerView.Destroy();
						
						
						print("HandleFailedToReceiveAd event received with message: "
								+ args.Message);
				}
				
				// Called when an ad is clicked.
				public void HandleAdOpened(object sender, System.EventArgs args)
				{
						print("HandleAdOpened event received");
				}
				
				void HandleAdClosing(object sender, System.EventArgs args)
				{
						print("HandleAdClosing event received");
				}
				
				// Called when the ad is closed.
				public void HandleAdClosed(object sender, System.EventArgs args)
				{
						print("HandleAdClosed event received");
				}
				
				// Called when the ad click caused the user to leave the application.
				public void HandleAdLeftApplication(object sender, System.EventArgs args)
				{
						print("HandleAdLeftApplication event received");
				}

}
