namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents the native ad type.
    /// </summary>
    public enum NativeAdType
    {
        /// <summary>
        /// This is the sole member with value zero, so a default value is CustomTemplate.
        /// </summary>
        CustomTemplate
    }
}
