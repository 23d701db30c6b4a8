/*
 * Runs the stage-select screen. Start shows the saved silver, gold and diamond totals and hides
 * each lock overlay whose currency threshold is met. Run, Jump and Fly each play the click effect
 * and, after 0.5 s, load Level_1, Level_2 or Level_3, resetting the static coin count and video-ad
 * flags. Back returns to Menu after 0.25 s.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Stage : MonoBehaviour
{

    /// <summary>
    /// Assigned in Start, so it is null until this screen's Start runs and afterwards refers to the
    /// latest Stage.
    /// </summary>
    public static Stage Instance;
    public Text silverCoin;
    public Text goldCoin;
    public Text diamond;
    public GameObject GroundHit30;
    public GameObject Jump30;
    /// <summary>
    /// Thresholds are inclusive: a SivlerCoin total of 200 passes 200 &gt;= 200 and hides
    /// GroundHit30, while 199 leaves it shown; GoldCoin works the same way for Jump30.
    /// </summary>
    internal int Unlock_Level_2 = 200;  
    internal int Unlock_Level_3 = 200;
    void Start()
    {
        Instance = this;
        // Missing preference keys read as 0, so a new player sees zeros and both overlays stay
        // active.
        silverCoin.text = "Silver Coins - " + PlayerPrefs.GetInt("SivlerCoin");
        goldCoin.text = "Gold Coins - " + PlayerPrefs.GetInt("GoldCoin");
        diamond.text = "Diamond - " + PlayerPrefs.GetInt("Diamond");

        if (PlayerPrefs.GetInt("SivlerCoin") >= Unlock_Level_2)
        {
            GroundHit30.SetActive(false);
        }
        if (PlayerPrefs.GetInt("GoldCoin") >= Unlock_Level_3)
        {
            Jump30.SetActive(false);
        }
    }

    public void Run()
    {
        // Invoke finds the method by name, so renaming LoadRun, LoadJump or LoadFly without
        // changing these strings silently stops the scene load.
        Invoke("LoadRun", 0.5f);
        GameObject.Find("AudioManager").GetComponent<AudioSource>().clip = GameObject.Find("AudioManager").GetComponent<AudioManager>().SFXSound[11];
        GameObject.Find("AudioManager").GetComponent<AudioSource>().Play();
    }

    public void Jump()
    {
        Invoke("LoadJump", 0.5f);
        GameObject.Find("AudioManager").GetComponent<AudioSource>().clip = GameObject.Find("AudioManager").GetComponent<AudioManager>().SFXSound[11];
        GameObject.Find("AudioManager").GetComponent<AudioSource>().Play();
    }
    public void Fly()
    {
        Invoke("LoadFly", 0.5f);
        GameObject.Find("AudioManager").GetComponent<AudioSource>().clip = GameObject.Find("AudioManager").GetComponent<AudioManager>().SFXSound[11];
        GameObject.Find("AudioManager").GetComponent<AudioSource>().Play();
    }
    public void Back()
    {
        GameObject.Find("AudioManager").GetComponent<AudioSource>().clip = GameObject.Find("AudioManager").GetComponent<AudioManager>().SFXSound[11];
        GameObject.Find("AudioManager").GetComponent<AudioSource>().Play();
        Invoke("LoadBack", 0.25f);
    }

    private void LoadRun()
    {
        SceneManager.LoadScene("Level_1");
        // Resetting after LoadScene still comes before the new level's Start, since the load
        // completes in the next frame.
        HanumanCoinCollider.coinCount = 0;
        HanumanJiAction.StartFromVideoAd = false;
        HanumanJiAction_2.StartFromVideoAd = false;
        HanumanJiAction_3.StartFromVideoAd = false;
    }

    private void LoadJump()
    {
        SceneManager.LoadScene("Level_2");
        HanumanCoinCollider.coinCount = 0;
        HanumanJiAction.StartFromVideoAd = false;
        HanumanJiAction_2.StartFromVideoAd = false;
        HanumanJiAction_3.StartFromVideoAd = false;
    }

    private void LoadFly()
    {
        SceneManager.LoadScene("Level_3");
        HanumanCoinCollider.coinCount = 0;
        HanumanJiAction.StartFromVideoAd = false;
        HanumanJiAction_2.StartFromVideoAd = false;
        HanumanJiAction_3.StartFromVideoAd = false;
    }

    private void LoadBack()
    {
        SceneManager.LoadScene("Menu");
    }

}
