/*
 * Sets Instance and starts the Google Mobile Ads SDK in Start. It attaches logging handlers to the
 * app-wide rewarded video object and then asks for one rewarded video and one interstitial. The
 * handlers only print event messages; showing ads is done through the public rewardBasedVideo and
 * interstitial fields.
 */
using System;
using GoogleMobileAds.Api;
using UnityEngine;

public class InitializeGoogleAds : MonoBehaviour
{
    public static InitializeGoogleAds Instance;
    public RewardBasedVideoAd rewardBasedVideo;
    public InterstitialAd interstitial;

    void Start()
    {
        Instance = this;
        string appId = "ca-app-pub-XXXXXXXXXXXXXXXX~XXXXXXXXXX";
        MobileAds.Initialize(appId);
        // RewardBasedVideoAd.Instance is a singleton, so each run of Start adds another set of
        // handlers to the same events.
        this.rewardBasedVideo = RewardBasedVideoAd.Instance;
        this.rewardBasedVideo.OnAdLoaded += this.HandleRewardBasedVideoLoaded;
        this.rewardBasedVideo.OnAdFailedToLoad += this.HandleRewardBasedVideoFailedToLoad;
        this.rewardBasedVideo.OnAdOpening += this.HandleRewardBasedVideoOpened;
        this.rewardBasedVideo.OnAdStarted += this.HandleRewardBasedVideoStarted;
        this.rewardBasedVideo.OnAdLeavingApplication += this.HandleRewardBasedVideoLeftApplication;

        this.RequestRewardedVideo();
        this.RequestInterstitial();
    }

    /// <summary>
    /// Loads a new ad into the same shared rewarded video object; after an ad is used, this must be
    /// called again before another is ready.
    /// </summary>
    public void RequestRewardedVideo()
    {
        string adUnitId = "ca-app-pub-XXXXXXXXXXXXXXXX/REWARDED_AD_UNIT_ID";
        AdRequest request = new AdRequest.Builder().Build();
        this.rewardBasedVideo.LoadAd(request, adUnitId);
    }

    public void HandleRewardBasedVideoLoaded(object sender, EventArgs args)
    {
        print("HandleRewardBasedVideoLoaded event received");
    }

    public void HandleRewardBasedVideoFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        // args.Message carries the SDK's reason for the failed load.
        print(
            "HandleRewardBasedVideoFailedToLoad event received with message: "
            + args.Message);
    }

    public void HandleRewardBasedVideoOpened(object sender, EventArgs args)
    {
        print("HandleRewardBasedVideoOpened event received");
    }

    public void HandleRewardBasedVideoStarted(object sender, EventArgs args)
    {
        print("HandleRewardBasedVideoStarted event received");
    }

    public void HandleRewardBasedVideoLeftApplication(object sender, EventArgs args)
    {
        print("HandleRewardBasedVideoLeftApplication event received");
    }

    // Interstitial

    public void RequestInterstitial()
    {
        string adUnitId = "ca-app-pub-XXXXXXXXXXXXXXXX/INTERSTITIAL_AD_UNIT_ID";
        // Each call builds a fresh InterstitialAd and overwrites the field, so callers should read
        // interstitial only after requesting.
        this.interstitial = new InterstitialAd(adUnitId);
        AdRequest request = new AdRequest.Builder().Build();
        this.interstitial.LoadAd(request);
    }
}
