namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents result from doing a purchase.
    /// </summary>
    public enum PurchaseResolutionType
    {
        /// <summary>
        /// The product purchase failed.
        /// </summary>
        Failure = 0,

        /// <summary>
        /// The product purchase was successful.
        /// </summary>
        Success = 1,

        /// <summary>
        /// The purchase was cancelled.
        /// </summary>
        Cancelled = 2,

        /// <summary>
        /// The product is invalid.
        /// </summary>
        InvalidProduct = 3,
    }
}
