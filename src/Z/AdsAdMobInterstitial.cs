using UnityEngine;

namespace Z
{
    /// <summary>
    /// AdMob interstitial wrapper over the AdmobInterstitial singleton, which reads its id from ZSettings.
    /// </summary>
    public class AdsAdMobInterstitial : AdsBehaviour
    {
        private AdmobInterstitial _interstitial;

        protected override void Init()
        {
            base.Init();
            // Making the instance creates the interstitial, which starts loading now.
            _interstitial = AdmobInterstitial.instance;
        }

        public override void ShowAd()
        {
            base.ShowAd();
            _interstitial.show();
        }

        public override void HideAd()
        {
            base.HideAd();
        }

        public override bool isAdReady()
        {
            return _interstitial.IsAdLoaded;
        }
    }
}
