namespace Z
{
    /// <summary>The interstitial that AdsManager.ShowInterstitailAd shows; Custom alternates the networks.</summary>
    public enum InterstitialAds { Admob, Startapp, Unity, Custom, AdColony, charboost, AppLovin, nil }

    /// <summary>The banner action of AdsManager.ShowBannerAd.</summary>
    public enum BannerAds { Admob, Startapp, Custom, hideBanner }

    /// <summary>The native ad action of AdsManager.ShowNativeAd.</summary>
    public enum NativeAds { admob_small, admob_medium, admob_large, hide }
}
