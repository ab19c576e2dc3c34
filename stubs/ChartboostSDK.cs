// Stand-in for the Chartboost ad service: a rewarded video fails with Error when one is set, else is watched.
using System;

namespace ChartboostSDK;

public class CBLocation { public static readonly CBLocation Default = new CBLocation(); }
public enum CBImpressionError { NoAdFound, NetworkFailure }

public static class Chartboost
{
    public static CBImpressionError? Error;
    public static event Action<CBLocation, CBImpressionError> didFailToLoadRewardedVideo;
    public static event Action<CBLocation, int> didCompleteRewardedVideo;
    public static event Action<CBLocation> willDisplayVideo;
    public static void setShouldPauseClickForConfirmation(bool shouldPause) { }
    public static void setAutoCacheAds(bool autoCache) { }
    public static void showRewardedVideo(CBLocation location)
    {
        if (Error != null)
        {
            didFailToLoadRewardedVideo?.Invoke(location, Error.Value);
            return;
        }
        didCompleteRewardedVideo?.Invoke(location, 1);
    }
}
