using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
	/// <summary>
	/// CreateInterstitialAd comes first. Loading is asynchronous, so IsLoaded tells whether
	/// ShowInterstitial has an ad to show.
	/// </summary>
	internal interface IGoogleMobileAdsInterstitialClient
	{
		// Creates an InterstitialAd object with an ad unit ID. This method should be called prior to
		// loading an interstitial ad.
		void CreateInterstitialAd(string adUnitId);

		// Initiates the asynchronous loading of an ad for the InterstitialAd object, using the specified
		// ad request information.
		void LoadAd(AdRequest request);

		// Checks if the InterstitialAd object has loaded.
		bool IsLoaded();

		// Shows the InterstitialAd object.
		void ShowInterstitial();

		// Dismantles the InterstitialAd object. This method should be called whenever the InterstitialAd
		// is no longer needed.
		void DestroyInterstitial();

		// Sets the IInAppPurchaseListener to listen for purchase requests with the provided public
		// key from Google Play.
		void SetInAppPurchaseParams(IInAppPurchaseListener listener, string androidPublicKey);
	}
}
