namespace GoogleMobileAds.Api
{
	// Specifies where a BannerView should be positioned within its parent Activity.
	public enum AdPosition
	{
		/// <summary>
		/// Values are explicit, so each position keeps its number if members are reordered.
		/// </summary>
		Top = 0,
		Bottom = 1,
		TopLeft = 2,
		TopRight = 3,
		BottomLeft = 4,
		BottomRight = 5
	};
}
