/*
 * Presses the repair button in a fresh scene for each pairing of Chartboost error and Unity Ads
 * result, then checks the log, lives, buttons and Time.timeScale. Without a Chartboost error the
 * reward comes even when Unity Ads would fail, NoAdFound leaves the outcome to Unity Ads, and
 * NetworkFailure is logged without a reward.
 */
using ChartboostSDK;
using ExaGames.Common;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

public class PritatraAdsTests
{
    // A null result: Unity Ads has no ad.
    [Theory]
    [InlineData(null, ShowResult.Failed, "Spaceship repaired!")]
    [InlineData(CBImpressionError.NoAdFound, ShowResult.Finished, "Spaceship repaired!")]
    [InlineData(CBImpressionError.NoAdFound, ShowResult.Skipped, "Error: UA_AD_SKIPPED. You need to watch the full video to get free lives!.")]
    [InlineData(CBImpressionError.NoAdFound, ShowResult.Failed, "Error: UA_FAILED")]
    [InlineData(CBImpressionError.NoAdFound, null, "Error: UA_FAILED")]
    [InlineData(CBImpressionError.NetworkFailure, ShowResult.Finished, "Error CB_NetworkFailure")]
    public void RepairButtonRewardsOnlyAWatchedVideo(CBImpressionError? error, ShowResult? result, string log)
    {
        PritatraAds ads = Example.StartScene(error, result);
        ads.ShowRewardedVideo();
        // Rewarded means lives reach the stub's MaxLives of 5 and accept replaces repair;
        // otherwise lives stay at 0.
        bool rewarded = log == "Spaceship repaired!";
        Assert.Equal(log, ads.logText.text);
        Assert.Equal(rewarded ? 5 : 0, ads.livesManager.GetComponent<LivesManager>().Lives);
        Assert.Equal(rewarded, ads.btnAccept.activeSelf);
        Assert.Equal(!rewarded, ads.btnRepair.activeSelf);
        Assert.Equal(1f, Time.timeScale);
    }
}
