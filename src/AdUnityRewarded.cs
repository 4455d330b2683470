using UnityEngine;
using UnityEngine.Advertisements;

/// <summary>
/// Before you can show ads in your project, you first need to make sure that the Unity Services are enabled. 
/// To do this, follow the next 4 steps.
/// 
/// Open up the Window menu > Services
/// Create a new Unity project ID
/// Click the toggle switch on the right hand side.
/// Click the "Game" link on the left to expand that section.
/// Then, you should see a toggle button that allows you to enable Monetization.
/// </summary>
public class AdUnityRewarded : RewardedAdsBehaviour
{
    public AdUnityRewarded()
    {
    }

    public AdUnityRewarded(string _idAndroid, string _IdIOS, bool _testMode)
    {
        print("[AdUnityRewarded] Constructor with parameters Called ");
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
                    "[AdUnityRewarded] Configure({0}, {1}, {2}) ",
             _idAndroid,
             _IdIOS,
              _testMode
                )
                    );
    }

    protected override void Init()
    {
       // Initializes with the ZSettings id, not the configured ids, and only when the SDK is not
       // already running.
       if(!Advertisement.isInitialized)
            Advertisement.Initialize(Z.ZSettings.Instance.GetUnityId());

        base.Init();
    }


    // Start is called before the first frame update
    void Start()
    {
       

    }

    // Update is called once per frame
    void Update()
    {
        // Polled every frame so the loaded flag follows the placement's readiness state.
        if (Advertisement.IsReady("rewardedVideo"))
        {
            // Only a false-to-true change is written, so the manager is told once per load and not
            // every frame.
            if (!VideoIsLoaded)
                VideoIsLoaded = true;
        }
        else
        {
            if (VideoIsLoaded)
                VideoIsLoaded = false;
        }
    }

    public override void LoadVideo()
    {
        base.LoadVideo();
    }

    public override void ShowVideo()
    {
        
        // When the placement is not ready nothing is shown and no result callback is sent to the
        // manager.
        if (Advertisement.IsReady("rewardedVideo"))
        {
            var options = new ShowOptions { resultCallback = HandleShowResult };
            Advertisement.Show("rewardedVideo", options);
        }

        base.ShowVideo();
    }

    /// <summary>
    /// Each result is passed on to the manager through the base helpers.
    /// </summary>
    private void HandleShowResult(ShowResult result)
    {
        switch (result)
        {
            case ShowResult.Finished:
                Debug.Log("The ad was successfully shown.");
                VideoFinishedPlaying();
                break;
            case ShowResult.Skipped:
                Debug.Log("The ad was skipped before reaching the end.");
                VideoSkipped();
                break;
            case ShowResult.Failed:
                Debug.LogError("The ad failed to be shown.");
                VideoFailedPlaying();
                break;
        }
    }
}
