using System;

using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// An interstitial is created from an ad unit ID, then loaded, then shown. LoadAd returns
    /// nothing, so OnAdLoaded or OnAdFailedToLoad report the outcome. IsLoaded lets a caller check
    /// readiness before calling ShowInterstitial.
    /// </summary>
    public interface IInterstitialClient
    {
        /// <summary>
        /// Occurs when an interstitial ad has been received.
        /// </summary>
        event EventHandler<EventArgs> OnAdLoaded;

        /// <summary>
        /// Occurs when a interstitial ad has failed to load.
        /// </summary>
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        /// <summary>
        /// Occurs when the interstitial ad is going to open.
        /// </summary>
        event EventHandler<EventArgs> OnAdOpening;

        /// <summary>
        /// Occurs when the interstitial ad has been closed.
        /// </summary>
        event EventHandler<EventArgs> OnAdClosed;

        /// <summary>
        /// Called when the interstitial ad click caused the user to
        /// leave the application.
        /// </summary>
        event EventHandler<EventArgs> OnAdLeavingApplication;

        /// <summary>
        /// Creates the interstitial ad.
        /// </summary>
        /// <param name="adUnitId">The ad unit ID.</param>
        void CreateInterstitialAd(string adUnitId);

        /// <summary>
        /// Starts loading the interstitial ad.
        /// </summary>
        /// <param name="request">The request to used to load the banner.</param>
        void LoadAd(AdRequest request);

        /// <summary>
        /// Determines whether the interstitial has finished loading.
        /// </summary>
        bool IsLoaded();

        /// <summary>
        /// Shows the interstitial.
        /// </summary>
        void ShowInterstitial();

        /// <summary>
        /// Destroys the interstitial.
        /// </summary>
        void DestroyInterstitial();
    }
}
