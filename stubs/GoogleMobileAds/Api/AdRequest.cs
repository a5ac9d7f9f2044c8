/*
 * Stand-in for the Google Mobile Ads plug-in's ad request type, which is not part of this project.
 * It is empty: the client interfaces name it, and nothing calls them.
 */
namespace GoogleMobileAds.Api {
	public class AdRequest {
	}
}
