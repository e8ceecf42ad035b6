// Stand-in for the Google Mobile Ads plug-in (GoogleMobileAds.Api, AdMob): only what src/ calls.
// Loading raises OnAdLoaded, or OnAdFailedToLoad when the ad unit id is empty; a loaded banner shows
// at once. Showing, hiding and removing an ad write one line saying what the device would do.
using System;

namespace GoogleMobileAds.Api
{
    public enum AdSize { Banner, MediumRectangle, IABBanner, Leaderboard, SmartBanner }

    public enum AdPosition { Top, TopLeft, TopRight, Bottom, BottomLeft, BottomRight }

    public class AdRequest
    {
        public class Builder
        {
            public Builder AddTestDevice(string deviceId) => this;
            public AdRequest Build() => new AdRequest();
        }
    }

    public class AdFailedToLoadEventArgs : EventArgs
    {
        public string Message { get; set; }
    }

    /// <summary>What banners and interstitials share: the unit id, loading and the events.</summary>
    public abstract class AdView
    {
        protected readonly string adUnitId;
        protected bool loaded;

        public event EventHandler<EventArgs> OnAdLoaded, OnAdOpening, OnAdClosed, OnAdLeavingApplication;
        public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        protected AdView(string adUnitId) => this.adUnitId = adUnitId;

        public virtual void LoadAd(AdRequest request)
        {
            loaded = !string.IsNullOrEmpty(adUnitId);
            if (loaded) OnAdLoaded?.Invoke(this, EventArgs.Empty);
            else OnAdFailedToLoad?.Invoke(this, new AdFailedToLoadEventArgs { Message = "no ad unit id" });
        }
    }

    public class BannerView : AdView
    {
        readonly AdSize adSize;
        readonly AdPosition position;

        public BannerView(string adUnitId, AdSize adSize, AdPosition position) : base(adUnitId) => (this.adSize, this.position) = (adSize, position);

        public override void LoadAd(AdRequest request)
        {
            base.LoadAd(request);
            if (loaded) Show();
        }

        public void Show() => Console.WriteLine($"AdMob banner {adUnitId} ({adSize}, {position}) shown");
        public void Hide() => Console.WriteLine($"AdMob banner {adUnitId} hidden");
        public void Destroy() => Console.WriteLine($"AdMob banner {adUnitId} removed");
    }

    /// <summary>A loaded interstitial shows once; the next must be loaded again.</summary>
    public class InterstitialAd : AdView
    {
        public InterstitialAd(string adUnitId) : base(adUnitId) { }

        public void Show()
        {
            if (loaded) Console.WriteLine($"AdMob interstitial {adUnitId} shown");
            loaded = false;
        }

        public void Destroy() => Console.WriteLine($"AdMob interstitial {adUnitId} removed");
    }
}
