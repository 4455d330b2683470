/*
 * Wraps Chartboost interstitials. Configure reaches the Init override, which creates the SDK from
 * the ZSettings app id and signature. LoadAd then asks Chartboost to cache an interstitial at the
 * default location. The static SDK events are attached in OnEnable and detached in OnDisable, and
 * only three handlers change _adLoaded. ShowAd and isAdReady read that flag, so a maintainer must
 * keep the call order: LoadAd, wait for the cache callback, then ShowAd. After the display
 * callback, LoadAd has to be called again before the next show.
 */
namespace Z
{
    using UnityEngine;
    using ChartboostSDK;

    /// <summary>
    /// Interstitial wrapper whose readiness depends only on the cache, fail and display callbacks
    /// registered in OnEnable.
    /// </summary>
    public class AdsChartboost : Z.AdsBehaviour
    {
        /// <summary>
        /// Set only by the interstitial handlers, so rewarded video and in-play events never change
        /// readiness.
        /// </summary>
        private bool _adLoaded = false;

        public AdsChartboost()
            : base()
        {
        }

        public AdsChartboost(string _idAndroid, string _IdIOS, bool _testMode)
        {
            print("[AdsChartboost] Constructor with parameters Called ");
            Configure(_idAndroid, _IdIOS, _testMode);
        }

        public override void Configure(
            string _idAndroid,
            string _IdIOS,
            bool _testMode
            )
        {
            base.Configure(_idAndroid, _IdIOS, _testMode);

            print(
                string.Format(
                        "[AdsChartboost] Configure({0}, {1}, {2}) ",
                 _idAndroid,
                 _IdIOS,
                  _testMode
                    )
                        );
        }

   
        public void Configure(
                            bool _testMode
                            )
        {
            // Passes empty ids, which has no effect on setup because Init reads its ids from
            // ZSettings.
            Configure(string.Empty, string.Empty, _testMode);
        }

        #region overrides


        protected override void Init()
        {
            // Each Configure call ends here, so configuring again calls CreateWithAppId again.
            base.Init();

            // The configured ids are not used; the SDK is created with the ZSettings id and
            // signature.
            print(string.Format("Initialize AdsChartboost Ads using Game ID {0} with Test Mode {1}.", ZSettings.Instance.Chartboost_Id, m_enableTestMode ? "enabled" : "disabled"));

            print("Chartboost ID: " + Z.ZSettings.Instance.Chartboost_Id);
            Chartboost.CreateWithAppId(ZSettings.Instance.Chartboost_Id, Z.ZSettings.Instance.Chartboost_Signature);
        }

        protected override void Awake()
        {
            base.Awake();
        }

        public override void LoadAd()
        {
            base.LoadAd();

            // Only asks for a cache. Readiness changes later, in didCacheInterstitial or
            // didFailToLoadInterstitial.
            Chartboost.cacheInterstitial(CBLocation.Default);
        }

        public override void ShowAd()
        {
            base.ShowAd();

            // Until the cache callback arrives, this does nothing beyond the base log. For
            // example, LoadAd followed at once by ShowAd shows nothing, while LoadAd, then
            // didCacheInterstitial, then ShowAd shows the ad.
            if (_adLoaded)
            {
                Chartboost.showInterstitial(CBLocation.Default);
            }

        }
        public override void HideAd()
        {
            // Only logs. Chartboost closes the interstitial itself.
            base.HideAd();
     
        }

        /// <summary>
        /// Reports the last cache result; it is cleared when the cached ad is shown.
        /// </summary>
        public override bool isAdReady()
        {
            return _adLoaded;
        }

        #endregion
    #region Registering Events

    // Use these methods to register event handlers during OnEnable(). If you're going to register for any delegates, you should
    // unregister for them in OnDisable() to avoid having multiple recievers.
    void OnEnable()
        {
            // The events are static, so each enable adds one more subscription. Each += here has a
            // matching -= in OnDisable, and any new handler needs both, or a disable and enable
            // cycle would run it twice per event.
            Chartboost.didFailToLoadInterstitial += didFailToLoadInterstitial;
            Chartboost.didDismissInterstitial += didDismissInterstitial;
            Chartboost.didCloseInterstitial += didCloseInterstitial;
            Chartboost.didClickInterstitial += didClickInterstitial;
            Chartboost.didCacheInterstitial += didCacheInterstitial;
            Chartboost.didDisplayInterstitial += didDisplayInterstitial;

            Chartboost.didFailToRecordClick += didFailToRecordClick;

            // Rewarded video handlers are attached, but their bodies are empty, so these events
            // have no effect on this class.
            Chartboost.didFailToLoadRewardedVideo += didFailToLoadRewardedVideo;
            Chartboost.didDismissRewardedVideo += didDismissRewardedVideo;
            Chartboost.didCloseRewardedVideo += didCloseRewardedVideo;
            Chartboost.didClickRewardedVideo += didClickRewardedVideo;
            Chartboost.didCacheRewardedVideo += didCacheRewardedVideo;
            Chartboost.didCompleteRewardedVideo += didCompleteRewardedVideo;
            Chartboost.didDisplayRewardedVideo += didDisplayRewardedVideo;

            // The in-play handlers are attached the same way, and their bodies are also empty.
            Chartboost.didCacheInPlay += didCacheInPlay;
            Chartboost.didFailToLoadInPlay += didFailToLoadInPlay;

            Chartboost.didPauseClickForConfirmation += didPauseClickForConfirmation;
            Chartboost.willDisplayVideo += willDisplayVideo;
        }

