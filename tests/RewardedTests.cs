/*
 * The rewarded video hands the caller true only for a finished view. It hands false for a skip, a
 * failure, or when no frame has run and the video never loaded. Getting false rather than null
 * shows that the callback ran.
 */
using UnityEngine.Advertisements;
using Xunit;
using Z;

public class RewardedTests : AdsTest
{
    [Theory]
    [InlineData(ShowResult.Finished, 1, true)]
    [InlineData(ShowResult.Skipped, 1, false)]
    [InlineData(ShowResult.Failed, 1, false)]
    [InlineData(ShowResult.Finished, 0, false)]
    public void RewardedVideoResultReachesTheCaller(ShowResult result, int frames, bool rewarded)
    {
        AdsManager manager = StartAds(frames: frames);
        Advertisement.NextResult = result;
        bool? reported = null;

        manager.RewardedAdsManager.ShowVideo(value => reported = value);

        Assert.Equal(rewarded, reported);
    }
}
