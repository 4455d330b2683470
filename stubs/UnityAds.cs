// Stand-in for the Unity Ads SDK (UnityEngine.Advertisements), which cannot be had here: only what src/
// calls. It prints what it does. After Initialize with a game id, each placement ("video", the default,
// and "rewardedVideo") loads on a later frame and again after each show; showing a placement that is not
// ready shows nothing. NextResult is the result the next show gives, for a host that plays the viewer.
using System;
using System.Collections.Generic;

namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed, Skipped, Finished }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback { get; set; }
    }

    public static class Advertisement
    {
        const string DefaultPlacement = "video";
        static readonly HashSet<string> ready = new HashSet<string>();

        public static ShowResult NextResult = ShowResult.Finished;

        public static bool isSupported { get { return true; } }
        public static bool isInitialized { get; private set; }

        public static void Initialize(string gameId, bool testMode = false)
        {
            if (string.IsNullOrEmpty(gameId))
            {
                Debug.LogError("[UnityAds] cannot initialize without a game id");
                return;
            }
            Debug.Log("[UnityAds] initialized with game id " + gameId + (testMode ? " in test mode" : ""));
            isInitialized = true;
            Load(DefaultPlacement);
            Load("rewardedVideo");
        }

        static void Load(string placementId)
        {
            Engine.NextFrame(() =>
            {
                Debug.Log("[UnityAds] " + placementId + " ready");
                ready.Add(placementId);
            });
        }

        public static bool IsReady(string placementId = DefaultPlacement) { return ready.Contains(placementId); }

        public static void Show(ShowOptions options = null) { Show(DefaultPlacement, options); }

        public static void Show(string placementId, ShowOptions options)
        {
            if (!ready.Remove(placementId))
                return;
            Debug.Log("[UnityAds] " + placementId + " shown: " + NextResult);
            options?.resultCallback?.Invoke(NextResult);
            Load(placementId);
        }

        internal static void Reset()
        {
            ready.Clear();
            isInitialized = false;
            NextResult = ShowResult.Finished;
        }
    }
}
