using System.Collections;
using UnityEngine;


namespace Z{
	/// <summary>
	/// Singleton that owns every ad network component, all added to its own GameObject in Init, and
	/// gates every show call on the persisted ads-enabled flag.
	/// </summary>
	public class AdsManager : Singleton<AdsManager> {
		
		bool _showingAd = false;
		bool _adsEnabled=true;
		/// <summary>
		/// Toggles on each ShowInterstitial call so consecutive calls alternate between the two
		/// fallback orders; it starts true, so the first call uses ShowInterstitial1.
		/// </summary>
		bool _showInterstitial = true;

		AdsUnity _UnityAds;
		AdsAdColony _AdColonyAds;
		AdsStratApp _StartAppAds;
		AdsAdMobInterstitial _AdmobInterstitailAds;
		AdsAdMobNativeSmall _AdmobNativeSmall;
		AdsAdMobBanner _AdmobBannerAd;
		AdsAppLovin _applovin;
		AdsAppLovinInterstitial _AdLovinInterstitialAd;
		AdsAppLovinBanner _AdLovinBannerAd;
		AdsChartboost  _AdChartboost;
		/// <summary>
		/// Seconds of real time waited by the "with loading" coroutines before showing an ad, for
		/// example 1.25 seconds after the call.
		/// </summary>
		float _adDelayTime = 1.25f;

		AnalyticsFireBase _FireBaseAnalaytics;

		RewardedVideoManager _rewardedVideoManager;
		protected AdsManager()
		{

		}
        /// <summary>
        /// Setting this persists the value as the string "True" or "False" under "_adsEnabled",
        /// which Init parses back with bool.Parse.
        /// </summary>
        public bool EnableAds
        {
            get
            {
                return _adsEnabled;
            }
            set
            {
                _adsEnabled = value;
                PlayerPrefs.SetString("_adsEnabled", _adsEnabled.ToString());        
                PlayerPrefs.Save();
            }
        }

		public RewardedVideoManager RewardedAdsManager{ get { return _rewardedVideoManager; } }

       

      

