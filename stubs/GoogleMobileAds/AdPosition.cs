// Stand-in for the Google Mobile Ads plug-in: where on the screen an ad stands, as chosen in the
// inspector. Ad services are not rebuilt here.
namespace GoogleMobileAds.Api
{
	public enum AdPosition
	{
		Top,
		Bottom,
		TopLeft,
		TopRight,
		BottomLeft,
		BottomRight,
		Center
	}
}
