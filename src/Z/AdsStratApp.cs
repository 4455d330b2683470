/*
 * Wraps StartApp interstitials and receives the SDK's load callbacks through StartApp.IAdListener.
 * Configure runs the base setup, which calls the Init override. That override initializes StartApp
 * and loads the first ad right away, passing this instance as the listener. The callbacks
 * onReceiveAd and onFailedToReceiveAd set m_adisLoaded, which isAdReady returns. ShowAd shows and
 * then asks for the next ad. m_Orientation is read on every load, so it must be set before the
 * load it should affect.
 */
using UnityEngine;

namespace Z
{
    public class AdsStratApp : AdsBehaviour, StartApp.IAdListener
    {
        /// <summary>
        /// Starts false, so isAdReady reports ready only after a receive callback.
        /// </summary>
        private bool m_adisLoaded = false;
        /// <summary>
        /// Read by each LoadAd call. It defaults to auto-rotation.
        /// </summary>
        public InterstitalAdOrientation     m_Orientation = InterstitalAdOrientation.InterstitalAdOrientationAutoRotation;

        public AdsStratApp()
            : base()
        {
        }

        // Use this for initialization
        public AdsStratApp(string _idAndroid, string _IdIOS, bool _testMode, InterstitalAdOrientation _orientation)
            : base()
        {
            print(
                    "[AdsStratApp] Constructor with parameters Called ");

            // Configure loads the first ad before the next line runs. That load uses the default
            // orientation, and only later loads use _orientation.
            Configure(_idAndroid, _IdIOS, _testMode);

            m_Orientation = _orientation;
        }

        public override void Configure(
            string _idAndroid,
            string _IdIOS,
            bool _testMode
            )
        {
             // This overload leaves m_Orientation unchanged, so loads keep the current
             // orientation.
             base.Configure(_idAndroid, _IdIOS, _testMode);

            print(
                        string.Format(
                                "[AdsStratApp] Configure({0}, {1}, {2}) ",
                         _idAndroid,
                         _IdIOS,
                          _testMode
                    )
                );

        }

        public void Configure(
            string _idAndroid,
            string _IdIOS,
            bool _testMode,
            InterstitalAdOrientation _orientation

            )
        {
            // Set before base.Configure, so the first load, which starts from Init, already uses
            // this orientation.
            m_Orientation = _orientation;
            base.Configure(_idAndroid, _IdIOS, _testMode);

            print(
                        string.Format(
                                "[AdsStratApp] Configure({0}, {1}, {2}) ",
                         _idAndroid,
                         _IdIOS,
                          _testMode
                    )
                );

        }

        protected override void Init()
        {
            base.Init();
            // The app id is always taken from the Android id, whatever the platform.
            StartApp.StartAppAds.Init(m_androidGameId);
            LoadAd();
        }


        public void ShowSplashAd()
        {
            // Does not read or change m_adisLoaded.
            StartApp.StartAppAds.ShowSplash();
        }

        public override void LoadAd()
        {
            base.LoadAd();
            // Passes this instance as the listener, so the outcome comes back through onReceiveAd
            // or onFailedToReceiveAd.
            StartApp.StartAppAds.LoadAd(m_Orientation, this);
        }
        public void onReceiveAd()
        {
            print("[AdsStratApp] onReceiveAd()");
            m_adisLoaded = true;
        }
        public void onFailedToReceiveAd()
        {
            print("[AdsStratApp] onFailedToReceiveAd()");
            m_adisLoaded = false;
        }
        public override void ShowAd()
        {
            base.ShowAd();

            // Shows the loaded ad, then loads the next one.
            StartApp.StartAppAds.ShowAd();
            // m_adisLoaded is not cleared when an ad is shown. It keeps its previous value until
            // the next callback arrives.
            LoadAd();

        }

        public override void HideAd()
        {
            base.HideAd();
            // Do not hide but leave it
        }

        public override bool isAdReady()
        {
            return m_adisLoaded;
        }

        /// <summary> Return's Random in Enum</summary>
        static T GetRandomEnum<T>()
        {
            System.Array values = System.Enum.GetValues(typeof(T));
            // UnityEngine.Random.Range with int arguments excludes the upper bound, so the index
            // runs from 0 to Length-1. For an enum of three values it picks 0, 1 or 2.
            return (T)values.GetValue(UnityEngine.Random.Range(0, values.Length));
        }
    }
}