		protected override void Init()
		{
			base.Init();
            // Defaults to true when the key has never been written; a stored value other than
            // "True" or "False" makes bool.Parse throw.
            _adsEnabled = bool.Parse(PlayerPrefs.GetString("_adsEnabled", bool.TrueString));


			//AdmobNativeSmall
			bool testMode = false;
			// testMode is true only when running in the Windows editor; every block below resets it
			// to false and repeats this check before configuring its network.
			if(Application.platform == RuntimePlatform.WindowsEditor)
			{
				testMode = true;
			}
			
			_AdmobNativeSmall = gameObject.AddComponent<AdsAdMobNativeSmall>();
			_AdmobNativeSmall.Configure(ZSettings.Instance.GetAdmob_Native_Small_Android(),ZSettings.Instance.GetAdmob_Native_Small_iOS(),testMode);


            // Admob Banner
            testMode = false;
			if (Application.platform == RuntimePlatform.WindowsEditor) {
				testMode = true;
			}
			_AdmobBannerAd = gameObject.AddComponent<AdsAdMobBanner> ();
			_AdmobBannerAd.Configure(ZSettings.Instance.GetAdMobBannerId_Android(),ZSettings.Instance.GetAdMobBannerId_iOS(),testMode);


            //UNITY
			testMode = false;
			if(Application.platform == RuntimePlatform.WindowsEditor)
			{
				testMode = true;
			}
			
			_UnityAds = gameObject.AddComponent<AdsUnity>();
			_UnityAds.Configure (ZSettings.Instance.UnityAppId_Android,ZSettings.Instance.UnityAppId_iOS,testMode);

            //  APPLOVIN
			testMode = false;
			if(Application.platform == RuntimePlatform.WindowsEditor)
			{
				testMode = true;
			}
		    _applovin = gameObject.AddComponent<AdsAppLovin>();
			_applovin.Configure (ZSettings.Instance.ApplovinSDKkey_Android,ZSettings.Instance.ApplovinSDKkey_iOS,testMode);




			//  APPLOVIN INTERSTITIAL
			testMode = false;
			if (Application.platform == RuntimePlatform.WindowsEditor) {
				testMode = true;
			}
			_AdLovinInterstitialAd = gameObject.AddComponent<AdsAppLovinInterstitial> ();
			_AdLovinInterstitialAd.Configure (testMode);

			//  APPLOVIN Banner
			testMode = false;
			if (Application.platform == RuntimePlatform.WindowsEditor) {
				testMode = true;
			}
			_AdLovinBannerAd = gameObject.AddComponent<AdsAppLovinBanner>();
			_AdLovinBannerAd.Configure (testMode);

			// Must run after both AppLovin components are created, because the listener is given
			// references to them.
			_applovin.ConfigureListener(_AdLovinBannerAd,_AdLovinInterstitialAd);



            //ADCOLONY
			testMode = false;
			if(Application.platform == RuntimePlatform.WindowsEditor)
			{
				testMode = true;
			}
			
			_AdColonyAds = gameObject.AddComponent<AdsAdColony>();
			_AdColonyAds.Configure (ZSettings.Instance.GetADColonyAppId_Android(), ZSettings.Instance.GetADColonyAppId_iOS(), testMode,ZSettings.Instance.ADColonyZoneId_Android,ZSettings.Instance.ADColonyZoneId_iOS);



   
			//StartApp
			testMode = false;
			if(Application.platform == RuntimePlatform.WindowsEditor)
			{
				testMode = true;
			}

			_StartAppAds = gameObject.AddComponent<AdsStratApp>();
			_StartAppAds.Configure (ZSettings.Instance.GetStartAppId_Android(),ZSettings.Instance.GetStartAppId_iOS(),testMode,InterstitalAdOrientation.InterstitalAdOrientationLandscape);





            //ADMOB
			testMode = false;
			if(Application.platform == RuntimePlatform.WindowsEditor)
			{
				testMode = true;
			}
			_AdmobInterstitailAds = gameObject.AddComponent<AdsAdMobInterstitial>();
			_AdmobInterstitailAds.Configure(ZSettings.Instance.GetAdMobInterstitialId_Android(),ZSettings.Instance.GetAdMobInterstitialId_iOS(),testMode);

		


			//charboost
			testMode = false;
			if(Application.platform == RuntimePlatform.WindowsEditor)
			{
				testMode = true;
			}
			_AdChartboost = gameObject.AddComponent<AdsChartboost>();
			_AdChartboost.Configure(testMode);
			// Chartboost is the only network loaded explicitly here, so an ad can be ready before
			// the first ShowChartBoost call.
			_AdChartboost.LoadAd();



			InitilizeAnalytics();
            // Runs after every network is configured, since ShowBanner queries the AdMob banner
            // and may fall back to the AppLovin banner.
            ShowBanner (true);

			StartRewardedAds();


            
           




		}

		void Start()
		{

		}
		
		/// <summary>
		/// Initiliazes Game Analytics
		/// </summary>
		void InitilizeAnalytics()
		{
			_FireBaseAnalaytics = gameObject.AddComponent<AnalyticsFireBase>();
		}


		
		void StartRewardedAds()
		{
			_rewardedVideoManager = gameObject.AddComponent<RewardedVideoManager>() ;
		
		}
        #region "ADS"
        /// <summary>
        /// Shows the native admob banner
        /// </summary>
        /// <param name="m_show">If set to <c>true</c> show.</param>
        public void ShowNativeSmall( bool m_show )
		{
            // With ads disabled, even a hide request is ignored, so a native ad that is already
            // showing stays visible.
            if (_adsEnabled)
            { 

			if(m_show)
			{
				_AdmobNativeSmall.ShowAd();

			}
			else
			{
				_AdmobNativeSmall.HideAd();
			}
            }
		}

