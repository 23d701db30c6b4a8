/*
 * Drives the main menu scene. Start makes the persistent SoundManager play the menu track, and
 * once per process it resets the Sound and Audio preferences to on. Each button first plays
 * SFXSound[11] through the AudioManager. It then loads a scene after a half-second Invoke, opens a
 * web page, quits, or submits the three saved currency totals to their leaderboards before opening
 * the leaderboard UI. Both managers are looked up by name, so a scene using this needs objects
 * called SoundManager and AudioManager; otherwise GetComponent is called on null and throws.
 */
using GooglePlayGames;
using UnityEngine;

using UnityEngine.SceneManagement;


public class Menu : MonoBehaviour
{
    /// <summary>
    /// Static, so it outlives scene reloads: it is false only until the first menu Start of the
    /// process.
    /// </summary>
    static bool first = false;

    void Start()
    {

        // Sound 0 means music on and 1 means off. A missing key reads as 0, so music plays on a
        // first run, as it does on a launch's first menu, where Sound is switched back on below.
        if (PlayerPrefs.GetInt("Sound") == 0 || first == false)
        {
            GameObject.Find("SoundManager").GetComponent<AudioSource>().clip = GameObject.Find("SoundManager").GetComponent<SoundManager>().Menu_Sound;
            GameObject.Find("SoundManager").GetComponent<AudioSource>().volume = 0.7f;
            // SoundManager survives scene loads, so its source may already be playing when the
            // menu is shown again; Play is skipped in that case.
            if (!GameObject.Find("SoundManager").GetComponent<AudioSource>().isPlaying)
            {
                GameObject.Find("SoundManager").GetComponent<AudioSource>().Play();
            }
        }
        // Sets both music and effects to on (0) at each launch's first menu, replacing values
        // saved in an earlier run; later Starts skip this because first stays true.
        if (first == false)
        {
            PlayerPrefs.SetInt("Sound", 0);
            PlayerPrefs.SetInt("Audio", 0);
            first = true;
        }
    }

    public void Play()   
    {
        // The 0.5 s Invoke delay lets the click sound start before the scene changes.
        GameObject.Find("AudioManager").GetComponent<AudioSource>().clip = GameObject.Find("AudioManager").GetComponent<AudioManager>().SFXSound[11];
        GameObject.Find("AudioManager").GetComponent<AudioSource>().Play();
        Invoke("LoadStage",0.5f);
    }

    public void Setting()
    {
        GameObject.Find("AudioManager").GetComponent<AudioSource>().clip = GameObject.Find("AudioManager").GetComponent<AudioManager>().SFXSound[11];
        GameObject.Find("AudioManager").GetComponent<AudioSource>().Play();
        Invoke("LoadSetting",0.5f);
    }

    private void LoadStage()
    {
        SceneManager.LoadScene("Stage");
    }

    private void LoadSetting()
    {
        SceneManager.LoadScene("Setting");
    }

    public void Facebook()
    {
        GameObject.Find("AudioManager").GetComponent<AudioSource>().clip = GameObject.Find("AudioManager").GetComponent<AudioManager>().SFXSound[11];
        GameObject.Find("AudioManager").GetComponent<AudioSource>().Play();
        Application.OpenURL("https://www.facebook.com/example.studio/");
    }

    public void Quit()
    {
        Application.Quit();
    }
    public void ShowLeaderboardsUI()
    {
        GameObject.Find("AudioManager").GetComponent<AudioSource>().clip = GameObject.Find("AudioManager").GetComponent<AudioManager>().SFXSound[11];
        GameObject.Find("AudioManager").GetComponent<AudioSource>().Play();
        // Keys must match the ones Stage reads, including the spelling SivlerCoin; a missing key
        // submits 0.
        PlayGamesScript.AddScoreToLeaderboards(GPGHanuman.leaderboard_zone_1_conqueror, PlayerPrefs.GetInt("SivlerCoin"));
        PlayGamesScript.AddScoreToLeaderboards(GPGHanuman.leaderboard_zone_2_conqueror, PlayerPrefs.GetInt("GoldCoin"));
        PlayGamesScript.AddScoreToLeaderboards(GPGHanuman.leaderboard_zone_3_conqueror, PlayerPrefs.GetInt("Diamond"));
        PlayGamesScript.ShowLeaderboarsUI();
        print("kkkkkkkkkkkkkkkk");
    }

    
}
