// The Unity host's part: makes the scene, starts PritatraAds and presses the repair button.
using System;
using ChartboostSDK;
using ExaGames.Common;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

public static class Example
{
    /// <summary>
    /// The optional first argument names a CBImpressionError for Chartboost to fail with, and the
    /// optional second names a ShowResult, which defaults to Finished. An unknown name makes
    /// Enum.Parse throw.
    /// </summary>
    public static void Main(string[] args)
    {
        PritatraAds ads = StartScene(args.Length > 0 ? Enum.Parse<CBImpressionError>(args[0]) : null,
            args.Length > 1 ? Enum.Parse<ShowResult>(args[1]) : ShowResult.Finished);
        ads.ShowRewardedVideo();
        Console.WriteLine(ads.logText.text);
        Console.WriteLine("Lives: " + ads.livesManager.GetComponent<LivesManager>().Lives + ", accept: "
            + ads.btnAccept.activeSelf + ", repair: " + ads.btnRepair.activeSelf);
    }

    /// <summary>
    /// Sets the ad stubs' static Error and Result, which every scene shares, then builds a
    /// PritatraAds with fresh UI fields. A null result keeps Advertisement.IsReady false, so Show
    /// reports Failed.
    /// </summary>
    public static PritatraAds StartScene(CBImpressionError? error, ShowResult? result)
    {
        Chartboost.Error = error;
        Advertisement.Result = result;
        GameObject host = new GameObject();
        PritatraAds ads = host.AddComponent<PritatraAds>();
        ads.logText = new Text();
        ads.restartLivesText = new Text();
        ads.livesManager = new GameObject();
        ads.livesManager.AddComponent<LivesManager>();
        ads.btnRepair = new GameObject();
        ads.btnAccept = new GameObject();
        // Stands in for Unity calling Start once every field is assigned.
        host.SendMessage("Start");
        return ads;
    }
}