		/// <summary>
		/// Shows the admob banner
		/// </summary>
		/// <param name="m_show">If set to <c>true</c> show.</param>
		void ShowAdMobBanner( bool m_show )
		{
			if(m_show)
			{
				_AdmobBannerAd.ShowAd();
			}
			else
			{
				_AdmobBannerAd.HideAd();
			}
		}
		
		
		/// <summary>
		/// Both banners are hidden first so that at most one network's banner is ever shown; AdMob
		/// is preferred and AppLovin is used only when AdMob is not ready.
		/// </summary>
		public void ShowBanner( bool m_show )
		{
			// With ads disabled nothing runs, so ShowBanner(false) does not hide a banner that is
			// already on screen.
			if(_adsEnabled)
			{ 
				ShowApplovinBanner(false);
				ShowAdMobBanner(false);
			   if(_AdmobBannerAd.isAdReady())
				{
                    ShowAdMobBanner(m_show);
				}
				else
				{
                    print("Admob banner not avaible, showing applovin banner");
                    ShowApplovinBanner(m_show);
				}

			}
		}

		
		/// <summary>
		/// Shows the applovin banner.
		/// </summary>
		/// <param name="m_show">If set to <c>true</c> show.</param>
		void ShowApplovinBanner(bool m_show )
		{
				if(m_show)
				{
					_AdLovinBannerAd.ShowAd();
				}
				else
				{
					_AdLovinBannerAd.HideAd();
				}
		}


		
		/// <summary>
		/// Shows the first interstitial that is ready, trying the networks in turn
		/// </summary>
		public void ShowInterstitial2()
		{
			if(_adsEnabled)
			{ 
				if(_AdmobInterstitailAds.isAdReady())
				{
					ShowAdmobInterstitial();
				}
				else if(_UnityAds.isAdReady())
				{
					_UnityAds.ShowAd();	
				}
				else if(ChartboostSDK.Chartboost.hasInterstitial(ChartboostSDK.CBLocation.Default))
				{
					ChartboostSDK.Chartboost.showInterstitial(ChartboostSDK.CBLocation.Default);
				}
					else if(_AdLovinInterstitialAd.isAdReady())
					{
						_AdLovinInterstitialAd.ShowAd();
					}
			}
		}
		
        
        /// <summary>
        /// Shows the interstitial.
        /// </summary>
		public void ShowInterstitial1()
		{
			if(_adsEnabled)
			{ 
			
				if(_UnityAds.isAdReady())
				{
					_UnityAds.ShowAd();	
				}
				else if(_AdmobInterstitailAds.isAdReady())
				{
					ShowAdmobInterstitial();
				}
				
				else if(ChartboostSDK.Chartboost.hasInterstitial(ChartboostSDK.CBLocation.Default))
				{
					ChartboostSDK.Chartboost.showInterstitial(ChartboostSDK.CBLocation.Default);
				}
					else if(_AdLovinInterstitialAd.isAdReady())
					{
						_AdLovinInterstitialAd.ShowAd();
					}
			}
		}

		/// <summary>
		/// Shows the interstitial.
		/// </summary>
		public void ShowInterstitial()
		{
			if(_adsEnabled)
			{ 
				
				if(_showInterstitial){
					_showInterstitial=false;
					ShowInterstitial1();
				}
				else{
					_showInterstitial=true;
					ShowInterstitial2 ();
				}
			}
		}

