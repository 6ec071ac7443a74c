namespace GoogleMobileAds.Api
{
	// Used to specify ad targeting gender.
	public enum Gender
	{
		/// <summary>
		/// Values are explicit, so each gender keeps its number if members are reordered.
		/// </summary>
		Unknown = 0,
		Male = 1,
		Female = 2
	}
}
