using GameAnalyticsSDK;
using Polymer;
using UnityEngine;

/// <summary>
/// Rewarded ads and analytics events.
/// </summary>
public class SdkCtrl : MonoBehaviour
{
    public const string ad_double = "ad_double";

    public static SdkCtrl Instance;
    /// <summary>
    /// Set from the ad's report: the video was closed, and isRewardAdGiven is 1 when its reward
    /// was given. Polled by the panels that show a rewarded ad.
    /// </summary>
    public static bool isRewarAdClosed;
    public static int isRewardAdGiven;

    void Awake()
    {
        Instance = this;
    }

    public void ShowAds(string placement)
    {
        RewardVideo.Show(placement, (closed, given) =>
        {
            isRewarAdClosed = closed;
            isRewardAdGiven = given ? 1 : 0;
        });
    }

    public void ResetRewardState()
    {
        isRewarAdClosed = false;
        isRewardAdGiven = 0;
    }

    public void LogCompletedTutorialEvent(string name, string id, bool success)
    {
        GameAnalytics.NewDesignEvent("tutorial:" + id + ":" + name + ":" + (success ? "success" : "fail"));
    }
}
