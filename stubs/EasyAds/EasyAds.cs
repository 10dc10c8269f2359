// Stand-in for the Easy Ads asset (EasyAds): no ad is ever available and nothing is shown.
// The rewarded-video event is raised only by SimulateRewardedCompleted, a call a test makes itself.
using System;

public class EasyAds
{
    public static readonly EasyAds Instance = new EasyAds();

    // Listeners get the ad network name, as Reklam.rewardedVideoCompleted(string) expects.
    public event Action<string> RewardedVideoCompleted;

    public bool _isUnityAdsAvailable() => false;

    public void _showUnityAdsVideoAd() { }

    public void _showUnityAdsRewardedVideo() { }

    public void SimulateRewardedCompleted() => RewardedVideoCompleted?.Invoke("UnityAds");
}
