namespace GoogleMobileAds.Common
{
    /// <summary>
    /// This takes the app Id, not an ad unit ID as the other clients do.
    /// </summary>
    public interface IMobileAdsClient
    {
        /// <summary>
        /// Initialize the Google Mobile Ads SDK with a specific app Id.
        /// </summary>
        /// <param name="appId">A valid app Id.</param>
        void Initialize(string appId);
    }
}
