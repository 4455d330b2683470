/*
 * Keeps one persistent AdMob interstitial loaded and shows it on request. The shared instance is
 * chosen the same way as for the banner, and on first wake it creates the ad and starts a load.
 * isLoaded and isLoadingInProgress follow the load events. show() displays a ready ad or starts a
 * new request, and closing a shown ad builds and loads a fresh InterstitialAd for the next show.
 */
using UnityEngine;
using System;
using GoogleMobileAds.Api;
using Z;

public class AdmobInterstitial : MonoBehaviour {
  

    // Shared Instance
    public static AdmobInterstitial _instance = null;

    // Shared Instance
    public static AdmobInterstitial instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = FindObjectOfType(typeof(AdmobInterstitial)) as AdmobInterstitial;

                if (_instance == null)
                {
                    GameObject container = new GameObject("_admobinterstitial");
                    DontDestroyOnLoad(container);
                    // Awake runs inside AddComponent while _instance is still null, so the new
                    // component claims itself and builds the interstitial.
                    _instance = container.AddComponent<AdmobInterstitial>();
                }
            }
            return _instance;
        }
    }





    private  InterstitialAd interstitial;    
    private bool instantiated = false;
    /// <summary>
    /// True from a successful load until the ad closes, fails or leaves the app; while it is true,
    /// requestInterstitial does nothing.
    /// </summary>
    bool  isLoaded = false;
    /// <summary>
    /// Set when a load is sent and cleared by the loaded or failed event; show() will not display
    /// an ad while it is set.
    /// </summary>
    bool isLoadingInProgress =false;

    public bool IsAdLoaded { get { return isLoaded; } }


   



    void Awake(){
        if (_instance == null)
        {
            _instance = this.gameObject.GetComponent<AdmobInterstitial>();
            DontDestroyOnLoad(this);
        }
        else if (this != _instance){
            Destroy(this.gameObject);
        }
        if (!_instance.instantiated)
        {
            // Create the interstitial

            _instance.instantiateInterstitital();
            
        }
    }


    // Use this for initialization
    void Start()
    {

    }


    // Update is called once per frame
    void Update()
    {

    }

    void instantiateInterstitital()
    {
        string adId =  ZSettings.Instance.GetAdmobInterstitialId();
        print("[AdmobInterstitial]-> instantiateInterstitital ()-ID:" + adId);
        // Create an interstitial.
        interstitial = new InterstitialAd(adId);
        // Must be set before requestInterstitial below, which returns early while instantiated is
        // false.
        instantiated = true;

        interstitial.OnAdLoaded += HandleAdLoaded;
        interstitial.OnAdFailedToLoad += HandleAdFailedToLoad;
        interstitial.OnAdOpening += HandleAdOpened;
        interstitial.OnAdClosed += HandleAdClosing;
        interstitial.OnAdClosed += HandleAdClosed;
        interstitial.OnAdLeavingApplication += HandleAdLeftApplication;

        requestInterstitial();
    }

    /// <summary>
    /// Returns without loading when an ad is already loaded or the interstitial does not exist yet;
    /// a load that is already in progress does not stop a new request.
    /// </summary>
    public void requestInterstitial()
    {
        if (isLoaded)
        {
            return;
        }
        if (!instantiated)
        {
            print("[AdmobInterstitial]-> requestInterstitial () - error not instansiated");
            return;
        }
        print("[AdmobInterstitial]-> requestInterstitial ()");
        AdRequest request = new AdRequest.Builder()
        .AddTestDevice("SIMULATOR")      // Test on Simulator.
            .AddKeyword("unity")        // Targeting keyword.
            .AddTestDevice("TEST_DEVICE_ID_1")
            .AddTestDevice("TEST_DEVICE_ID_2")
            .AddTestDevice("TEST_DEVICE_ID_3")
            .AddTestDevice("TEST_DEVICE_ID_4")
			.AddTestDevice("TEST_DEVICE_ID_5")
            .Build();



        interstitial.LoadAd(request);
        isLoadingInProgress = true;
    }

    public void HandleAdLoaded(object sender, EventArgs args)
    {
        print("[AdmobInterstitial]->HandleAdLoaded event received.");
        isLoaded = true;
        isLoadingInProgress = false;
        
            
        
    }

    public void HandleAdFailedToLoad(object sender, EventArgs args)
    {
        print("[AdmobInterstitial]->HandleAdFailedToLoad event received.");
        isLoaded = false;
        isLoadingInProgress = false;
    }

    public void HandleAdOpened(object sender, EventArgs args)
    {
        print("[AdmobInterstitial]->HandleAdOpened event received.");
    }

    public void HandleAdClosing(object sender, EventArgs args)
    {
        print("HandleAdClosing event received.");
        isLoaded = false;
        // An interstitial is used once, so a new one is made; isLoaded is cleared first so that
        // requestInterstitial's early return does not skip loading the next ad.
        instantiateInterstitital();
    }

    public void HandleAdClosed(object sender, EventArgs args)
    {
        print("[AdmobInterstitial]->HandleAdClosed event received.");
        isLoaded = false;
    }

    public void HandleAdLeftApplication(object sender, EventArgs args)
    {
        print("[AdmobInterstitial]->HandleAdLeftApplication event received.");
        isLoaded = false;
    }



    public void Cache()
    {
        // Avoids calling before the interstitial exists; requestInterstitial then skips the load
        // if an ad is already waiting.
        if (interstitial !=null)
        {
            requestInterstitial();
        }
    }
    public void show()
    {
        // For example, after HandleAdLoaded isLoaded is true and isLoadingInProgress is false, so
        // the ad shows; a call while a load is pending finds isLoaded false and sends another
        // request.
        if (isLoaded && !isLoadingInProgress)
        {
            interstitial.Show();
        }
        else
        {
            requestInterstitial();
        }
    }
}
