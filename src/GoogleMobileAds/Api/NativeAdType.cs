namespace GoogleMobileAds.Api
{
    using UnityEngine;

    /// <summary>
    /// Enumeration of native ad types that may be requested by <see cref="GoogleMobileAds.Api.AdLoader" />.
    /// </summary> 
    public enum NativeAdType
    {
        /// <summary>
        /// A custom format native ad type that is displayed according to a template.
        /// </summary> 
        CustomTemplate
    }
}
