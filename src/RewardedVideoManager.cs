using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Runs rewarded videos: keeps each wrapper that has reported a loaded video and plays one on request,
/// calling back true when it was watched to the end and false otherwise.
/// </summary>
public class RewardedVideoManager : MonoBehaviour
{
    private readonly List<RewardedAdsBehaviour> _loadedAds = new List<RewardedAdsBehaviour>();
    private System.Action<bool> _onResult;

    void Awake()
    {
        AdUnityRewarded unityRewarded = gameObject.AddComponent<AdUnityRewarded>();
        unityRewarded._RewardedVideoManager = this;
        unityRewarded.Configure(Z.ZSettings.Instance.UnityAppId_Android, Z.ZSettings.Instance.UnityAppId_iOS, false);
    }

    public void AddIsLoaded(RewardedAdsBehaviour m_ad)
    {
        if (!_loadedAds.Contains(m_ad))
            _loadedAds.Add(m_ad);
    }

    /// <summary>
    /// Plays a loaded video; with none loaded it calls back false at once.
    /// </summary>
    public void ShowVideo(System.Action<bool> m_onResult)
    {
        RewardedAdsBehaviour ad = _loadedAds.Find(a => a.IsVideoLoaded());
        if (ad == null)
        {
            print("[RewardedVideoManager] no rewarded video loaded");
            m_onResult(false);
            return;
        }
        _onResult = m_onResult;
        ad.ShowVideo();
    }

    public void VideoStartedPlaying(RewardedAdsBehaviour m_ad)
    {
        print("[RewardedVideoManager] video started playing");
    }

    public void VideoFinishedPlaying(RewardedAdsBehaviour m_ad)
    {
        Result(true);
    }

    public void VideoSkipped(RewardedAdsBehaviour m_ad)
    {
        Result(false);
    }

    public void VideoFailedPlaying(RewardedAdsBehaviour m_ad)
    {
        Result(false);
    }

    void Result(bool m_rewarded)
    {
        System.Action<bool> onResult = _onResult;
        _onResult = null;
        if (onResult != null)
            onResult(m_rewarded);
    }
}
