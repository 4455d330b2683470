/*
 * Holds each ad network's ids, keys and signature as public fields, so the values on a scene
 * object replace these defaults. As a Singleton, it gives callers one shared set through
 * ZSettings.Instance. Three getters pick the field by platform, giving the iOS value only on an
 * iPhone. The rest each return one fixed platform's field.
 */
using UnityEngine;

namespace Z
{
    /// <summary>
    /// Every ad network's ids, keys and signature, set by the game in the inspector; each starts with a
    /// sample value. The platform getters give the iOS value on an iPhone and the Android one elsewhere.
    /// </summary>
    public class ZSettings : Singleton<ZSettings>
    {
        public string UnityAppId_Android = "sample-unity-game-android";
        public string UnityAppId_iOS = "sample-unity-game-ios";
        public string AdMobBannerId_Android = "sample-admob-banner-android";
        public string AdMobBannerId_iOS = "sample-admob-banner-ios";
        public string AdMobInterstitialId_Android = "sample-admob-interstitial-android";
        public string AdMobInterstitialId_iOS = "sample-admob-interstitial-ios";
        public string Admob_Native_Small_Android = "sample-admob-native-small-android";
        public string Admob_Native_Small_iOS = "sample-admob-native-small-ios";
        public string ApplovinSDKkey_Android = "sample-applovin-sdk-key-android";
        public string ApplovinSDKkey_iOS = "sample-applovin-sdk-key-ios";
        public string ADColonyAppId_Android = "sample-adcolony-app-android";
        public string ADColonyAppId_iOS = "sample-adcolony-app-ios";
        public string ADColonyZoneId_Android = "sample-adcolony-zone-android";
        public string ADColonyZoneId_iOS = "sample-adcolony-zone-ios";
        public string StartAppId_Android = "sample-startapp-app-android";
        public string StartAppId_iOS = "sample-startapp-app-ios";
        public string Chartboost_Id = "sample-chartboost-app";
        public string Chartboost_Signature = "sample-chartboost-signature";

        /// <summary>
        /// Read on every call, so nothing is cached. Any platform but IPhonePlayer, LinuxPlayer for
        /// example, gets the Android value.
        /// </summary>
        static bool IsIPhone { get { return Application.platform == RuntimePlatform.IPhonePlayer; } }

        /// <summary>
        /// On an iPhone GetUnityId gives UnityAppId_iOS; on Android or in the editor it gives
        /// UnityAppId_Android.
        /// </summary>
        public string GetUnityId() { return IsIPhone ? UnityAppId_iOS : UnityAppId_Android; }
        public string GetAdMobBannerId() { return IsIPhone ? AdMobBannerId_iOS : AdMobBannerId_Android; }
        public string GetAdmobInterstitialId() { return IsIPhone ? AdMobInterstitialId_iOS : AdMobInterstitialId_Android; }

        /// <summary>
        /// These getters ignore the platform and return one field each. The Unity ids, AppLovin
        /// keys, AdColony zones and Chartboost values have no such getter and must be read as
        /// fields.
        /// </summary>
        public string GetAdMobBannerId_Android() { return AdMobBannerId_Android; }
        public string GetAdMobBannerId_iOS() { return AdMobBannerId_iOS; }
        public string GetAdMobInterstitialId_Android() { return AdMobInterstitialId_Android; }
        public string GetAdMobInterstitialId_iOS() { return AdMobInterstitialId_iOS; }
        public string GetAdmob_Native_Small_Android() { return Admob_Native_Small_Android; }
        public string GetAdmob_Native_Small_iOS() { return Admob_Native_Small_iOS; }
        public string GetADColonyAppId_Android() { return ADColonyAppId_Android; }
        public string GetADColonyAppId_iOS() { return ADColonyAppId_iOS; }
        public string GetStartAppId_Android() { return StartAppId_Android; }
        public string GetStartAppId_iOS() { return StartAppId_iOS; }
    }
}
