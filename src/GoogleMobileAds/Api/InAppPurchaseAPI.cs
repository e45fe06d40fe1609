namespace GoogleMobileAds.Api
{
    /// <summary>
    /// The result of an in-app purchase.
    /// </summary>
    public interface IInAppPurchaseResult
    {
        /// <summary>
        /// Gets the product ID of the product which decided to make an in-app purchase.
        /// </summary>
        string ProductId { get; }

        /// <summary>
        /// Finishes the purchase process.
        /// </summary>
        void FinishPurchase();
    }

    /// <summary>
    /// Defines the interface which applications must implement to handle default in-app purchase
    /// button clicks.
    /// </summary>
    public interface IDefaultInAppPurchaseProcessor
    {
        /// <summary>
        /// Called when a default purchase button is clicked.  Only called when the user has
        /// already entered their payment info and has agreed to buy the product.  This method can
        /// be implemented with a mechanism to verify and complete the purchase.
        /// </summary>
        /// <remarks>This could be called multiple times if an IDefaultInAppPurchaseProcessor
        /// exists in multiple Ad View.  After verification of the purchase, the
        /// ProcessCompletedInAppPurchase method needs to be called on only one of them. The
        /// method IsValidPurchase can be used to guide this decision.
        /// </remarks>
        /// <param name="result">Represents the result. An object that conforms to
        /// the IInAppPurchaseResult interface. Its FinishPurchase method should be called once
        /// the purchase has been verified.
        /// </param>
        void ProcessCompletedInAppPurchase(IInAppPurchaseResult result);

        /// <summary>
        /// Checks SKU against the set of valid currently pending SKUs. Multiple calls are fine.
        /// </summary>
        /// <returns><c>true</c>, if SKU was valid; otherwise, <c>false</c>.</returns>
        /// <param name="sku">String representing an SKU.</param>
        bool IsValidPurchase(string sku);

        /// <summary>
        /// Gets the Android Developer Public Key.
        /// You should return your public key from the google play developer console, see
        /// https://developer.android.com/google/play/billing/billing_admin.html#billing-key
        /// </summary>
        string AndroidPublicKey { get; }
    }

    /// <summary>
    /// Defines the IInAppPurchase interface which applications should implement.
    /// </summary>
    public interface ICustomInAppPurchase
    {
        /// <summary>
        /// Record the purchase resolution.
        /// </summary>
        /// <param name="resolution">Resolution.</param>
        void RecordResolution(PurchaseResolutionType resolution);

        /// <summary>
        /// Gets the product ID of the product which wants to make an in-app purchase.
        /// </summary>
        /// <remarks>
        /// Can be used by the application to do internal book keeping on the product state.
        /// </remarks>
        string ProductId { get; }
    }

    /// <summary>
    /// Defines the interface which applications must implement to handle custom in-app purchase
    /// button clicks.
    /// </summary>
    public interface ICustomInAppPurchaseProcessor
    {
        /// <summary>
        /// Invokes the product purchase flow.
        /// </summary>
        void ProcessInAppPurchase(ICustomInAppPurchase purchase);
    }
}
