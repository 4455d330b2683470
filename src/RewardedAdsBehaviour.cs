/*
 * Base behaviour for rewarded video providers, holding the platform ids, the test flag and the
 * loaded state that a subclass keeps current. Configure stores the settings and then calls the
 * virtual Init, so an override of Init already sees the ids. Loaded state and the finished,
 * skipped, failed and started outcomes are all passed to _RewardedVideoManager with this instance
 * as the argument. That field must therefore be assigned before the first outcome, and before
 * VideoIsLoaded is first set to true.
 */
using UnityEngine;

public class RewardedAdsBehaviour : MonoBehaviour
{
    // Data.
    protected bool m_enableTestMode;
    protected bool m_Configued;
    protected bool _VideoIsLoaded;

    public RewardedVideoManager _RewardedVideoManager;

    protected bool VideoIsLoaded
    {
        get { return _VideoIsLoaded; }
        // Each assignment of true calls AddIsLoaded again, even when the value was already true,
        // so subclasses check the old value before setting it. Assigning false does not notify the
        // manager.
        set { _VideoIsLoaded = value;
                if (_VideoIsLoaded)
                    _RewardedVideoManager.AddIsLoaded(this);
            }
    }

  
    public bool     _logEnabled = true;

    // Platform specific Id's
    protected string m_androidGameId = string.Empty;
    protected string m_iosGameId = string.Empty;

    protected RewardedAdsBehaviour()
    {
    }

    public RewardedAdsBehaviour(string _idAndroid, string _IdIOS, bool _testMode)
    {
        print(
            "[AdsBehaviour] Constructor with parameters Called ");
        Configure(_idAndroid, _IdIOS, _testMode);
    }

    // Test Mode
    // Platform specific Ids
    public virtual void Configure(
        string _idAndroid,
        string _IdIOS,
        bool _testMode
        )
    {
        m_androidGameId = _idAndroid;
        m_iosGameId = _IdIOS;
        m_enableTestMode = _testMode;
        m_Configued = true;

        // Runs last, after every field is set and m_Configued is true, so a subclass Init can rely
        // on the stored ids.
        Init();
    }

    // Use this for initialization
    protected virtual void Awake()
    {

    }

    protected virtual void Init()
    {
    }

    /// <summary>
    /// Reads the backing field directly and does not check the provider.
    /// </summary>
    public bool IsVideoLoaded() { return _VideoIsLoaded; }
    public virtual void LoadVideo()
    {
    }

    public virtual void ShowVideo()
    {
    }


    protected void VideoStartedPlaying()
    {
        _RewardedVideoManager.VideoStartedPlaying(this);
    }

    protected void VideoFinishedPlaying()
    {
        _RewardedVideoManager.VideoFinishedPlaying(this);
    }

    protected void VideoSkipped()
    {
        _RewardedVideoManager.VideoSkipped(this);
    }

    protected void VideoFailedPlaying()
    {
        _RewardedVideoManager.VideoFailedPlaying(this);
    }
}
