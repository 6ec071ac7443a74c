namespace GoogleMobileAds.Api
{
	// The result of an in-app purchase request.
	public interface IInAppPurchaseResult
	{
		// Completes the purchase.
		void FinishPurchase();

		// The id of the purchased product.
		string ProductId { get; }
	}
}
