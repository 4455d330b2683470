/*
 * Wraps the AppLovin banner on top of AdsBehaviour: ShowAd and HideAd log through the base and
 * then call the SDK's banner show and hide. Readiness comes from the base, and loading only logs,
 * so the SDK setup done by AdsAppLovin has to come first.
 */
namespace Z
{
    using UnityEngine;
    public class AdsAppLovinBanner : AdsBehaviour
    {
        bool instantiated;
        bool adLoaded;
        bool shouldShow;

        // Constructor

        public AdsAppLovinBanner()
        {
            this.Configure(string.Empty, string.Empty, false);
            // Configure has already called Init once, so this runs it a second time, repeating the
            // base log and setting instantiated again.
            this.Init();
        }
        public AdsAppLovinBanner(string _idAndroid, string _IdIOS, bool _testMode)
        {
            print("[AdApplovinBanner] Constructor with parameters Called ");
            Configure(_idAndroid, _IdIOS, _testMode);
        }

        /// <summary>
        /// Clears both ids and keeps only the test flag. Banner setup here reads neither id.
        /// </summary>
        public void Configure(bool m_testMode)
        {
            this.Configure(string.Empty, string.Empty, m_testMode);
        }

        public override void Configure(string _idAndroid, string _IdIOS, bool _testMode)
        {
            base.Configure(_idAndroid, _IdIOS, _testMode);

            print(
                string.Format(
                        "[AdApplovinBanner] Configure({0}, {1}, {2}) ",
                        _idAndroid,
                        _IdIOS,
                        _testMode
                    )
                );
        }

        protected override void Init()
        {
            base.Init();

            instantiated = true;
        }


        public override void LoadAd()
        {
            base.LoadAd();
        }

        public override void ShowAd()
        {
            base.ShowAd();
            print("[ApplovinBanner]-> show ()");

            AppLovin.ShowAd(-20000, -40000);
        }

        public override void HideAd()
        {
            base.HideAd();
            print("[ApplovinBanner]-> hide ()");

            shouldShow = false;
            AppLovin.HideAd();
        }

        /// <summary>
        /// The base returns true, so the banner always reports itself ready.
        /// </summary>
        public override bool isAdReady()
        {
            return base.isAdReady();
        }
    }
}
