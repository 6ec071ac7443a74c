namespace GoogleMobileAds.Api
{
	// Handles in-app purchase requests coming from ads.
	public interface IInAppPurchaseHandler
	{
		// Called when the in-app purchase request is finished.
		void OnInAppPurchaseFinished(IInAppPurchaseResult result);

		// Checks whether the given sku is a valid purchase.
		bool IsValidPurchase(string sku);

		// The public key of the app at Google Play.
		string AndroidPublicKey { get; }
	}
}
