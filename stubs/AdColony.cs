// Stand-in for the AdColony SDK for Unity (AdColony), which cannot be had here: only what AdsAdColony
// calls. It prints what it does. An interstitial asked for loads on a later frame, or fails there without
// an app id or zone id; showing it plays it once.
using System;
using UnityEngine;

namespace AdColony
{
    public class InterstitialAd
    {
        internal bool shown;
    }

    public static class Ads
    {
        static string appId;

        public static event Action<InterstitialAd> OnRequestInterstitial;
        public static event Action<string> OnRequestInterstitialFailed;

        public static void Configure(string appId, string zoneId)
        {
            Ads.appId = appId;
            Debug.Log("[AdColony] configured app " + appId + " with zone " + zoneId);
        }

        public static void RequestInterstitialAd(string zoneId)
        {
            Engine.NextFrame(() =>
            {
                bool loaded = !string.IsNullOrEmpty(appId) && !string.IsNullOrEmpty(zoneId);
                Debug.Log(loaded ? "[AdColony] interstitial loaded" : "[AdColony] interstitial failed to load");
                if (loaded)
                    OnRequestInterstitial?.Invoke(new InterstitialAd());
                else
                    OnRequestInterstitialFailed?.Invoke(zoneId);
            });
        }

        public static void ShowAd(InterstitialAd ad)
        {
            if (ad.shown)
                return;
            ad.shown = true;
            Debug.Log("[AdColony] interstitial shown");
        }

        internal static void Reset()
        {
            appId = null;
            OnRequestInterstitial = null;
            OnRequestInterstitialFailed = null;
        }
    }
}
