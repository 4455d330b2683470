/*
 * When this component is disabled, asks AdsManager to show the interstitial, native and banner ads
 * picked in the Inspector, in that order.
 */
using UnityEngine;
using Z;
public class AdsOnDisable : MonoBehaviour {
	[SerializeField]
	public InterstitialAds  _InterstitialAds;
	[SerializeField]
	public BannerAds _BannerAds;
	[SerializeField]
	public NativeAds _NativeAds;

	void OnDisable() {
		AdsManager.Instance.ShowInterstitailAd (_InterstitialAds);
		AdsManager.Instance.ShowNativeAd (_NativeAds);
		AdsManager.Instance.ShowBannerAd (_BannerAds);
	
	}
	
}