        // Unregister all event handlers
        void OnDisable()
        {
            // The -= lines must name the same methods as the += lines in OnEnable, or a
            // subscription stays attached after disable.
            Chartboost.didFailToLoadInterstitial -= didFailToLoadInterstitial;
            Chartboost.didDismissInterstitial -= didDismissInterstitial;
            Chartboost.didCloseInterstitial -= didCloseInterstitial;
            Chartboost.didClickInterstitial -= didClickInterstitial;
            Chartboost.didCacheInterstitial -= didCacheInterstitial;
            Chartboost.didDisplayInterstitial -= didDisplayInterstitial;

            Chartboost.didFailToRecordClick -= didFailToRecordClick;

            Chartboost.didFailToLoadRewardedVideo -= didFailToLoadRewardedVideo;
            Chartboost.didDismissRewardedVideo -= didDismissRewardedVideo;
            Chartboost.didCloseRewardedVideo -= didCloseRewardedVideo;
            Chartboost.didClickRewardedVideo -= didClickRewardedVideo;
            Chartboost.didCacheRewardedVideo -= didCacheRewardedVideo;
            Chartboost.didCompleteRewardedVideo -= didCompleteRewardedVideo;
            Chartboost.didDisplayRewardedVideo -= didDisplayRewardedVideo;

            Chartboost.didCacheInPlay -= didCacheInPlay;
            Chartboost.didFailToLoadInPlay -= didFailToLoadInPlay;

            Chartboost.didPauseClickForConfirmation -= didPauseClickForConfirmation;
            Chartboost.willDisplayVideo -= willDisplayVideo;
        }

        // Interstitial ad delegates
        void shouldDisplayInterstitial(CBLocation location, bool _returnVal)
        {
            // GetCurrentMethod().Name gives the handler's own name, so each log line reads
            // "Chartboost." plus the method name, followed by the location.
            MonoBehaviour.print("Chartboost." + System.Reflection.MethodBase.GetCurrentMethod().Name + " -- " + location.ToString());
        }

        void didDisplayInterstitial(CBLocation location)
        {
            MonoBehaviour.print("Chartboost." + System.Reflection.MethodBase.GetCurrentMethod().Name + " -- " + location.ToString());
            // The shown ad is used up; the next one is ready only when its cache callback arrives.
            _adLoaded = false;
        }

        void didCacheInterstitial(CBLocation location)
        {
            MonoBehaviour.print("Chartboost." + System.Reflection.MethodBase.GetCurrentMethod().Name + " -- " + location.ToString());
            // This is the only place that sets readiness to true.
            _adLoaded = true;
        }

        void didFailToLoadInterstitial(CBLocation location, CBImpressionError error)
        {
            MonoBehaviour.print("Chartboost." + System.Reflection.MethodBase.GetCurrentMethod().Name + " -- " + location.ToString() + " Error" + error.ToString());
            // Clears readiness even if an earlier cache succeeded, so one failed load blocks
            // ShowAd until the next successful cache.
            _adLoaded = false;
        }
       

        void didDismissInterstitial(CBLocation location)
        {
            // Only logs. Readiness was already cleared when the ad was displayed.
            MonoBehaviour.print("Chartboost." + System.Reflection.MethodBase.GetCurrentMethod().Name + " -- " + location.ToString());

        }

        void didCloseInterstitial(CBLocation location)
        {
            MonoBehaviour.print("Chartboost." + System.Reflection.MethodBase.GetCurrentMethod().Name + " -- " + location.ToString());
        }

        void didClickInterstitial(CBLocation location)
        {
            MonoBehaviour.print("Chartboost." + System.Reflection.MethodBase.GetCurrentMethod().Name + " -- " + location.ToString());
        }

        // Rewarded video delegates
        bool shouldDisplayRewardedVideo(CBLocation location, bool _val)
        {
            MonoBehaviour.print("Chartboost." + System.Reflection.MethodBase.GetCurrentMethod().Name + " -- " + location.ToString());
            // Passes the given value back unchanged.
            return _val;
        }

        void didDisplayRewardedVideo(CBLocation location)
        {
            MonoBehaviour.print("Chartboost." + System.Reflection.MethodBase.GetCurrentMethod().Name + " -- " + location.ToString());
        }

        /// <summary>
        /// Empty: a cached rewarded video does not set _adLoaded, which tracks interstitials only.
        /// </summary>
        void didCacheRewardedVideo(CBLocation location)
        {
        }

        void didFailToLoadRewardedVideo(CBLocation location, CBImpressionError error)
        {
        }

        void didDismissRewardedVideo(CBLocation location)
        {
        }

        void didCloseRewardedVideo(CBLocation location)
        {
        }

        void didClickRewardedVideo(CBLocation location)
        {
        }

        /// <summary>
        /// The reward count is received but not stored or passed on.
        /// </summary>
        void didCompleteRewardedVideo(CBLocation location, int reward)
        {
        }

        void willDisplayVideo(CBLocation location)
        {
        }

        // Apple App Store
        void didCompleteAppStoreSheetFlow()
        {
        }

        void didFailToRecordClick(CBLocation location, CBClickError error)
        {
        }

        void didInitialize(bool status)
        {
        }

        void didCacheInPlay(CBLocation location)
        {
        }

        void didFailToLoadInPlay(CBLocation location, CBImpressionError error)
        {
        }

        /// <summary>
        /// Static and empty, so calling it changes nothing.
        /// </summary>
        public static void setShouldPauseClickForConfirmation(bool shouldPause)
        {
        }

        void didPauseClickForConfirmation()
        {
        }

        public static void didPassAgeGate(bool pass)
        {
        }

    #endregion
    }
}
