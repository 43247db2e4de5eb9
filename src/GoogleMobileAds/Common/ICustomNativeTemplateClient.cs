using System.Collections.Generic;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Platform side of one loaded custom native ad. Text and image assets are looked up by key.
    /// </summary>
    public interface ICustomNativeTemplateClient
    {
        string GetTemplateId();

        /// <summary>
        /// Returns the image asset for the key as raw bytes.
        /// </summary>
        byte[] GetImageByteArray(string key);

        List<string> GetAvailableAssetNames();

        // Returns a text asset from the specified key.
        string GetText(string key);

        // Performs a user defined click action for the specified asset.
        void PerformClick(string assetName);

        // Records a custom impression for the specified custom native ad. Clients
        // will typically do this only if they are not using the ad view’s
        // registerViewForInteraction method.
        void RecordImpression();
    }
}
