/*
 * Shows and hides a small AdMob native ad at the bottom of the screen. Init builds the 320 by 80
 * view from m_androidGameId and starts its load. The two load handlers set the flag that isAdReady
 * reports, and ShowAd and HideAd pass through to the view after the base call.
 */
using System;
using GoogleMobileAds.Api;
using UnityEngine;

namespace Z
{
    /// <summary>
    /// Small native AdMob ad at the configured Android id, loaded in Init.
    /// </summary>
    public class AdsAdMobNativeSmall : AdsBehaviour
    {
        private NativeExpressAdView _nativeView;
        /// <summary>
        /// Stays false until the first load reports back, and a later failed load sets it false
        /// again.
        /// </summary>
        private bool _adLoaded = false;

        protected override void Init()
        {
            base.Init();
            _nativeView = new NativeExpressAdView(m_androidGameId, new AdSize(320, 80), AdPosition.Bottom);
            _nativeView.OnAdLoaded += HandleAdLoaded;
            _nativeView.OnAdFailedToLoad += HandleAdFailedToLoad;
            _nativeView.LoadAd(new AdRequest.Builder().Build());
        }

        void HandleAdLoaded(object sender, EventArgs args)
        {
            _adLoaded = true;
        }

        void HandleAdFailedToLoad(object sender, EventArgs args)
        {
            _adLoaded = false;
        }

        public override void ShowAd()
        {
            base.ShowAd();
            _nativeView.Show();
        }

        public override void HideAd()
        {
            base.HideAd();
            _nativeView.Hide();
        }

        public override bool isAdReady()
        {
            return _adLoaded;
        }
    }
}
