/*
 * Screen edge where a Google Mobile Ads banner is placed: top or bottom.
 */
namespace GoogleMobileAds.Api {
	public enum AdPosition {
		Top = 0,
		Bottom = 1,
	}
}
