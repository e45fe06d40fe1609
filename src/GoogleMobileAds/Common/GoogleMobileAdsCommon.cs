namespace GoogleMobileAds.Common
{
    using System;
    using GoogleMobileAds.Api;

    /// <summary>
    /// Loader client. LoadAd reports its outcome only through these events, so attach handlers
    /// before calling it.
    /// </summary>
    internal interface IAdLoaderClient
    {
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        /// <summary>
        /// Only custom native template ads have a loaded event here. Other native ad types get no
        /// success callback from this client.
        /// </summary>
        event EventHandler<CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;

        // Call to load an ad with the specified request.
        void LoadAd(AdRequest request);
    }

    /// <summary>
    /// Defines a native express ad client.
    /// </summary>
    internal interface INativeExpressAdClient
    {
        // See AdListener.onAdLoaded.
        event EventHandler<EventArgs> OnAdLoaded;

        // See AdListener.onAdFailedToLoad.
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        // See AdListener.onAdOpened.
        event EventHandler<EventArgs> OnAdOpening;

        // See AdListener.onAdClosed.
        event EventHandler<EventArgs> OnAdClosed;

        // See AdListener.onAdLeftApplication.
        event EventHandler<EventArgs> OnAdLeavingApplication;

        // Creates a NativeExpressAdView with the specified size.  If an adView is created previously,
        // destroy it first. The adSize has its value in DP.
        void CreateNativeExpressAdView(string adUnitId, AdSize adSize, AdPosition position);

        // Call a NativeExpressAdView ad with the specified request.
        // This call must be called after CreateNativeExpressAdView.
        void LoadAd(AdRequest request);

        // Show the NativeExpressAdView.
        void ShowNativeExpressAdView();

        // Hide the NativeExpressAdView.
        void HideNativeExpressAdView();

        // Destroy the NativeExpressAdView.
        void DestroyNativeExpressAdView();
    }

    /// <summary>
    /// Defines a banner ad client.
    /// </summary>
    internal interface IBannerClient
    {
        // See AdListener.onAdLoaded.
        event EventHandler<EventArgs> OnAdLoaded;

        // See AdListener.onAdFailedToLoad.
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        // See AdListener.onAdOpened.
        event EventHandler<EventArgs> OnAdOpening;

        // See AdListener.onAdClosed.
        event EventHandler<EventArgs> OnAdClosed;

        // See AdListener.onAdLeftApplication.
        event EventHandler<EventArgs> OnAdLeavingApplication;

        // Creates a BannerView with the specified size.
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        // Call a Banner ad with the specified request.
        void LoadAd(AdRequest request);

        // Show the BannerView on the screen.
        void ShowBannerView();

        // Hide the BannerView from the screen.
        void HideBannerView();

        // Destroy the BannerView
        void DestroyBannerView();
    }

    /// <summary>
    /// Gives access to one loaded custom native template ad. Asset keys for GetText and
    /// GetImageByteArray are the names listed by GetAvailableAssetNames.
    /// </summary>
    internal interface ICustomNativeTemplateClient
    {
        // Gets the template ID
        string GetTemplateId();

        // Obtain the array of bytes of the image asset with the given key.
        byte[] GetImageByteArray(string key);

        // Obtain the list of available asset names.
        System.Collections.Generic.List<string> GetAvailableAssetNames();

        // Obtain the text of the asset with the given key.
        string GetText(string key);

        // Simulate a click on an ad.
        // A custom ad type must support asset name of MEDIA_PASS_THROUGH_ASSET_NAME to enable this
        // functionality.
        void PerformClick(string assetName);

        // Records a user impression event with Google.
        // A custom ad type must support asset name of MEDIA_PASS_THROUGH_ASSET_NAME to enable this
        // functionality.
        void RecordImpression();
    }
}
