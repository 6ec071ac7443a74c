// Stand-in for the ad SDK's AdSize and AdRequest, which the client interfaces in src/GoogleMobileAds
// name. The ad service is not rebuilt here, and nothing calls these types' members.
namespace GoogleMobileAds.Api
{
	public class AdSize {}

	public class AdRequest {}
}
