/*
 * Checks what starting the manager does: every network is set up and loads, an AppLovin banner
 * shows, and the rewarded manager exists. It also checks that turning ads off silences every gated
 * call and stays off through a restart. Finally, it checks that a scene change is logged and
 * restarts only the scene timer.
 */
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using Z;

public class StartTests : AdsTest
{
    [Fact]
    public void StartConfiguresEveryNetworkAndShowsABanner()
    {
        AdsManager manager = StartAds();

        // Subset ignores order and any other startup lines, so these lines only have to appear
        // somewhere.
        Assert.Subset(new HashSet<string>(Lines()), new HashSet<string> {
            "[AdMob] native ad loaded",
            "[AdMob] banner loaded",
            "[AdMob] interstitial loaded",
            "[UnityAds] initialized with game id sample-unity-game-android",
            "[AppLovin] initialized with SDK key sample-applovin-sdk-key-android",
            "[AppLovin] interstitial loaded",
            "[AdColony] interstitial loaded",
            "[StartApp] interstitial loaded (InterstitalAdOrientationLandscape)",
            "[Chartboost] interstitial cached",
            "[AppLovin] banner shown",
        });
        Assert.NotNull(manager.RewardedAdsManager);
    }

    [Fact]
    public void AdsOffShowsNothingItGatesAndHoldsAtTheNextStart()
    {
        AdsManager manager = StartAds();
        manager.EnableAds = false;
        Shown();

        manager.ShowInterstitial();
        manager.ShowInterstitial1();
        manager.ShowInterstitial2();
        manager.ShowInterstitailAd(InterstitialAds.Unity);
        manager.ShowInterstitailAd(InterstitialAds.Admob);
        manager.ShowInterstitailAd(InterstitialAds.AdColony);
        manager.ShowInterstitailAd(InterstitialAds.Startapp);
        manager.ShowInterstitailAd(InterstitialAds.charboost);
        manager.ShowInterstitailAd(InterstitialAds.AppLovin);
        manager.ShowBanner(true);
        manager.ShowBanner(false);
        manager.ShowNativeSmall(true);
        manager.ShowUnityAdWithDelay();
        manager.ShowAdMobIntersteialWithDelay();
        manager.ShowAdColonyWithDelay();
        manager.ShowStartappAdWithDelay();
        // Two seconds covers every delayed show above; hidden lines are allowed, and only shown
        // lines fail the check.
        Wait(2);
        Assert.DoesNotContain(Shown(), line => line.Contains(" shown"));

        Engine.Reset();
        // After Engine.Reset, a fresh start still reads EnableAds as false, and no shown line
        // appears, not even the startup banner.
        Assert.False(StartAds().EnableAds);
        Assert.DoesNotContain(Shown(), line => line.Contains(" shown"));
    }

    [Fact]
    public void SceneChangeIsLoggedAndRestartsTheSceneTimer()
    {
        // Ten frames give both timers time to grow. The private fields are read by name through
        // reflection, so renaming them breaks this test.
        AnalyticsFireBase analytics = StartAds(frames: 10).gameObject.GetComponent<AnalyticsFireBase>();
        FieldInfo sceneTime = typeof(AnalyticsFireBase).GetField("m_SceneSessionTime", BindingFlags.NonPublic | BindingFlags.Instance);
        FieldInfo gameTime = typeof(AnalyticsFireBase).GetField("m_GameSessionTime", BindingFlags.NonPublic | BindingFlags.Instance);

        SceneManager.LoadScene("Level2");

        Assert.Contains("Scene1 Main , Scene2 Level2", Lines());
        // The scene timer goes back to zero while the game timer keeps its time.
        Assert.Equal(0f, sceneTime.GetValue(analytics));
        Assert.True((float)gameTime.GetValue(analytics) > 0);
    }
}
