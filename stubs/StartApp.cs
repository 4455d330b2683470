// Stand-in for the StartApp SDK for Unity, which cannot be had here: only what AdsStratApp and AdsManager
// call. It prints what it does. An interstitial loads on a later frame, or fails there without an app id,
// and the result goes to the listener that asked for it; showing a loaded ad plays it once.
using UnityEngine;

public enum InterstitalAdOrientation { InterstitalAdOrientationLandscape, InterstitalAdOrientationAutoRotation }

namespace StartApp
{
    public interface IAdListener
    {
        void onReceiveAd();
        void onFailedToReceiveAd();
    }

    public static class StartAppAds
    {
        static string appId;
        static bool loaded;

        public static void Init(string appId)
        {
            StartAppAds.appId = appId;
            Debug.Log("[StartApp] initialized with app id " + appId);
        }

        public static void LoadAd(InterstitalAdOrientation orientation, IAdListener listener)
        {
            Engine.NextFrame(() =>
            {
                loaded = !string.IsNullOrEmpty(appId);
                Debug.Log(loaded ? "[StartApp] interstitial loaded (" + orientation + ")" : "[StartApp] interstitial failed to load");
                if (loaded)
                    listener.onReceiveAd();
                else
                    listener.onFailedToReceiveAd();
            });
        }

        public static void ShowAd()
        {
            if (!loaded)
                return;
            loaded = false;
            Debug.Log("[StartApp] interstitial shown");
        }

        public static void ShowSplash()
        {
            if (!string.IsNullOrEmpty(appId))
                Debug.Log("[StartApp] splash ad shown");
        }

        internal static void Reset()
        {
            appId = null;
            loaded = false;
        }
    }
}
