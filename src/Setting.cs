/*
 * Runs the settings screen, which shows and toggles two saved switches where 1 means off and 0
 * means on. Sound controls music on the persistent SoundManager, and Audio controls the
 * AudioManager's effects source. Start shows the saved state through the button sprites. Each
 * click flips the sprite, the preference and the matching source, then plays the click effect.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class Setting : MonoBehaviour
{

    bool IsSoundOff;
    bool IsAudioOff;


    public Sprite OffButton;
    public Sprite OnButton;

    public GameObject SoundButton;
    public GameObject AudioButton;

    void Start()
    {
        print(PlayerPrefs.GetInt("Sound"));
        // Music is paused here to match a saved off state, while an Audio off state changes only
        // the sprite and leaves the AudioManager source as it was.
        if (PlayerPrefs.GetInt("Sound") == 1)
        {
            SoundButton.GetComponent<Image>().sprite = OffButton;
            GameObject.Find("SoundManager").GetComponent<AudioSource>().Pause();
        }
        else
        {
            SoundButton.GetComponent<Image>().sprite = OnButton;
        }

        if (PlayerPrefs.GetInt("Audio") == 1)
        {
            AudioButton.GetComponent<Image>().sprite = OffButton;
        }
        else
        {
            AudioButton.GetComponent<Image>().sprite = OnButton;
        }

    }
    void Update()
    {

    }

    public void OnClickCloseButton()
    {
        // The load happens in the next frame, so the click sound below is still started in this
        // frame.
        SceneManager.LoadScene("Menu");
        GameObject.Find("AudioManager").GetComponent<AudioSource>().clip = GameObject.Find("AudioManager").GetComponent<AudioManager>().SFXSound[11];
        GameObject.Find("AudioManager").GetComponent<AudioSource>().Play();
    }
    public void OnSoundClickButton()
    {
        // The current state is read from the sprite name, so the OnButton sprite must be named
        // exactly "sound on"; with any other name, every click takes the turn-on branch.
        if (SoundButton.GetComponent<Image>().sprite.name == "sound on")
        {
            SoundButton.GetComponent<Image>().sprite = OffButton;
            PlayerPrefs.SetInt("Sound", 1);
            GameObject.Find("SoundManager").GetComponent<AudioSource>().Pause();
        }
        else
        {
            SoundButton.GetComponent<Image>().sprite = OnButton;
            PlayerPrefs.SetInt("Sound", 0);
            GameObject.Find("SoundManager").GetComponent<AudioSource>().Play();
        }
        GameObject.Find("AudioManager").GetComponent<AudioSource>().clip = GameObject.Find("AudioManager").GetComponent<AudioManager>().SFXSound[11];
        GameObject.Find("AudioManager").GetComponent<AudioSource>().Play();
    }

    public void OnAudioClickButton()
    {

        if (AudioButton.GetComponent<Image>().sprite.name == "sound on")
        {
            AudioButton.GetComponent<Image>().sprite = OffButton;
            PlayerPrefs.SetInt("Audio", 1);
            // A disabled source does not play, so the click Play below is heard only when effects
            // are being turned back on.
            GameObject.Find("AudioManager").GetComponent<AudioSource>().enabled = false;
        }
        else
        {
            AudioButton.GetComponent<Image>().sprite = OnButton;
            PlayerPrefs.SetInt("Audio", 0);
            GameObject.Find("AudioManager").GetComponent<AudioSource>().enabled = true;
        }
        GameObject.Find("AudioManager").GetComponent<AudioSource>().clip = GameObject.Find("AudioManager").GetComponent<AudioManager>().SFXSound[11];
        GameObject.Find("AudioManager").GetComponent<AudioSource>().Play();
    }



}
