using System;

using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// A banner view is created either at a fixed AdPosition or at custom x and y coordinates, then
    /// filled by LoadAd. LoadAd returns nothing, so success or failure is seen through OnAdLoaded
    /// and OnAdFailedToLoad. Hiding keeps the view but, per the notes below, stops new ads loading.
    /// Destroying removes the view and releases it.
    /// </summary>
    public interface IBannerClient
    {
        /// <summary>
        /// Occurs when an ad is received.
        /// </summary>
        event EventHandler<EventArgs> OnAdLoaded;

        /// <summary>
        /// Occurs when an ad request failed.
        /// </summary>
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        /// <summary>
        /// Occurs when the opening of an ad results in an overlay.
        /// </summary>
        event EventHandler<EventArgs> OnAdOpening;

        /// <summary>
        /// Occurs when the user returns from the app that was opened after
        /// clicking on an ad.
        /// </summary>
        event EventHandler<EventArgs> OnAdClosed;

        /// <summary>
        /// Occurs when an ad opened overlay causes the user to
        /// leave the application.
        /// </summary>
        event EventHandler<EventArgs> OnAdLeavingApplication;

        /// <summary>
        /// Creates a new banner view.
        /// </summary>
        /// <param name="adUnitId">The ad unit ID.</param>
        /// <param name="adSize">The size of the banner.</param>
        /// <param name="position">The screen position of the banner.</param>
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        /// <summary>
        /// Creates a new banner view
        /// </summary>
        /// <param name="adUnitId">The ad unit ID.</param>
        /// <param name="adSize">The size of the banner.</param>
        /// <param name="x">A custom x position for the banner.</param>
        /// <param name="y">A custom y position for the banner.</param>
        void CreateBannerView(string adUnitId, AdSize adSize, int x, int y);

        /// <summary>
        /// Starts loading a banner view.
        /// </summary>
        /// <param name="request">The request to used to load the banner.</param>
        void LoadAd(AdRequest request);

        /// <summary>
        /// Shows the banner view on the screen. Call this method to show a banner that is hidden 
        /// or a banner that was initially hidden after it is done loading.
        /// </summary>
        void ShowBannerView();

        /// <summary>
        /// Hides the banner view from the screen. When hidden a new ad will not be loaded.
        /// </summary>
        void HideBannerView();

        /// <summary>
        /// Destroys the banner overlay and any ad contained by the view. Call this method to 
        /// remove the ad from the screen and release the view.
        /// </summary>
        void DestroyBannerView();
    }
}
