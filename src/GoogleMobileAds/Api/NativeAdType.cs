namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents the native ad types.
    /// </summary>
    public enum NativeAdType
    {
        /// <summary>
        /// A native custom template ad.
        /// </summary>
        CustomTemplate,
    }
}
