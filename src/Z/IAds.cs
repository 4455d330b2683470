namespace Z
{
    /// <summary>
    /// What every ad network wrapper offers: configure it, load, show and hide its ad, ask if one is ready.
    /// </summary>
    public interface IAds
    {
        void Configure(string _idAndroid, string _IdIOS, bool _testMode);
        void LoadAd();
        void ShowAd();
        void HideAd();
        bool isAdReady();
    }
}
