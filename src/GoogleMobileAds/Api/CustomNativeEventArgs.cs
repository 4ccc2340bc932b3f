/*
 * Event data that carries the custom native template ad to handlers.
 */
using System;

namespace GoogleMobileAds.Api
{
    public class CustomNativeEventArgs : System.EventArgs
    {

        public CustomNativeTemplateAd nativeAd { get; set; }
    }
}
