/*
 * Checks, through the printed lines, which banner and native ads appear and disappear when they
 * are asked for through the buttons component or the manager. It also covers an AdMob banner that
 * is requested before it has loaded.
 */
using UnityEngine;
using Xunit;
using Z;

public class BannerTests : AdsTest
{
    [Fact]
    public void BannerShowsAdMobOnceLoadedAndHideHidesBoth()
    {
        AdsManager manager = StartAds();
        AdsOnClick buttons = Buttons();
        // Shown() here discards everything printed at startup, so the asserts below see only the
        // calls that follow.
        Shown();

        buttons.ShowBanner();
        Assert.Equal(new[] { "[AppLovin] banner hidden", "[AdMob] banner hidden", "[AdMob] banner shown" }, Shown());
        buttons.HideBanner();
        Assert.Equal(new[] { "[AppLovin] banner hidden", "[AdMob] banner hidden", "[AdMob] banner hidden" }, Shown());
        // A StartApp banner request prints no shown or hidden line, so the list stays empty.
        manager.ShowBannerAd(BannerAds.Startapp);
        Assert.Empty(Shown());
        manager.ShowBannerAd(BannerAds.Admob);
        manager.ShowBannerAd(BannerAds.hideBanner);
        Assert.Equal(new[] { "[AppLovin] banner hidden", "[AdMob] banner hidden", "[AdMob] banner shown",
            "[AppLovin] banner hidden", "[AdMob] banner hidden", "[AdMob] banner hidden" }, Shown());
    }

    [Fact]
    public void AdMobBannerAskedForBeforeItLoadsAppearsWhenItLoads()
    {
        // With no frames run, the AdMob banner has not loaded yet; the single frame below loads
        // it, and the earlier request then shows it.
        AdsManager manager = StartAds(frames: 0);
        Shown();

        manager.gameObject.GetComponent<AdsAdMobBanner>().ShowAd();
        Assert.Empty(Shown());
        Engine.RunFrames(1);

        Assert.Contains("[AdMob] banner shown", Shown());
    }

    [Fact]
    public void NativeSmallShowsAndHides()
    {
        AdsManager manager = StartAds();
        AdsOnClick buttons = Buttons();
        Shown();

        buttons.ShowNativeSmall();
        buttons.HideNativeSmall();
        manager.ShowNativeAd(NativeAds.admob_large);
        manager.ShowNativeAd(NativeAds.hide);

        Assert.Equal(new[] { "[AdMob] native ad shown", "[AdMob] native ad hidden", "[AdMob] native ad shown", "[AdMob] native ad hidden" }, Shown());
    }
}
