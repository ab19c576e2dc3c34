// Stand-in for the Unity Ads service: Show plays the ad at once and ends it with Result, or fails when there is none.
namespace UnityEngine.Advertisements;

public enum ShowResult { Failed, Skipped, Finished }
public class ShowOptions { public System.Action<ShowResult> resultCallback; }

public static class Advertisement
{
    public static ShowResult? Result = ShowResult.Finished;
    public static bool isSupported => true;
    public static bool isInitialized { get; private set; }
    public static bool isShowing => false;
    public static void Initialize(string gameId, bool testMode) { isInitialized = true; }
    public static bool IsReady() { return isInitialized && Result != null; }
    public static void Show(string placementId, ShowOptions options) { options.resultCallback(IsReady() ? Result.Value : ShowResult.Failed); }
}
