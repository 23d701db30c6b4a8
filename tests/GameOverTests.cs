/*
 * Checks a run's pause menu, game-over screen and ads. Each test calls ToLevel, then asserts on
 * timeScale, the scene name, the score text, which objects can be found and what was printed.
 * Steps that restart or leave a level are followed by a "wait 0.1" step before the scene is
 * checked, because the stub scene loader switches scenes only at the next frame. Which ad a
 * restart shows depends on how many restarts came before it and on the network and Unity Ads
 * settings at that time, so the order of steps within a test matters.
 */
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class GameOverTests : Play
{
    [Fact]
    public void PauseFreezesTheRunAndResumeRestartAndMainMenuWork()
    {
        ToLevel("Run");
        GameObject coins = Find("AllCoin");
        Do("tap PauseGame.Pause");
        Assert.Equal(0, Time.timeScale);
        Assert.Null(Find("PauseButton"));
        float z = Z(coins);
        // With timeScale at 0 the stub's deltaTime is 0 every frame, so a second of waiting must
        // leave the coins where they were.
        Do("wait 1");
        Assert.Equal(z, Z(coins));
        Do("tap PauseGame.Resume");
        Assert.Equal(1, Time.timeScale);
        Assert.NotNull(Find("PauseButton"));
        Do("touch HanumanJi coin", "tap PauseGame.Pause", "tap PauseGame.Restart", "wait 0.1");
        Assert.Equal("Level_1", Scene);
        Assert.Equal("0", Text("Score"));
        Assert.Equal(1, Time.timeScale);
        Do("tap PauseGame.Pause", "tap PauseGame.MainMenu", "wait 0.1");
        Assert.Equal("Menu", Scene);
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void GameOverRestartStartsAFreshRunAndMainMenuLeaves()
    {
        ToLevel("Run");
        Do("touch HanumanJi coin");
        Lose();
        Do("tap GameOver.Restart", "wait 0.1");
        Assert.Equal("Level_1", Scene);
        Assert.Equal("0", Text("Score"));
        Assert.Null(Find("GameOver"));
        Lose();
        Do("tap GameOver.MainMenu", "wait 0.1");
        Assert.Equal("Menu", Scene);
    }

    [Fact]
    public void RestartsShowAnInterstitialEveryThirdAndTheRewardedPlacementEveryEleventh()
    {
        ToLevel("Run");
        string Restart()
        {
            Lose();
            Printed();
            Do("tap GameOver.Restart", "wait 0.1");
            Assert.Equal("Level_1", Scene);
            return Printed();
        }
        // Restarts #1 and #2 show no ad and #3 shows the Google interstitial. #4 and #5 run
        // offline, so the level reached by #5 loads offline, and #6, again a third, shows the
        // Unity Ads "video" placement instead.
        Assert.DoesNotContain("shown", Restart() + Restart());
        Assert.Contains("Google Mobile Ads: interstitial shown", Restart());
        Do("network off");
        Assert.DoesNotContain("shown", Restart() + Restart());
        Do("network on");
        Assert.Contains("Unity Ads: placement \"video\" shown", Restart());
        Assert.NotNull(Find("TapNow"));
        Do("network off");
        Assert.DoesNotContain("shown", Restart() + Restart());
        Do("network on");
        Do("unityads none");
        // #9 is a third, but it follows the offline #8 with Unity Ads set to none, so nothing
        // shows. #11 is the eleventh and shows the "rewardedVideo" placement.
        Assert.DoesNotContain("shown", Restart() + Restart());
        Do("unityads finished");
        Assert.Contains("Unity Ads: placement \"rewardedVideo\" shown", Restart());
    }

    [Fact]
    public void ARewardedVideoContinuesTheRunElseANoticeShowsForTwoSeconds()
    {
        ToLevel("Run");
        Do("touch HanumanJi coin");
        Lose();
        Do("tap GameOver.Ad_video", "wait 0.1");
        Assert.Contains("Unity Ads: placement \"rewardedVideo\" shown", Printed());
        Assert.Null(Find("GameOver"));
        Assert.Equal("1", Text("Score"));
        Assert.True(HanumanJiAction.StartFromVideoAd);
        Lose();
        Do("network off", "tap GameOver.Ad_video", "wait 1.9");
        Assert.NotNull(Find("NetworkConnection"));
        // The notice lasts two seconds: it is still there at 1.9 and gone by 2.1.
        Do("wait 0.2");
        Assert.Null(Find("NetworkConnection"));
        // The new level is entered before "network on", so its Google ads fail to load. With Unity
        // Ads at none, the Ad_video tap then has nothing to show and gets the AdNotReady notice.
        Do("tap GameOver.MainMenu", "wait 0.1", "tap Menu.Play", "wait 0.6", "tap Stage.Run", "wait 0.6", "network on");
        Do("unityads none");
        Lose();
        Do("tap GameOver.Ad_video", "wait 1.9");
        Assert.NotNull(Find("AdNotReady"));
        Do("wait 0.2");
        Assert.Null(Find("AdNotReady"));
        Assert.Equal("Level_1", Scene);
    }

    [Fact]
    public void ASkippedAdStillContinuesAndAFailedOneOnlyShowsTheNotice()
    {
        ToLevel("Run");
        Do("touch HanumanJi coin");
        Lose();
        Do("unityads skipped");
        Do("tap GameOver.Ad_video", "wait 0.1");
        Assert.Null(Find("GameOver"));
        Assert.Equal("1", Text("Score"));
        Lose();
        Do("unityads failed");
        Do("tap GameOver.Ad_video", "wait 0.1");
        Assert.NotNull(Find("AdNotReady"));
        Assert.NotNull(Find("GameOver"));
    }

    [Fact]
    public void ALevelLoadsItsAdsWhenItStartsAndAsksForTheNextAfterOneCloses()
    {
        ToLevel("Run");
        Assert.True(InitializeGoogleAds.Instance.rewardBasedVideo.IsLoaded());
        Assert.True(InitializeGoogleAds.Instance.interstitial.IsLoaded());
        Assert.Contains("HandleRewardBasedVideoLoaded event received", Printed());
        Do("touch HanumanJi coin");
        Lose();
        Do("unityads none");
        Do("tap GameOver.Ad_video");
        Assert.Contains("Google Mobile Ads: rewarded video shown", Printed());
        Assert.True(InitializeGoogleAds.Instance.rewardBasedVideo.IsLoaded());
        Do("wait 0.1");
        Assert.Equal("1", Text("Score"));
        for (int i = 0; i < 2; i++)
        {
            Lose();
            Do("tap GameOver.Restart", "wait 0.1");
        }
        Lose();
        var shown = InitializeGoogleAds.Instance.interstitial;
        // The two restarts in the loop make this the third, which shows the interstitial: the
        // object shown is no longer loaded and a new loaded one takes its place.
        Do("tap GameOver.Restart");
        Assert.False(shown.IsLoaded());
        Assert.True(InitializeGoogleAds.Instance.interstitial.IsLoaded());
    }

    [Fact]
    public void ALevelStartedOfflineFailsToLoadItsAds()
    {
        Do("network off");
        ToLevel("Run");
        Assert.Contains("HandleRewardBasedVideoFailedToLoad event received with message: ", Printed());
        Assert.False(InitializeGoogleAds.Instance.rewardBasedVideo.IsLoaded());
        Assert.False(InitializeGoogleAds.Instance.interstitial.IsLoaded());
    }

    [Fact]
    public void TheMeasuredFrameRateShowsTopRight()
    {
        ToLevel("Run");
        Do("wait 1.1");
        // More than a second of waiting gives the FPS label a measured value; it must be the only
        // GUI item drawn and read a count of at least 1 with no leading zero.
        Assert.Matches(new Regex("^label \"FPS : [1-9][0-9]*\" at 1180, 10$"), Assert.Single(GUI.shown));
    }
}
