/*
 * Wraps AppLovin interstitials. ShowAd plays the SDK's preloaded interstitial, and isAdReady asks
 * the SDK whether one is preloaded. LoadAd only logs, so new interstitials come from AdsAppLovin,
 * which preloads at init and again after each hidden event.
 */
using UnityEngine;


namespace Z
{
    public class AdsAppLovinInterstitial : AdsBehaviour
    {
        // Constructor

        public AdsAppLovinInterstitial()
            : base()
        {
            this.Configure(string.Empty, string.Empty, false);
            // Init already ran inside Configure, so it runs twice here and prints its log line
            // twice.
            this.Init();
        }
        public AdsAppLovinInterstitial(string _idAndroid, string _IdIOS, bool _testMode) 
        {
            print("[AdsAppLovinInterstitial] Constructor with parameters Called ");
            Configure(_idAndroid, _IdIOS, _testMode);
        }

        public void Configure(bool m_testMode)
        {
            this.Configure(string.Empty, string.Empty, m_testMode);
        }

        public override void Configure(string _idAndroid, string _IdIOS, bool _testMode)
        {
            base.Configure(_idAndroid, _IdIOS, _testMode);

            print(
                        string.Format(
                                "[AdsAppLovinInterstitial] Configure({0}, {1}, {2}) ",
                         _idAndroid,
                         _IdIOS,
                          _testMode
                    )
                );
        }


        protected override void Init()
        {
            base.Init();
            print("[AdsAppLovinInterstitial] Init ()");

        }

        public override void LoadAd()
        {
            base.LoadAd();
        }

        public override void ShowAd()
        {
            base.ShowAd();

            // If nothing is preloaded, the call only logs and shows nothing, and no load is
            // requested from here.
            if (AppLovin.IsPreloadedInterstitialVideo())
            {
                AppLovin.ShowInterstitial();
            }
            else
            {
				print("Applovin Advertisment not ready");
			}


        }

        public override void HideAd()
        {
            base.HideAd();
        }

        public override bool isAdReady()
        {
            // Asks the SDK on each call rather than keeping a flag, so the answer follows the
            // SDK's preload state.
            return AppLovin.IsPreloadedInterstitialVideo();
        }


    }
}
