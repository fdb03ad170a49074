/*
 * Names the kinds of native ad; custom template is the only kind.
 */
namespace GoogleMobileAds.Api
{
    public enum NativeAdType
    {
        CustomTemplate
    }
}
