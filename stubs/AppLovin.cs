// Stand-in for the AppLovin SDK for Unity (the static class AppLovin), which cannot be had here: only
// what src/ calls. It prints what it does. A preloaded interstitial loads on a later frame, or fails
// there without an SDK key; the SDK's events go to the listener's GameObject, found by name, with
// SendMessage("onAppLovinEventReceived", event).
using UnityEngine;

public static class AppLovin
{
    static string sdkKey, listener;
    static bool initialized, interstitialLoaded;

    public static void SetSdkKey(string key) { sdkKey = key; }

    public static void InitializeSdk()
    {
        initialized = !string.IsNullOrEmpty(sdkKey);
        Debug.Log(initialized ? "[AppLovin] initialized with SDK key " + sdkKey : "[AppLovin] cannot initialize without an SDK key");
    }

    public static void SetTestAdsEnabled(string enabled) { Debug.Log("[AppLovin] test ads " + enabled); }

    public static void SetUnityAdListener(string gameObjectName) { listener = gameObjectName; }

    public static void PreloadInterstitial()
    {
        Engine.NextFrame(() =>
        {
            interstitialLoaded = initialized;
            Debug.Log(initialized ? "[AppLovin] interstitial loaded" : "[AppLovin] interstitial failed to load");
            Send(initialized ? "LOADEDINTER" : "LOADINTERFAILED");
        });
    }

    public static bool IsPreloadedInterstitialVideo() { return interstitialLoaded; }

    public static void ShowInterstitial()
    {
        if (!interstitialLoaded)
            return;
        interstitialLoaded = false;
        Debug.Log("[AppLovin] interstitial shown");
        Send("DISPLAYEDINTER");
        Debug.Log("[AppLovin] interstitial closed");
        Send("HIDDENINTER");
    }

    /// <summary>Shows the banner at the given place.</summary>
    public static void ShowAd(float x, float y)
    {
        if (initialized)
            Debug.Log("[AppLovin] banner shown");
    }

    public static void HideAd() { Debug.Log("[AppLovin] banner hidden"); }

    static void Send(string ev)
    {
        var receiver = GameObject.Find(listener);
        if (receiver != null)
            receiver.SendMessage("onAppLovinEventReceived", ev);
    }

    internal static void Reset()
    {
        sdkKey = listener = null;
        initialized = interstitialLoaded = false;
    }
}
