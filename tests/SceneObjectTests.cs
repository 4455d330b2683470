/*
 * Checks components that show or hide ads when their object is enabled or disabled, and one that
 * shows each kind of ad after its own delay. It also checks how the manager's delayed requests
 * interact: a pending interstitial drops a later one, and a hide due sooner cancels a show due
 * later.
 */
using UnityEngine;
using Xunit;
using Z;

public class SceneObjectTests : AdsTest
{
    static GameObject Carrier<T>(InterstitialAds interstitial, BannerAds banner, NativeAds native) where T : MonoBehaviour
    {
        // The object starts inactive so the three fields are set before activation runs the
        // component. Using dynamic lets one helper set the same-named fields on each component
        // type.
        var carrier = new GameObject(typeof(T).Name);
        carrier.SetActive(false);
        dynamic component = carrier.AddComponent<T>();
        component._InterstitialAds = interstitial;
        component._BannerAds = banner;
        component._NativeAds = native;
        return carrier;
    }

    [Fact]
    public void ObjectShowsItsAdsWhenEnabledAndDisabled()
    {
        StartAds();
        GameObject onEnable = Carrier<AdsOnEnable>(InterstitialAds.Unity, BannerAds.Admob, NativeAds.admob_small);
        GameObject onDisable = Carrier<AdsOnDisable>(InterstitialAds.AdColony, BannerAds.hideBanner, NativeAds.hide);
        // Activating the disabling object first, then clearing with Shown(), keeps anything its
        // activation printed out of the asserts.
        onDisable.SetActive(true);
        Shown();

        onEnable.SetActive(true);
        Assert.Equal(new[] { "[UnityAds] video shown: Finished", "[AppLovin] banner hidden", "[AdMob] banner hidden",
            "[AdMob] banner shown", "[AdMob] native ad shown" }, Shown());
        onDisable.SetActive(false);
        // On disable, the interstitial comes first, then the native hide, then the banner hide,
        // which is a different order from the enable case.
        Assert.Equal(new[] { "[AdColony] interstitial shown", "[AdMob] native ad hidden",
            "[AppLovin] banner hidden", "[AdMob] banner hidden", "[AdMob] banner hidden" }, Shown());
    }

    [Fact]
    public void DelayedObjectShowsEachAdAfterItsDelay()
    {
        StartAds();
        GameObject delayed = Carrier<DelayedAdsOnEnable>(InterstitialAds.Admob, BannerAds.Admob, NativeAds.admob_small);
        Shown();

        delayed.SetActive(true);
        // Banner and native appear between 0.4 and 0.6 seconds, and the interstitial between 0.6
        // and 1.1 seconds.
        Wait(0.4f);
        Assert.Empty(Shown());
        Wait(0.2f);
        Assert.Equal(new[] { "[AppLovin] banner hidden", "[AdMob] banner hidden", "[AdMob] banner shown", "[AdMob] native ad shown" }, Shown());
        Wait(0.5f);
        Assert.Equal(new[] { "[AdMob] interstitial shown" }, Shown());
    }

    [Fact]
    public void PendingInterstitialDropsTheNextAndLaterHideCancelsEarlierShows()
    {
        AdsManager manager = StartAds();
        Shown();

        manager.ShowInterstitailAdWithDelay(InterstitialAds.Unity, 1);
        manager.ShowInterstitailAdWithDelay(InterstitialAds.Admob, 0.5f);
        manager.ShowBannerAdWithDelay(BannerAds.Admob, 1);
        manager.ShowBannerAdWithDelay(BannerAds.hideBanner, 0.5f);
        manager.ShowNativeAdWithDelay(NativeAds.admob_small, 1);
        manager.ShowNativeAdWithDelay(NativeAds.hide, 0.5f);
        Wait(1.1f);
        // Only the Unity interstitial shows. The AdMob request was dropped while Unity was
        // pending, and the hides due at 0.5 seconds cancelled the banner and native shows due at 1
        // second.
        Assert.Equal(new[] { "[AppLovin] banner hidden", "[AdMob] banner hidden", "[AdMob] banner hidden",
            "[AdMob] native ad hidden", "[UnityAds] video shown: Finished" }, Shown());

        // Once the Unity show has run, nothing is pending, so this AdMob request goes through.
        manager.ShowInterstitailAdWithDelay(InterstitialAds.Admob, 0.5f);
        Wait(0.6f);
        Assert.Equal(new[] { "[AdMob] interstitial shown" }, Shown());
    }
}
