/*
 * Exercises interstitial requests: each network shown by name, the two fallback orders that pick
 * the first network that has loaded, delayed shows, and what happens when Chartboost or StartApp
 * fails to load or a Unity video is skipped. A network is kept from loading by blanking its id in
 * the settings before start. The two frames run between shows let the network just shown load
 * again.
 */
using UnityEngine.Advertisements;
using Xunit;
using Z;

public class InterstitialTests : AdsTest
{
    [Fact]
    public void GeneralInterstitialAlternatesTheTwoOrders()
    {
        AdsManager manager = StartAds();
        AdsOnClick buttons = Buttons();
        Shown();

        buttons.GeneralIntersitial();
        UnityEngine.Engine.RunFrames(2);
        manager.ShowInterstitailAd(InterstitialAds.Custom);
        UnityEngine.Engine.RunFrames(2);
        buttons.ShowInterstitial2();

        // The general button shows Unity first, but Custom and ShowInterstitial2 both show AdMob
        // even though Unity has loaded again by then.
        Assert.Equal(new[] { "[UnityAds] video shown: Finished", "[AdMob] interstitial shown", "[AdMob] interstitial shown" }, Shown());
    }

    [Theory]
    [InlineData("UnityAd", InterstitialAds.Unity, "[UnityAds] video shown: Finished")]
    [InlineData("admobIntersitial", InterstitialAds.Admob, "[AdMob] interstitial shown")]
    [InlineData("ShowAdColony", InterstitialAds.AdColony, "[AdColony] interstitial shown")]
    [InlineData("ShowStartAppAd", InterstitialAds.Startapp, "[StartApp] interstitial shown")]
    [InlineData("ShowChartboost", InterstitialAds.charboost, "[Chartboost] interstitial shown")]
    [InlineData("ShowAppLovinInterstitial", InterstitialAds.AppLovin, "[AppLovin] interstitial shown")]
    public void OneNetworksInterstitialShowsAndTheNextOneLoads(string button, InterstitialAds ad, string shown)
    {
        AdsManager manager = StartAds();
        AdsOnClick buttons = Buttons();
        Shown();

        // The button is looked up by method name, so renaming a public AdsOnClick method breaks
        // only its data row, and only at run time.
        typeof(AdsOnClick).GetMethod(button).Invoke(buttons, null);
        UnityEngine.Engine.RunFrames(2);
        manager.ShowInterstitailAd(ad);

        // Two identical lines prove that the same network showed again after reloading.
        Assert.Equal(new[] { shown, shown }, Shown());
    }

    [Theory]
    [InlineData("ShowUnityAdWithDelay", "[UnityAds] video shown: Finished")]
    [InlineData("ShowAdMobIntersteialWithDelay", "[AdMob] interstitial shown")]
    [InlineData("ShowAdColonyWithDelay", "[AdColony] interstitial shown")]
    [InlineData("ShowStartappAdWithDelay", "[StartApp] interstitial shown")]
    public void WithLoadingShowsAfterTheDelay(string method, string shown)
    {
        AdsManager manager = StartAds();
        Shown();

        typeof(AdsManager).GetMethod(method).Invoke(manager, null);
        // Nothing by 1.2 seconds and one line by 1.3 seconds places each delay between those two
        // times.
        Wait(1.2f);
        Assert.Empty(Shown());
        Wait(0.1f);
        Assert.Equal(new[] { shown }, Shown());
    }

    [Theory]
    [InlineData(true, "", "[UnityAds] video shown: Finished")]
    [InlineData(true, "Unity", "[AdMob] interstitial shown")]
    [InlineData(true, "Unity AdMob", "[Chartboost] interstitial shown")]
    [InlineData(true, "Unity AdMob Chartboost", "[AppLovin] interstitial shown")]
    [InlineData(false, "", "[AdMob] interstitial shown")]
    [InlineData(false, "AdMob", "[UnityAds] video shown: Finished")]
    [InlineData(false, "AdMob Unity", "[Chartboost] interstitial shown")]
    [InlineData(false, "AdMob Unity Chartboost", "[AppLovin] interstitial shown")]
    public void TheFirstReadyNetworkInOrderShows(bool first, string notLoaded, string shown)
    {
        // An empty id keeps that network from loading. For example, the first order with "Unity
        // AdMob" blanked skips the first two of Unity, AdMob, Chartboost and AppLovin and shows
        // Chartboost. The second order starts with AdMob, then Unity.
        AdsManager manager = StartAds(settings =>
        {
            if (notLoaded.Contains("Unity")) settings.UnityAppId_Android = "";
            if (notLoaded.Contains("AdMob")) settings.AdMobInterstitialId_Android = "";
            if (notLoaded.Contains("Chartboost")) settings.Chartboost_Id = "";
        });
        Shown();

        if (first)
            manager.ShowInterstitial1();
        else
            manager.ShowInterstitial2();

        Assert.Equal(new[] { shown }, Shown());
    }

    [Fact]
    public void ChartboostWithNothingCachedLoadsAgainAndFallsBack()
    {
        AdsManager manager = StartAds(settings => settings.Chartboost_Id = "");
        Shown();

        manager.ShowChartBoost();
        // The frame lets the Chartboost reload run and fail; AdMob is what ends up shown.
        UnityEngine.Engine.RunFrames(1);

        Assert.Contains("Chartboost Not Avaible - delegating to Others ", Lines());
        Assert.Contains("[Chartboost] interstitial failed to load", Lines());
        Assert.Equal(new[] { "[AdMob] interstitial shown" }, Shown());
    }

    [Fact]
    public void UnityInterstitialResultIsHandled()
    {
        AdsManager manager = StartAds();
        Advertisement.NextResult = ShowResult.Skipped;

        manager.ShowUnityAd();

        Assert.Contains("Warning: Video was skipped.", Lines());
    }

    [Fact]
    public void StartAppLoadThatFailsIsNotReady()
    {
        AdsManager manager = StartAds(settings => settings.StartAppId_Android = "");

        // A blank StartApp id makes its load fail, so the component reports that it is not ready.
        Assert.False(manager.gameObject.GetComponent<AdsStratApp>().isAdReady());
    }
}
