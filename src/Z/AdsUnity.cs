/*
 * Wraps Unity Ads interstitials. Configure reaches the Init override, which reads the Android id
 * and checks it, platform support and whether the SDK is already initialized, then initializes
 * Unity Ads with the test flag. When the SDK reports initialized, Init builds the ShowOptions
 * whose callback is HandleShowResult. ShowAd shows the default ad with those options when the SDK
 * says it is ready, and isAdReady asks the SDK directly.
 */
namespace Z
{
    using UnityEngine;
    using UnityEngine.Advertisements;



   public class AdsUnity : AdsBehaviour
    {
        ShowOptions options;

        public AdsUnity()
            : base()
        {
        }

        // Use this for initialization
        public AdsUnity(string _idAndroid, string _IdIOS, bool _testMode)
        {
            print("[AdsUnity] Constructor with parameters Called ");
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
                        "[AdsUnity] Configure({0}, {1}, {2}) ", 
                 _idAndroid, 
                 _IdIOS, 
                  _testMode
                    )
                        );
        }
   
        protected override void Init()
        {
            base.Init();


            // The Android id is used on every platform. The iOS id is stored but not read here.
            string UnityGameId = m_androidGameId;

            // Only one branch of this chain runs. For example, an empty id logs the error and
            // skips both the support check and Initialize.
            if (string.IsNullOrEmpty(UnityGameId))
            {
                Debug.LogError("Failed to initialize Unity Ads. Game ID is null or empty.");
            }
            else if (!Advertisement.isSupported)
            {
                Debug.LogWarning("Unable to initialize Unity Ads. Platform not supported.");
            }
            else if (Advertisement.isInitialized)
            {
                print("Unity Ads is already initialized.");
            }
            else {
                print(string.Format("Initialize Unity Ads using Game ID {0} with Test Mode {1}.", UnityGameId, m_enableTestMode ? "enabled" : "disabled"));
                Advertisement.Initialize(UnityGameId, m_enableTestMode);
            }
            // Checked after the chain, so this also covers the already-initialized branch. When it
            // is false, options keeps its earlier value, which is null on the first call.
            if (Advertisement.isInitialized)
            {
                // Kept for ShowAd, so that HandleShowResult gets the result of each show.
                options = new ShowOptions();
                options.resultCallback = HandleShowResult;
            }


        }

        #region overrides
        public override void LoadAd()
        {
            base.LoadAd();
        }

        public override void ShowAd()
        {
            base.ShowAd();

            // The parameterless IsReady and Show both refer to the default placement, so the check
            // and the show concern the same ad.
            if (Advertisement.IsReady())
            {
                Advertisement.Show(options);
            }
            else {
                print("Unity Advertisment not ready");
            }
        }

        public override void HideAd()
        {
            base.HideAd();
        }

        public override bool isAdReady()
        {
            // Queries the SDK on each call and keeps no flag.
            return (Advertisement.IsReady());
        }

        #endregion

        #region Methods

        /// <summary>
        /// Only logs each outcome. Nothing else is notified and no credits are granted here.
        /// </summary>
        void HandleShowResult(ShowResult result)
        {
            switch (result)
            {
                case ShowResult.Finished:
                    print("Video completed. User rewarded [any] credits.");
                    break;
                case ShowResult.Skipped:
                    Debug.LogWarning("Video was skipped.");
                    break;
                case ShowResult.Failed:
                    Debug.LogError("Video failed to show.");
                    break;
            }
        }

        #endregion
    }
}
