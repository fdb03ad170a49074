// Stand-in for the MoPub ads plugin (an ad service, not rebuilt): each call prints what it was asked.
using UnityEngine;

public enum MoPubAdPosition { TopCenter }

public static class MoPubAds
{
	public static string _interstitialOnGpEndId = "interstitial-on-end", _interstitialOnStartId = "interstitial-on-start", _bannerAdUnitId = "banner";

	public static void loadAd(string adUnitId) => Debug.Log("ad: load " + adUnitId);
	public static void showAd(string adUnitId) => Debug.Log("ad: show " + adUnitId);
	public static void initBanner(string adUnitId, MoPubAdPosition position) => Debug.Log("ad: banner " + adUnitId + " at " + position);
	public static void showBanner(string adUnitId) => Debug.Log("ad: show banner " + adUnitId);
	public static void hideBanner(string adUnitId) => Debug.Log("ad: hide banner " + adUnitId);
}
