using System;

using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// This has the same shape as the banner client, with native express names for create, show,
    /// hide and destroy. A view is placed either at a fixed AdPosition or at custom x and y
    /// coordinates, then filled by LoadAd. LoadAd returns nothing, so the result comes through
    /// OnAdLoaded or OnAdFailedToLoad. Hiding keeps the view and, per the notes below, stops new
    /// ads loading, while destroying releases it.
    /// </summary>
    public interface INativeExpressAdClient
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
        /// Creates a native express ad view.
        /// </summary>
        /// <param name="adUnitId">The ad unit ID.</param>
        /// <param name="adSize">The size of the banner.</param>
        /// <param name="position">The screen position of the banner.</param>
        void CreateNativeExpressAdView(string adUnitId, AdSize adSize, AdPosition position);

        /// <summary>
        /// Creates a native express ad view.
        /// </summary>
        /// <param name="adUnitId">The ad unit ID.</param>
        /// <param name="adSize">The size of the banner.</param>
        /// <param name="x">A custom x position for the banner.</param>
        /// <param name="y">A custom y position for the banner.</param>
        void CreateNativeExpressAdView(string adUnitId, AdSize adSize, int x, int y);

        /// <summary>
        /// Starts loading the native express ad view.
        /// </summary>
        /// <param name="request">The request to used to load the banner.</param>
        void LoadAd(AdRequest request);

        /// <summary>
        /// Shows the native express ad view on the screen. Call this method to show a banner that is 
        /// hidden or a banner that was initially hidden after it is done loading.
        /// </summary>
        void ShowNativeExpressAdView();

        /// <summary>
        /// Hides the native express ad view from the screen. When hidden a new ad 
        /// will not be loaded.
        /// </summary>
        void HideNativeExpressAdView();

        /// <summary>
        /// Destroys the banner overlay and any ad contained by the view. Call this method to 
        /// remove the ad from the screen and release the view.
        /// </summary>
        void DestroyNativeExpressAdView();
    }
}
