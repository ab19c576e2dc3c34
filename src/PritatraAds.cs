/*
 * Restores lives through a rewarded video ad, with Chartboost tried first and Unity Ads as the
 * fallback. ShowRewardedVideo hides the buttons and requests a Chartboost video; if Chartboost
 * reports no ad, the Unity Ads "rewardedVideo" placement is shown instead. A finished video from
 * either network ends in AddReward, while skips and errors write a message and bring back the
 * repair button. Start attaches the Chartboost handlers that this flow depends on, and OnDestroy
 * detaches them so the static events stop calling into a destroyed object.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using ChartboostSDK;
using ExaGames.Common;

public class PritatraAds : MonoBehaviour
{
    public Text logText;
    public Text restartLivesText;
    public GameObject livesManager;
    public GameObject btnRepair;
    public GameObject btnAccept;
    bool hasInterstitial;
    bool hasMoreApps;
    bool hasRewardedVideo;
    bool ageGate;
    bool autocache = true;
    bool showRewardedVideo = true;
    /// <summary>
    /// Set in the Inspector; every Advertisement.Initialize call here uses it.
    /// </summary>
    [SerializeField]
    string gameID = "YOUR_UNITY_ADS_GAME_ID";

    void Start()
    {
        SetupDelegates();
        Chartboost.setShouldPauseClickForConfirmation(ageGate);
        Chartboost.setAutoCacheAds(autocache);
        // The second argument turns on Unity Ads test mode.
        Advertisement.Initialize(gameID, true);
    }
    private void SetupDelegates()
    {
        Chartboost.didFailToLoadRewardedVideo += didFailToLoadRewardedVideo;
        Chartboost.didCompleteRewardedVideo += didCompleteRewardedVideo;
        Chartboost.willDisplayVideo += willDisplayVideo;
    }
    void OnDestroy()
    {
        Chartboost.didFailToLoadRewardedVideo -= didFailToLoadRewardedVideo;
        Chartboost.didCompleteRewardedVideo -= didCompleteRewardedVideo;
        Chartboost.willDisplayVideo -= willDisplayVideo;
    }
    private void didFailToLoadRewardedVideo(CBLocation location, CBImpressionError error)
    {
        // Only a missing Chartboost ad switches to Unity Ads; any other load error shows its
        // code.
        if (error.ToString() == "NoAdFound")
        {
            ShowUnityAd();
        }
        else
        {
            logText.text = "Error CB_" + error.ToString();
            btnRepair.SetActive(true);
        }
    }
    private void didCompleteRewardedVideo(CBLocation location, int reward)
    {
        AddReward();
    }

    private void willDisplayVideo(CBLocation location)
    {

    }

    public void ShowUnityAd()
    {
        StartCoroutine(IShowUnityAd());
    }

    void AdCallbackhandler(ShowResult result)
    {

        switch (result)
        {
            case ShowResult.Finished:
                AddReward();
                
                break;
            case ShowResult.Skipped:
                Debug.Log("Ad skipped. Son, I am dissapointed in you");
                logText.text = "Error: UA_AD_SKIPPED. You need to watch the full video to get free lives!.";
                break;
            case ShowResult.Failed:
                Debug.Log("I swear this has never happened to me before");
                logText.text = "Error: UA_FAILED";
                break;
        }
        // The repair button comes back after a skip or failure so the player can try again; after
        // a finished ad, AddReward shows the accept button instead.
        btnRepair.SetActive(result != ShowResult.Finished);
    }

    IEnumerator WaitForAd()
    {

        // Saves the current time scale and freezes game time while the ad plays; the first yield
        // waits one frame before isShowing is polled.
        float currentTimeScale = Time.timeScale;
        Time.timeScale = 0f;
      
        yield return null;

        while (Advertisement.isShowing)
            yield return null;

        Time.timeScale = currentTimeScale;

    }
    IEnumerator IShowUnityAd()
    {

        if (Advertisement.isSupported)
        {
            // Initialization is repeated only on platforms that support ads.
            Advertisement.Initialize(gameID, true);
        }

        ShowOptions options = new ShowOptions();
        options.resultCallback = AdCallbackhandler;

        // Checks every half second, up to ten seconds, for Unity Ads to be ready; Show fails if it isn't.
        for (int i = 0; i < 20 && (!Advertisement.isInitialized || !Advertisement.IsReady()); i++)
            yield return new WaitForSeconds(0.5f);


        Advertisement.Show("rewardedVideo", options);
        // Runs alongside the ad so the game stays frozen until it closes.
        StartCoroutine(WaitForAd());

    }
    public void ShowRewardedVideo()
    {
        // Both buttons stay hidden until the ad ends.
        btnRepair.SetActive(false);
        btnAccept.SetActive(false);
        logText.text = "Searching Ads...";
        
        // The result arrives later through the handlers added in SetupDelegates: completion calls
        // AddReward, and a load failure may fall through to ShowUnityAd.
        Chartboost.showRewardedVideo(CBLocation.Default);

    }

    public void AddReward()
    {
        // Needs a LivesManager component on the livesManager object; the label below is set to 5
        // directly rather than read from that component.
        livesManager.GetComponent<LivesManager>().FillLives();
        logText.text = "Spaceship repaired!";
        restartLivesText.text = "5";
        btnAccept.SetActive(true);
    }


}
