// Stand-in for the Google Mobile Ads SDK (not its code): an empty request, and the ad type that
// CustomNativeEventArgs names.
namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() => new AdRequest();
        }
    }

    public class CustomNativeTemplateAd { }
}