        /// <summary>
        /// Shows the interstitail ad.
        /// </summary>
        /// <param name="m_InterstitialAds">M interstitial ads.</param>
		public void ShowInterstitailAd(InterstitialAds m_InterstitialAds)
		{
			print ("Showing Interstiatil Ad:" + m_InterstitialAds.ToString ());
			switch(m_InterstitialAds)
			{
			case InterstitialAds.Admob:
				ShowAdmobInterstitial();
				break;
			case InterstitialAds.Startapp:
				ShowStartappAd();
				break;
			case InterstitialAds.Unity:
				ShowUnityAd ();
				break;
			case InterstitialAds.Custom:
				ShowInterstitial();
				break;
			case InterstitialAds.AdColony:
				ShowAdColony ();
				break;
			case InterstitialAds.charboost:
				ShowChartBoost();
				break;
			case InterstitialAds.AppLovin:
				ShowApplovin();
				break;
			case InterstitialAds.nil:
				break;
			}
			
		}

        /// <summary>
        /// Shows the native advertisment.
        /// </summary>
        /// <param name="m_nativeAds">Native ad.</param>
        public void ShowNativeAd(NativeAds m_nativeAds)
		{
			print ("Showing Native Ad:" + m_nativeAds.ToString ());
			switch(m_nativeAds)
			{
			case NativeAds.admob_small:
				ShowNativeSmall(true);
				break;
			case NativeAds.admob_medium:
				ShowNativeSmall(true);
				
				break;
			case NativeAds.admob_large:
				ShowNativeSmall(true);
				break;
			case NativeAds.hide:
				ShowNativeSmall(false);
				break;
			default:
				ShowNativeSmall(false);
				break;
			}
			
		}

		/// <summary>
		/// Shows the banner ad.
		/// </summary>
		/// <param name="m_BannerAds">M banner ads.</param>
		public void ShowBannerAd(BannerAds m_BannerAds)
		{
			print ("Showing Banner Ad:" +m_BannerAds.ToString ());
			switch(m_BannerAds)
			{
			case BannerAds.Admob:
				ShowBanner(true);
				break;
			case BannerAds.Startapp:
				break;
			case BannerAds.Custom:
			case BannerAds.hideBanner:
				shouldShowBannerWithDelay = false;
				ShowBanner(false);
				break;
			default:
				shouldShowBannerWithDelay = false;
				ShowBanner(false);
				break;
			}
			
		}

		/// <summary>
		/// Shows the chart boost.
		/// </summary>
		public void ShowChartBoost()
		{
			if(_adsEnabled)
			{ 
				// When Chartboost is not ready, it starts a new load and falls back to the
				// ShowInterstitial2 chain.
				if(_AdChartboost.isAdReady())
				{
					print("Showing Chartboost");
					_AdChartboost.ShowAd();
					
				}
				else
				{
					print("Chartboost Not Avaible - delegating to Others ");
					_AdChartboost.LoadAd();
					ShowInterstitial2 ();
					
					
				}
			}
		}
		
        
        
        /// <summary>
        /// Shows the applovin.
        /// </summary>
		public void ShowApplovin()
		{
			if(_adsEnabled)
			{ 
				_AdLovinInterstitialAd.ShowAd();
			}
		}

        /// <summary>
        /// Shows the ad colony acvertisment
        /// </summary>
		public void ShowAdColony()
		{
			
			if(_adsEnabled)
			{ 
				_AdColonyAds.ShowAd();
			}
		}

        /// <summary>
        /// Shows the ad colony with delay.
        /// </summary>
		public void ShowAdColonyWithDelay()
		{
			StartCoroutine (ShowAdColonyWithLoading ());
		}

        /// <summary>
        /// Shows the unity acvertisment
        /// </summary>
		public void ShowUnityAd()
		{
			if(_adsEnabled)
			{ 	
				_UnityAds.ShowAd();	
			}
		}

		/// <summary>
		/// Shows the unity ad with delay.
		/// </summary>
		public void ShowUnityAdWithDelay()
		{
			StartCoroutine (ShowUnityAdWithLoading());
		}

