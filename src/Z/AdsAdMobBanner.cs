using UnityEngine;

namespace Z
{
    /// <summary>
    /// AdMob banner wrapper over the AdmobBanner singleton, which reads its id from ZSettings.
    /// </summary>
    public class AdsAdMobBanner : AdsBehaviour
    {
        private AdmobBanner _banner;

        protected override void Init()
        {
            base.Init();
            // Making the instance creates the banner, which starts loading now.
            _banner = AdmobBanner.instance;
        }

        public override void ShowAd()
        {
            base.ShowAd();
            _banner.show();
        }

        public override void HideAd()
        {
            base.HideAd();
            _banner.hide();
        }

        public override bool isAdReady()
        {
            return _banner.IsAdLoaded;
        }
    }
}
