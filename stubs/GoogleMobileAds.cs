// Stand-in for the Google Mobile Ads plugin's API types, named only by the interfaces in
// src/GoogleMobileAds/Common: empty types.
namespace GoogleMobileAds.Api
{
	public class AdRequest { }

	public class AdSize { }

	public class AdFailedToLoadEventArgs : System.EventArgs { }

	public class CustomNativeEventArgs : System.EventArgs { }
}
