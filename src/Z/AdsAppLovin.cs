/*
 * Hosts the AppLovin SDK for interstitials and keeps references to the banner and interstitial
 * wrappers. Configure goes through the base, which calls the Init override. That override
 * initializes the SDK, preloads the first interstitial, sets test ads and registers this
 * GameObject's name as the SDK's Unity listener. The SDK's string events then reach
 * onAppLovinEventReceived, which preloads a new interstitial each time one is hidden. The
 * AdsAppLovinInterstitial wrapper only shows what has been preloaded, so it relies on this cycle.
 */
using UnityEngine;

namespace Z
{
    /// <summary>
    /// Applovin implementation is manages in unity is that
    /// there is a separate module for banner.
    /// The Applovin Configuration file has data for both banner and intertainmnet.
    /// </summary>
    public class AdsAppLovin : AdsBehaviour
    {
        private AdsAppLovinBanner _banner;
        private AdsAppLovinInterstitial _interstitial;


        // Constructor
        public AdsAppLovin()
            : base()
        {
        }

        public override void Configure(string _idAndroid, string _IdIOS, bool _testMode)
        {
            base.Configure(_idAndroid, _IdIOS, _testMode);

            // Printed after base.Configure returns, so the Init log lines appear before this one.
            print(
                    string.Format(
                            "[AdsAppLovinInterstitial] Configure({0}, {1}, {2}) ",
                     _idAndroid,
                     _IdIOS,
                      _testMode
                )
            );
        }

 
        /// <summary>
        /// Passing null for either argument keeps the reference already stored, so this method can
        /// set a listener but cannot clear one.
        /// </summary>
        public void ConfigureListener(AdsAppLovinBanner m_banner = null, AdsAppLovinInterstitial m_interstitial = null)
        {
            SetBannerLisntener(m_banner);
            SetInterstitialLisntener(m_interstitial);
        }

        protected override void Init()
        {
            base.Init();
            print("[AdAppLovin] Init ()");

            // The Android id serves as the SDK key whatever the platform, and it must be set
            // before InitializeSdk.
            AppLovin.SetSdkKey(m_androidGameId);
            AppLovin.InitializeSdk();

            AppLovin.PreloadInterstitial();
            // bool.ToString yields "True" or "False", and that text is what the SDK receives.
            AppLovin.SetTestAdsEnabled(m_enableTestMode.ToString());
            // The SDK is given the GameObject's name, not a reference, so renaming the object
            // changes which name is registered.
            AppLovin.SetUnityAdListener(gameObject.name);
        }

        private void SetBannerLisntener(AdsAppLovinBanner m_object)
        {
            if (m_object != null)
            {
                _banner = m_object;
            }
        }

        private void SetInterstitialLisntener(AdsAppLovinInterstitial m_object)
        {
            if (m_object != null)
            {
                _interstitial = m_object;
            }
        }
        /**********************************************************************/
        /*                                                                    */
        /*                      EVENT RECEIVER                                */
        /*                                                                    */
        /**********************************************************************/

        private void onAppLovinEventReceived(string ev)
        {
            // The branches are tested in order, and each of the first three matches a substring.
            // The last one needs the whole string to equal the name exactly, so an event with
            // extra text around it matches none.
            if (ev.Contains("DISPLAYEDINTER"))
            {
            }
            else if (ev.Contains("HIDDENINTER"))
            {
                // An interstitial was hidden, you may want to preload the next one at this time.
                AppLovin.PreloadInterstitial();
            }
            else if (ev.Contains("LOADEDINTER"))
            {
            }
            else if (string.Equals(ev, "LOADINTERFAILED"))
            {
            }
        }
    }
}
