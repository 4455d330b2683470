/*
 * Keeps one persistent AdMob smart banner at the top of the screen. The first AdmobBanner to wake,
 * or the one the instance getter creates, becomes the shared instance and builds the banner; any
 * later copy destroys its own GameObject. The banner starts loading at once, and the shouldShow
 * flag links show() and hide() to that asynchronous load, so HandleAdLoaded follows whichever call
 * came last.
 */
using UnityEngine;
using System;
using GoogleMobileAds.Api;
using Z;


public class AdmobBanner : MonoBehaviour {


    // Shared Instance

    public static AdmobBanner _instance = null;
    

    
    // Shared Instance
    public static AdmobBanner instance
    {
        get
        {
            // Reuses an AdmobBanner already in the scene, and creates a persistent "_admobbanner"
            // object for it only if none exists.
            if (_instance == null)
            {
                _instance = FindObjectOfType(typeof(AdmobBanner)) as AdmobBanner;

                if (_instance == null)
                {
                    GameObject container = new GameObject("_admobbanner");
                    DontDestroyOnLoad(container);
                    // AddComponent runs Awake before this assignment, so Awake finds _instance
                    // still null, claims the new component and creates the banner.
                    _instance = container.AddComponent<AdmobBanner>();
                }
            }
            return _instance;
        }
    }







    private BannerView bannerView;
    private bool instantiated = false;
    /// <summary>
    /// Set true only by HandleAdLoaded and never cleared, so a later failed reload leaves it true.
    /// </summary>
    private bool adLoaded = false;
    /// <summary>
    /// Holds the latest choice from show() or hide(), which HandleAdLoaded applies when a load
    /// finishes after that call.
    /// </summary>
    private bool shouldShow = false;

    public bool IsAdLoaded { get { return adLoaded; } }






    void Awake()
    {
        if (_instance == null)
        {
            Debug.Log("No Instance exists");
            _instance = this.gameObject.GetComponent<AdmobBanner>();
             DontDestroyOnLoad(this);
        }
        else
        {
            Debug.Log("Another Instance Exists");
            if (this != _instance)
            {
                Destroy(this.gameObject);
            }
        }
        
        

        
        
        // This also runs for a duplicate before Destroy takes effect at the end of the frame, but
        // it acts on the shared instance, so the banner is still created only once.
        if (!_instance.instantiated)
        {

            // Create a banner at the specified position
            
            _instance.InstentiateBanner();
            
            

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




    void InstentiateBanner()
    {
        string adId = ZSettings.Instance.GetAdMobBannerId();
        // Create a smart banner at the top of the screen.
        bannerView = new BannerView(adId, AdSize.SmartBanner, AdPosition.Top);

        
        print("[AdmobBanner]-> InstentiateBanner ()-- ID:" + adId);
        // Register for ad events.
        bannerView.OnAdLoaded += HandleAdLoaded;
        bannerView.OnAdFailedToLoad += HandleAdFailedToLoad;
        bannerView.OnAdOpening += HandleAdOpened;
        bannerView.OnAdClosed += HandleAdClosing;
        bannerView.OnAdClosed += HandleAdClosed;
        bannerView.OnAdLeavingApplication += HandleAdLeftApplication;
      

        loadBannerReq();


        instantiated = true;
    }


    void loadBannerReq()
    {
        print("[AdmobBanner]-> loadBannerReq ()");
        // Create an empty ad request.
        AdRequest request = new AdRequest.Builder()
            .AddTestDevice("SIMULATOR")      // Test on Simulator.
            .AddKeyword("unity")        // Targeting keyword.
            .AddTestDevice("TEST_DEVICE_ID_1")
            .AddTestDevice("TEST_DEVICE_ID_2")
            .AddTestDevice("TEST_DEVICE_ID_3")
            .AddTestDevice("TEST_DEVICE_ID_4")
			.AddTestDevice("TEST_DEVICE_ID_5")
            .Build();

        // Load the banner with the request.
        bannerView.LoadAd(request);
    }




    public void HandleAdLoaded(object sender, EventArgs args)
    {
        print("HandleAdLoaded event received.");
        adLoaded = true;
        // A show() made before the load finished is honoured here; otherwise the newly loaded
        // banner is hidden so it does not appear unasked.
        if (shouldShow)
        {
            bannerView.Show();
        }
        else
        {
            bannerView.Hide();
        }

    }

    public void HandleAdFailedToLoad(object sender, EventArgs args)
    {
        print("HandleAdFailedToLoad event received." + args.ToString());
    }

    public void HandleAdOpened(object sender, EventArgs args)
    {
        print("HandleAdOpened event received.");
    }

    public void HandleAdClosing(object sender, EventArgs args)
    {
        print("HandleAdClosing event received.");
    }

    public void HandleAdClosed(object sender, EventArgs args)
    {
        print("HandleAdClosed event received.");
    }

    public void HandleAdLeftApplication(object sender, EventArgs args)
    {
        print("HandleAdLeftApplication event received.");
    }


    public void show()
    {
        // Set before the checks, so even when the banner is not yet built or loaded, the next
        // HandleAdLoaded will display it.
        shouldShow = true;
        if (!instantiated)
        {
            print("[AdmobBanner]-> show () - error not instansiated");
            return;
        }

        print("[AdmobBanner]-> show ()");

        if (adLoaded)
        {
            bannerView.Show();
        }
        else
        {
            print("[AdmobBanner]-> show () - creating request again");
            // The new load's HandleAdLoaded sees shouldShow as true and shows the banner; each
            // call made while a load is pending sends another request.
            loadBannerReq();
            
        }
    }



    public void hide()
    {
        print("[AdmobBanner]-> hide ()");
        // Cleared first so that a load still in flight hides the banner rather than showing it
        // when it completes.
        shouldShow = false;
        bannerView.Hide();
    }
}
