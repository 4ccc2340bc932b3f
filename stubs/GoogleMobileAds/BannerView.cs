// Stand-in for the Google Mobile Ads SDK (not its code): no network and no ad. A load succeeds at
// once and shows the banner; whether it is shown can be read back.
using System;

#pragma warning disable CS0067 // The events but OnAdLoaded are never raised: this banner never fails, opens or closes.

namespace GoogleMobileAds.Api
{
    public class BannerView
    {
        public event EventHandler<EventArgs> OnAdLoaded;
        public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        public event EventHandler<EventArgs> OnAdOpening;
        public event EventHandler<EventArgs> OnAdClosed;

        /// <summary>host: whether the banner is shown.</summary>
        public bool IsShown { get; private set; }

        public BannerView(string adUnitId, AdSize adSize, AdPosition position) { }

        /// <summary>A loaded banner is shown.</summary>
        public void LoadAd(AdRequest request)
        {
            IsShown = true;
            OnAdLoaded?.Invoke(this, EventArgs.Empty);
        }

        public void Show() => IsShown = true;
        public void Hide() => IsShown = false;
    }

    public class AdSize
    {
        public static readonly AdSize Banner = new AdSize();
    }

    public enum AdPosition { Bottom }
}
