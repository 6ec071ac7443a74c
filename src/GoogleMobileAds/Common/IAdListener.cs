namespace GoogleMobileAds.Common
{
	// An interface to listen for certain events on ad objects (i.e. when an ad has loaded, when an ad
	// has failed to load, etc.).
	internal interface IAdListener
	{
		// Called when an ad has fetched successfully.
		void FireAdLoaded();

		// Called when an ad request has failed. An error string is included to provide information on why
		// the ad request failed.
		void FireAdFailedToLoad(string message);

		// Called just before presenting the user with a full screen view, such as when the user clicks
		// an ad.
		void FireAdOpened();

		// Called when the ad is in the process of closing.
		void FireAdClosing();

		// This event is triggered after the user returns to the app.
		void FireAdClosed();

		// This event is triggered when a user is directed to the Google Play app, for example when the
		// user clicks an ad.
		void FireAdLeftApplication();
	}
}
