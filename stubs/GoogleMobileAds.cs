// Stand-in for Google's Mobile Ads SDK for Unity (GoogleMobileAds.Api), which cannot be had here: only
// what src/ calls. It prints what it does; an ad loads on a later frame, or fails there when its unit id
// is empty; showing a loaded ad plays it, and showing with none loaded shows nothing. An interstitial is
// used once: after it is shown it loads no more, and a new one must be made.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public class AdSize
    {
        public static readonly AdSize SmartBanner = new AdSize(0, 0);

        public AdSize(int width, int height) { }
    }

    public enum AdPosition { Top, Bottom }

    public class AdRequest
    {
        public class Builder
        {
            public Builder AddTestDevice(string deviceId) { return this; }
            public Builder AddKeyword(string keyword) { return this; }
            public AdRequest Build() { return new AdRequest(); }
        }
    }

    /// <summary>What every kind of ad here shares: its unit id, a load that ends on a later frame, its events.</summary>
    public abstract class Ad
    {
        readonly string kind, adUnitId;
        protected bool loaded, spent;

        public event EventHandler<EventArgs> OnAdLoaded, OnAdFailedToLoad, OnAdOpening, OnAdClosed, OnAdLeavingApplication;

        protected Ad(string kind, string adUnitId)
        {
            this.kind = kind;
            this.adUnitId = adUnitId;
        }

        public void LoadAd(AdRequest request)
        {
            Debug.Log("[AdMob] " + kind + " loading " + adUnitId);
            Engine.NextFrame(() =>
            {
                loaded = !spent && !string.IsNullOrEmpty(adUnitId);
                Debug.Log("[AdMob] " + kind + (loaded ? " loaded" : spent ? " failed to load: used once" : " failed to load: no ad unit id"));
                (loaded ? OnAdLoaded : OnAdFailedToLoad)?.Invoke(this, EventArgs.Empty);
            });
        }

        protected void Log(string what) { Debug.Log("[AdMob] " + kind + " " + what); }

        protected void Play()
        {
            loaded = false;
            spent = true;
            Log("shown");
            OnAdOpening?.Invoke(this, EventArgs.Empty);
            Log("closed");
            OnAdClosed?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>An ad that stays on screen, in a view that can be shown and hidden.</summary>
    public abstract class AdView : Ad
    {
        protected AdView(string kind, string adUnitId) : base(kind, adUnitId) { }

        public void Show()
        {
            if (loaded)
                Log("shown");
        }

        public void Hide() { Log("hidden"); }
    }

    public class BannerView : AdView
    {
        public BannerView(string adUnitId, AdSize adSize, AdPosition position) : base("banner", adUnitId) { }
    }

    public class NativeExpressAdView : AdView
    {
        public NativeExpressAdView(string adUnitId, AdSize adSize, AdPosition position) : base("native ad", adUnitId) { }
    }

    public class InterstitialAd : Ad
    {
        public InterstitialAd(string adUnitId) : base("interstitial", adUnitId) { }

        public void Show()
        {
            if (loaded)
                Play();
        }
    }
}
