/*
 * Handles in-level pause controls through the global Time.timeScale: 0 freezes time-scaled updates
 * and 1 restores them. Every button plays SFXSound[11] on the AudioManager first. Restart and
 * MainMenu set timeScale back to 1 before loading, because a scene load does not reset it and the
 * next scene would otherwise start frozen.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

using UnityEngine.Advertisements;

public class PauseGame : MonoBehaviour
{
    public GameObject pause;


    void Start()
    {

    }
    void Update()
    {
     
    }

    public void Pause()
    {
        GameObject.Find("AudioManager").GetComponent<AudioSource>().clip = GameObject.Find("AudioManager").GetComponent<AudioManager>().SFXSound[11];
        GameObject.Find("AudioManager").GetComponent<AudioSource>().Play();
        // Pause deactivates the pause object and Resume reactivates it, so the two calls must stay
        // paired.
        Time.timeScale = 0f;
        pause.SetActive(false);
    }

    public void Resume()
    {
        GameObject.Find("AudioManager").GetComponent<AudioSource>().clip = GameObject.Find("AudioManager").GetComponent<AudioManager>().SFXSound[11];
        GameObject.Find("AudioManager").GetComponent<AudioSource>().Play();
        Time.timeScale = 1f;
        pause.SetActive(true);
    }

    public void Restart()
    {
        GameObject.Find("AudioManager").GetComponent<AudioSource>().clip = GameObject.Find("AudioManager").GetComponent<AudioManager>().SFXSound[11];
        GameObject.Find("AudioManager").GetComponent<AudioSource>().Play();
        Time.timeScale = 1f;
        // The new scene loads in the next frame, so the static resets below still run before its
        // scripts start.
        SceneManager.LoadScene(SceneManager.GetActiveScene().name);
        // Clears the coin count and the video-ad start flags of all three level scripts, so the
        // restarted level begins fresh.
        HanumanCoinCollider.coinCount = 0;
        HanumanJiAction.StartFromVideoAd = false;
        HanumanJiAction_2.StartFromVideoAd = false;
        HanumanJiAction_3.StartFromVideoAd = false;
    }

    public void MainMenu()
    {
        GameObject.Find("AudioManager").GetComponent<AudioSource>().clip = GameObject.Find("AudioManager").GetComponent<AudioManager>().SFXSound[11];
        GameObject.Find("AudioManager").GetComponent<AudioSource>().Play();
        Time.timeScale = 1f;
        SceneManager.LoadScene("Menu");
    }







}
