// Stand-in for the Google Mobile Ads SDK types that GoogleMobileAdsCommon.cs names. The game shows
// no Google ad, so they hold nothing.
using System;

namespace GoogleMobileAds.Api
{
    public class AdRequest { }
    public class AdSize { }
    public enum AdPosition { Top, Bottom }
    public class AdFailedToLoadEventArgs : EventArgs { }
    public class CustomNativeEventArgs : EventArgs { }
}
