/*
 * Forwards UI button clicks to the shared Z.AdsManager, with one public method per ad action, so
 * buttons can show a chosen network's interstitial, the banner or the small native ad.
 */
using UnityEngine;

public class AdsOnClick : MonoBehaviour {

	public void UnityAd()
	{
		Z.AdsManager. Instance.ShowUnityAd ();
	}
	public void admobIntersitial()
	{
		Z.AdsManager. Instance.ShowAdmobInterstitial ();
	}
	public void GeneralIntersitial()
	{
		// AdsManager.ShowInterstitial switches between two fallback orders of networks on each
		// call, starting with the Unity-first order.
		Z.AdsManager. Instance.ShowInterstitial ();
	}

    public void ShowInterstitial2()
    {
        Z.AdsManager. Instance.ShowInterstitial2 ();
    }
 
	public void ShowAdColony()
	{
		Z.AdsManager. Instance.ShowAdColony ();
	}
	public void ShowStartAppAd()
	{
		Z.AdsManager. Instance.ShowStartappAd ();

	}
	public void ShowChartboost()
	{
		Z.AdsManager. Instance.ShowChartBoost ();

	}
	public void ShowAppLovinInterstitial()
	{
		Z.AdsManager. Instance.ShowApplovin ();
		
	}
    public void toggleBanner()
    {
        
    }
    
	public void ShowBanner()
	{
        // AdsManager shows the AdMob banner if it is ready, and otherwise the AppLovin one.
        Z.AdsManager. Instance.ShowBanner (true);
	}
    public void HideNativeSmall()
    {
        Z.AdsManager.Instance.ShowNativeSmall(false);
    }
    public void ShowNativeSmall()
    {
        Z.AdsManager.Instance.ShowNativeSmall(true);
    }
    public void HideBanner()
	{

		Z.AdsManager. Instance.ShowBanner (false);
	}

}
