using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
	/// <summary>
	/// CreateBannerView must come before the other calls, and DestroyBannerView ends the banner's
	/// use.
	/// </summary>
	internal interface IGoogleMobileAdsBannerClient
	{
		// Creates a BannerView object with the specified modifiers.
		void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

		// Initiates the asynchronous loading of an ad for the BannerView object, using the specified ad
		// request.
		void LoadAd(AdRequest request);

		// Shows the BannerView object.
		void ShowBannerView();

		// Hides the BannerView from view.
		void HideBannerView();

		// Dismantles the BannerView object. This method should be called whenever the BannerView is no
		// longer needed.
		void DestroyBannerView();
	}
}
