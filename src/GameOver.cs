/*
 * Handles the game-over screen's buttons: restarting the level, returning to the menu, or
 * continuing the run after an ad. Restart counts plays in static counters and, at set counts,
 * shows a Unity Ads video or Google interstitial before reloading; Ad_video tries a rewarded video
 * to continue. Unity ad results arrive in HandleAdResult, and Google ad closes reach the two
 * handlers subscribed in Start. A finished, skipped or closed ad sets the static StartFromVideoAd
 * flags and coin count, then reloads the active scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;
using System;

public class GameOver : MonoBehaviour
{
    public GameObject NetworkConnection;
    public GameObject adNotReady;
    public GameObject GameOverScreen;
    /// <summary>
    /// Static, so both counters survive the scene reloads that restarts end in; ShowFullAdCount
    /// starts at the default zero.
    /// </summary>
    private static int ShowAdCount = 0;
    private static int ShowFullAdCount;
    /// <summary>
    /// Tells HandleAdResult whether a finished or skipped Unity ad continues the run or restarts
    /// it.
    /// </summary>
    bool isContinue = false;

    // Use this for initialization
    void Start()
    {
        // Routes closes of the Google rewarded video and interstitial to the handlers below, which
        // do the reload themselves.
        InitializeGoogleAds.Instance.rewardBasedVideo.OnAdClosed += HandleRewardBasedVideoClosed;
        InitializeGoogleAds.Instance.interstitial.OnAdClosed += HandleOnAdClosed;
    }

    // Update is called once per frame
    void Update()
    {
    }

    public void Restart()
    {
        GameObject.Find("AudioManager").GetComponent<AudioSource>().clip = GameObject.Find("AudioManager").GetComponent<AudioManager>().SFXSound[11];
        GameObject.Find("AudioManager").GetComponent<AudioSource>().Play();
        HanumanCoinCollider.coinCount = 0;
        HanumanJiAction.StartFromVideoAd = false;
        HanumanJiAction_2.StartFromVideoAd = false;
        HanumanJiAction_3.StartFromVideoAd = false;
        // Both counters grow on every restart, even offline. On the third restart ShowFullAdCount
        // reaches 3 and an interstitial is tried. On the eleventh, ShowAdCount reaches 11 and the
        // rewarded placement takes priority.
        ShowAdCount++;
        ShowFullAdCount++;
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            SceneManager.LoadScene(SceneManager.GetActiveScene().name);
        }
        else
        {
            if (ShowAdCount >= 11)
            {
                ShowAdCount = 0;
                if (Advertisement.IsReady())
                {
                    string myPlacementId = "rewardedVideo";
                    ShowOptions options = new ShowOptions();
                    options.resultCallback = HandleAdResult;
                    Advertisement.Show(myPlacementId, options);
                }
                else
                {
                    SceneManager.LoadScene(SceneManager.GetActiveScene().name);
                }
            }
            else
            {
                // Tries the Google interstitial first, then a Unity video, and reloads directly
                // when neither is ready so the restart never stalls.
                if (ShowFullAdCount >= 3)
                {
                    ShowFullAdCount = 0;
                    if (InitializeGoogleAds.Instance.interstitial.IsLoaded())
                    {
                        InitializeGoogleAds.Instance.interstitial.Show();
                    }
                    else if (Advertisement.IsReady())
                    {
                        isContinue = false;
                        string myPlacementId = "video";
                        ShowOptions options = new ShowOptions();
                        options.resultCallback = HandleAdResult;
                        Advertisement.Show(myPlacementId, options);
                    }
                    else
                    {
                        SceneManager.LoadScene(SceneManager.GetActiveScene().name);
                    }
                }
                else
                {
                    SceneManager.LoadScene(SceneManager.GetActiveScene().name);
                }
            }
        }
    }

    public void MainMenu()
    {
        GameObject.Find("AudioManager").GetComponent<AudioSource>().clip = GameObject.Find("AudioManager").GetComponent<AudioManager>().SFXSound[11];
        GameObject.Find("AudioManager").GetComponent<AudioSource>().Play();
        // Resets time scale before leaving, so the menu does not inherit a changed scale.
        Time.timeScale = 1;
        SceneManager.LoadScene("Menu");
    }

    public void Ad_video()
    {
        GameObject.Find("AudioManager").GetComponent<AudioSource>().clip = GameObject.Find("AudioManager").GetComponent<AudioManager>().SFXSound[11];
        GameObject.Find("AudioManager").GetComponent<AudioSource>().Play();
        // Offline, only a two-second notice shows and the run is not continued; online, Unity's
        // rewarded video is preferred over the Google one.
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            StartCoroutine(CheckNetworkConnection());
        }
        else if (Advertisement.IsReady())
        {
            isContinue = true;
            Advertisement.Show("rewardedVideo", new ShowOptions() { resultCallback = HandleAdResult });
        }
        else if (InitializeGoogleAds.Instance.rewardBasedVideo.IsLoaded())
        {
            InitializeGoogleAds.Instance.rewardBasedVideo.Show();
        }
        else
        {
            StartCoroutine(AdNotReady());
        }
    }

    protected void HandleAdResult(ShowResult result)
    {
        // Finished and Skipped take the same path: a continue sets StartFromVideoAd on all three
        // action classes, otherwise the coin count is cleared, and both then reload the scene.
        // Failed reloads nothing and only flashes the not-ready notice.
        switch (result)
        {
            case ShowResult.Finished:
                if (isContinue)
                {
                    isContinue = false;
                    HanumanJiAction.StartFromVideoAd = true;
                    HanumanJiAction_2.StartFromVideoAd = true;
                    HanumanJiAction_3.StartFromVideoAd = true;
                    SceneManager.LoadScene(SceneManager.GetActiveScene().name);
                }
                else
                {
                    HanumanCoinCollider.coinCount = 0;
                    HanumanJiAction.StartFromVideoAd = false;
                    HanumanJiAction_2.StartFromVideoAd = false;
                    HanumanJiAction_3.StartFromVideoAd = false;
                    SceneManager.LoadScene(SceneManager.GetActiveScene().name);
                }
                break;
            case ShowResult.Skipped:
                if (isContinue)
                {
                    isContinue = false;
                    HanumanJiAction.StartFromVideoAd = true;
                    HanumanJiAction_2.StartFromVideoAd = true;
                    HanumanJiAction_3.StartFromVideoAd = true;
                    SceneManager.LoadScene(SceneManager.GetActiveScene().name);
                }
                else
                {
                    HanumanCoinCollider.coinCount = 0;
                    HanumanJiAction.StartFromVideoAd = false;
                    HanumanJiAction_2.StartFromVideoAd = false;
                    HanumanJiAction_3.StartFromVideoAd = false;
                    SceneManager.LoadScene(SceneManager.GetActiveScene().name);
                }
                break;
            case ShowResult.Failed:
                StartCoroutine(AdNotReady());
                break;
        }
    }

    IEnumerator CheckNetworkConnection()
    {
        NetworkConnection.SetActive(true);
        // WaitForSeconds counts scaled game time, so the notice stays up for two seconds of game
        // time.
        yield return new WaitForSeconds(2);
        NetworkConnection.SetActive(false);
    }

    IEnumerator AdNotReady()
    {
        adNotReady.SetActive(true);
        yield return new WaitForSeconds(2);
        adNotReady.SetActive(false);
    }

    /// <summary>
    /// Any close of the Google rewarded video counts as a continue, whether watched or not; the
    /// next video is requested before the reload.
    /// </summary>
    public void HandleRewardBasedVideoClosed(object sender, EventArgs args)
    {
        InitializeGoogleAds.Instance.RequestRewardedVideo();
        HanumanJiAction.StartFromVideoAd = true;
        HanumanJiAction_2.StartFromVideoAd = true;
        HanumanJiAction_3.StartFromVideoAd = true;
        SceneManager.LoadScene(SceneManager.GetActiveScene().name);
    }

    /// <summary>
    /// Within this class the interstitial is shown only by Restart, so its close finishes that
    /// restart: request the next one, clear the coins and reload.
    /// </summary>
    public void HandleOnAdClosed(object sender, EventArgs args)
    {
        InitializeGoogleAds.Instance.RequestInterstitial();
        HanumanCoinCollider.coinCount = 0;
        HanumanJiAction.StartFromVideoAd = false;
        HanumanJiAction_2.StartFromVideoAd = false;
        HanumanJiAction_3.StartFromVideoAd = false;
        SceneManager.LoadScene(SceneManager.GetActiveScene().name);
    }
}
