using System;

using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// LoadAd returns nothing, so each load's outcome is reported through these two events.
    /// </summary>
    public interface IAdLoaderClient
    {
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        event EventHandler<CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;

        /// <summary>
        /// Starts loading an ad.
        /// </summary>
        /// <param name="request">The ad request to used to load the ad and add optional targeting information.</param>
        void LoadAd(AdRequest request);
    }
}