        /// <summary>
        /// Shows the admob acvertisment
        /// </summary>
		public void ShowAdmobInterstitial()
		{
			print ("Advertisment Showing Admbob Interstitial...");
			if(_adsEnabled)
			{ 
				_AdmobInterstitailAds.ShowAd();
			}
		}

		/// <summary>
		/// Shows the ad mob intersteial with delay.
		/// </summary>
		public void ShowAdMobIntersteialWithDelay()
		{
			StartCoroutine (ShowAdmobInterstitalWithLoading());
		}



       
        /// <summary>
        /// Shows the startapp acvertisment
        /// </summary>
		public void ShowStartappAd()
		{
			if(_adsEnabled)
			{ 
				_StartAppAds.ShowAd();
			}
		}

		/// <summary>
		/// Shows the startapp ad with delay.
		/// </summary>
		public void ShowStartappAdWithDelay()
		{
			StartCoroutine (ShowStartappAdWithLoading());
		}
        #endregion
		#region "ADS  WITH LOADING"
		/// <summary>
		/// Uses real time rather than scaled time, so the wait still completes when Time.timeScale
		/// is 0; ads-enabled is checked again after the wait.
		/// </summary>
		IEnumerator ShowUnityAdWithLoading()
		{
			print ("Advertisment Loading Advertisment...");
			
			float pauseEndTime = Time.realtimeSinceStartup + _adDelayTime;
			while (Time.realtimeSinceStartup < pauseEndTime)
			{
				yield return 0;
			}
			print ("Advertisment Showing Unity...");
			if(_adsEnabled)
			{ 	
				_UnityAds.ShowAd();
			}
		}
		

		
		IEnumerator ShowAdColonyWithLoading()
		{
			print ("Advertisment Loading AdColoy...");

			float pauseEndTime = Time.realtimeSinceStartup + _adDelayTime;
			while (Time.realtimeSinceStartup < pauseEndTime)
			{
				yield return 0;
			}
			print ("Advertisment Showing Advertisment...");

			if(_adsEnabled)
			{ 	
				_AdColonyAds.ShowAd();
			}
			
		}
		
		IEnumerator ShowStartappAdWithLoading()
		{
			print ("Advertisment Loading Advertisment...");
			
			float pauseEndTime = Time.realtimeSinceStartup + _adDelayTime;
			while (Time.realtimeSinceStartup < pauseEndTime)
			{
				yield return 0;
			}
			print ("Advertisment Showing Advertisment...");

			if(_adsEnabled)
			{ 	
				_StartAppAds.ShowAd();
			}
		}

		
		
		IEnumerator ShowAdmobInterstitalWithLoading()
		{
			print ("Advertisment Loading Advertisment...");
			
			float pauseEndTime = Time.realtimeSinceStartup + _adDelayTime;
			while (Time.realtimeSinceStartup < pauseEndTime)
			{
				yield return 0;
			}
			print ("Advertisment Showing Advertisment...");

			if(_adsEnabled)
			{
				_AdmobInterstitailAds.ShowAd();
			}
		}
		#endregion



        #region "DELAYED ADS"--------------------------------

        /// <summary>
        /// Guards against overlapping delayed interstitials: while one is pending, further requests
        /// are dropped rather than queued.
        /// </summary>
        bool shouldShowInterstitialWithDelay = true;

        /// <summary>
        /// Shows the interstitail ad with delay.
        /// </summary>
        /// <param name="m_InterstitialAds">M interstitial ads.</param>
        /// <param name="m_delay">M delay.</param>
        public void ShowInterstitailAdWithDelay(InterstitialAds m_InterstitialAds,float m_delay)
		{
            print("Showing interstitial Ad with delay:" + m_InterstitialAds.ToString());
            if(shouldShowInterstitialWithDelay)
                StartCoroutine ( ShowingInterstitailAdWithDelay(m_InterstitialAds,m_delay));
            // Cleared after every request whether or not a coroutine was started; only the
            // coroutine's completion sets it back to true.
            shouldShowInterstitialWithDelay = false;
		}

