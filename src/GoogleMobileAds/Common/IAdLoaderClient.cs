using System;

using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// LoadAd returns nothing. The outcome is reported only through these two events.
    /// </summary>
    public interface IAdLoaderClient
    {
        // Raised when an native ad fails to load.
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        // Raised when an custom native ad has loaded.
        event EventHandler<CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;

        // Initiates a request for an AdLoader to load ads.
        void LoadAd(AdRequest request);

    }
}
