// Stand-in for the Chartboost SDK for Unity (ChartboostSDK), which cannot be had here: only what src/
// calls. It prints what it does. An interstitial is cached on a later frame, or fails there without an
// app id; like the SDK by default, it caches the next interstitial after one is shown.
using System;
using UnityEngine;

namespace ChartboostSDK
{
    public enum CBLocation { Default }

    public enum CBImpressionError { NoAdFound }

    public enum CBClickError { Internal }

    public static class Chartboost
    {
        static string appId;
        static bool cached;

        public static event Action<CBLocation> didDismissInterstitial, didCloseInterstitial, didClickInterstitial,
            didCacheInterstitial, didDisplayInterstitial, didDismissRewardedVideo, didCloseRewardedVideo,
            didClickRewardedVideo, didCacheRewardedVideo, didDisplayRewardedVideo, didCacheInPlay, willDisplayVideo;
        public static event Action<CBLocation, CBImpressionError> didFailToLoadInterstitial, didFailToLoadRewardedVideo, didFailToLoadInPlay;
        public static event Action<CBLocation, CBClickError> didFailToRecordClick;
        public static event Action<CBLocation, int> didCompleteRewardedVideo;
        public static event Action didPauseClickForConfirmation;

        public static void CreateWithAppId(string appId, string appSignature)
        {
            Chartboost.appId = appId;
            Debug.Log("[Chartboost] created with app id " + appId);
        }

        public static void cacheInterstitial(CBLocation location)
        {
            Engine.NextFrame(() =>
            {
                cached = !string.IsNullOrEmpty(appId);
                Debug.Log(cached ? "[Chartboost] interstitial cached" : "[Chartboost] interstitial failed to load");
                if (cached)
                    didCacheInterstitial?.Invoke(location);
                else
                    didFailToLoadInterstitial?.Invoke(location, CBImpressionError.NoAdFound);
            });
        }

        public static bool hasInterstitial(CBLocation location) { return cached; }

        public static void showInterstitial(CBLocation location)
        {
            if (!cached)
                return;
            cached = false;
            Debug.Log("[Chartboost] interstitial shown");
            didDisplayInterstitial?.Invoke(location);
            didCloseInterstitial?.Invoke(location);
            didDismissInterstitial?.Invoke(location);
            cacheInterstitial(location);
        }

        internal static void Reset()
        {
            appId = null;
            cached = false;
            didCacheInterstitial = didDisplayInterstitial = didCloseInterstitial = didDismissInterstitial = null;
            didFailToLoadInterstitial = null;
        }
    }
}
