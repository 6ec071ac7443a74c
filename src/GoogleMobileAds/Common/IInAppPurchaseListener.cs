using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
	// An interface to listen on the results of an in-app purchase request.
	internal interface IInAppPurchaseListener
	{
		// Called when the in-app purchase request is finished.
		void FireOnInAppPurchaseFinished(IInAppPurchaseResult result);

		// Called when the ad service checks whether a sku is a valid purchase.
		bool FireIsValidPurchase(string sku);
	}
}
