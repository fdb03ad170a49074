/*
 * Contract for a native express ad view, shaped like the banner client. The view is created for an
 * ad unit and size, either at an AdPosition anchor or at x and y. It is then loaded with a request
 * and can be shown, hidden or destroyed. Its lifecycle is reported through load, failure, open,
 * close and leave-application events.
 */
using System;

namespace GoogleMobileAds.Common
{
    public interface INativeExpressAdClient
    {
        event EventHandler<EventArgs> OnAdLoaded;

        event EventHandler<GoogleMobileAds.Api.AdFailedToLoadEventArgs> OnAdFailedToLoad;

        event EventHandler<EventArgs> OnAdOpening;

        event EventHandler<EventArgs> OnAdClosed;

        event EventHandler<EventArgs> OnAdLeavingApplication;

        void CreateNativeExpressAdView(string adUnitId, GoogleMobileAds.Api.AdSize adSize,
                                       GoogleMobileAds.Api.AdPosition position);

        void CreateNativeExpressAdView(string adUnitId, GoogleMobileAds.Api.AdSize adSize,
                                       int x, int y);

        void LoadAd(GoogleMobileAds.Api.AdRequest request);

        void ShowNativeExpressAdView();

        void HideNativeExpressAdView();

        void DestroyNativeExpressAdView();
    }
}
