/*
 * Contract for a platform banner client. The methods read as a sequence: create the view for an ad
 * unit and size, anchored to an AdPosition or placed at x and y, then load it with a request, show
 * or hide it, and destroy it. Load, failure, open, close and leave-application events report its
 * lifecycle.
 */
using System;

namespace GoogleMobileAds.Common
{
    public interface IBannerClient
    {
        event EventHandler<EventArgs> OnAdLoaded;

        event EventHandler<GoogleMobileAds.Api.AdFailedToLoadEventArgs> OnAdFailedToLoad;

        event EventHandler<EventArgs> OnAdOpening;

        event EventHandler<EventArgs> OnAdClosed;

        event EventHandler<EventArgs> OnAdLeavingApplication;

        void CreateBannerView(string adUnitId, GoogleMobileAds.Api.AdSize adSize,
                              GoogleMobileAds.Api.AdPosition position);

        void CreateBannerView(string adUnitId, GoogleMobileAds.Api.AdSize adSize, int x, int y);

        void LoadAd(GoogleMobileAds.Api.AdRequest request);

        void ShowBannerView();

        void HideBannerView();

        void DestroyBannerView();
    }
}
