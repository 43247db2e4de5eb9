using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Only one native ad type is defined here.
    /// </summary>
    public enum NativeAdType
    {
        /// <summary>
        /// Custom Native Template Ads. Specifically sized app install or content video
        /// ads.
        /// </summary>
        CustomTemplate,
    };
}
