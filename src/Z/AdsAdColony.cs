using UnityEngine;

namespace Z
{
    /// <summary>
    /// AdColony interstitial wrapper: configures the SDK with the app and zone, keeps one interstitial
    /// loaded and asks for the next after each show.
    /// </summary>
    public class AdsAdColony : AdsBehaviour
    {
        private string m_androidZoneId = string.Empty;
        private string m_iosZoneId = string.Empty;
        private AdColony.InterstitialAd _ad;

        public void Configure(string _appIdAndroid, string _appIdIOS, bool _testMode, string _zoneIdAndroid, string _zoneIdIOS)
        {
            // Set before the base call, which runs Init.
            m_androidZoneId = _zoneIdAndroid;
            m_iosZoneId = _zoneIdIOS;
            base.Configure(_appIdAndroid, _appIdIOS, _testMode);
        }

        protected override void Init()
        {
            base.Init();
            AdColony.Ads.OnRequestInterstitial += ad => _ad = ad;
            AdColony.Ads.OnRequestInterstitialFailed += zoneId => _ad = null;
            AdColony.Ads.Configure(m_androidGameId, m_androidZoneId);
            LoadAd();
        }

        public override void LoadAd()
        {
            base.LoadAd();
            AdColony.Ads.RequestInterstitialAd(m_androidZoneId);
        }

        public override void ShowAd()
        {
            base.ShowAd();
            if (_ad != null)
            {
                AdColony.Ads.ShowAd(_ad);
                _ad = null;
                LoadAd();
            }
        }

        public override bool isAdReady()
        {
            return _ad != null;
        }
    }
}