		/// <summary>
		/// Showings the interstitail ad with delay.
		/// </summary>
		/// <returns>The interstitail ad with delay.</returns>
		/// <param name="m_InterstitialAds">M interstitial ads.</param>
		/// <param name="m_delay">M delay.</param>
		IEnumerator ShowingInterstitailAdWithDelay(InterstitialAds m_InterstitialAds,float m_delay)
		{
            float pauseEndTime = Time.realtimeSinceStartup + m_delay;
			while (Time.realtimeSinceStartup < pauseEndTime)
			{
				yield return 0;
			}
            ShowInterstitailAd (m_InterstitialAds);

            shouldShowInterstitialWithDelay = true;

			
		}

		/// <summary>
		/// Shows the banner ad with delay.
		/// </summary>
		/// <param name="m_BannerAds">M banner ads.</param>
		/// <param name="m_delay">M delay.</param>
		public void ShowBannerAdWithDelay(BannerAds m_BannerAds,float m_delay)
		{
			print("Showing Banner Ad with delay:" + m_BannerAds.ToString());
			// The most recent request decides the flag, so a hide request cancels any earlier
			// delayed show that has not fired yet, even though each request still starts its own
			// coroutine.
			if(m_BannerAds!=BannerAds.hideBanner)
				shouldShowBannerWithDelay = true;
			else
			    shouldShowBannerWithDelay = false;
            StartCoroutine ( ShowingBannerAdWithDelay(m_BannerAds,m_delay));
			
		}
		
		/// <summary>
		/// Shows the native ad with delay.
		/// </summary>
		/// <param name="m_NativeAds">M native ads.</param>
		/// <param name="m_delay">M delay.</param>
		public void ShowNativeAdWithDelay(NativeAds m_NativeAds,float m_delay)
		{
			print("Showing Native Ad with delay:" + m_NativeAds.ToString());
			if(m_NativeAds!=NativeAds.hide)
				shouldshownativewithdelay = true;
			else
				shouldshownativewithdelay = false;
			StartCoroutine ( ShowingNativeAdWithDelay(m_NativeAds,m_delay));
			
		}
		bool shouldShowBannerWithDelay = true;
		
		/// <summary>
		/// Showings the banner ad with delay.
		/// </summary>
		/// <returns>The banner ad with delay.</returns>
		/// <param name="m_BannerAds">M banner ads.</param>
		/// <param name="m_delay">M delay.</param>
		IEnumerator ShowingBannerAdWithDelay(BannerAds m_BannerAds,float m_delay)
		{
			
			
			float pauseEndTime = Time.realtimeSinceStartup + m_delay;
			while (Time.realtimeSinceStartup < pauseEndTime)
			{
				yield return 0;
			}
			// Reads the flag when the delay expires, not when the request was made, and runs only
			// when the newest request is of the same kind (show or hide), so it overrides older ones.
			if(shouldShowBannerWithDelay == (m_BannerAds!=BannerAds.hideBanner))
				ShowBannerAd (m_BannerAds);
			
		}
		
		bool shouldshownativewithdelay = true;
		
		/// <summary>
		/// Showings the native ad with delay.
		/// </summary>
		/// <returns>The native ad with delay.</returns>
		/// <param name="m_NativeAds">M native ads.</param>
		/// <param name="m_delay">M delay.</param>
		IEnumerator ShowingNativeAdWithDelay(NativeAds m_NativeAds,float m_delay)
		{
			float pauseEndTime = Time.realtimeSinceStartup + m_delay;
			while (Time.realtimeSinceStartup < pauseEndTime)
			{
				yield return 0;
			}
			// Same rule as the banner: a later hide request suppresses an earlier delayed show.
			if(shouldshownativewithdelay == (m_NativeAds!=NativeAds.hide))
				ShowNativeAd (m_NativeAds);
		}
		#endregion

	}
}
