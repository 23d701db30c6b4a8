/*
 * Handles the player's trigger contacts. Coins and diamonds raise the shared count and play a
 * sound through the "AudioManager" object's SFXSound clips. Reaching a Stage threshold unlocks the
 * next level in PlayerPrefs. Weapons drain the health image and play a hit effect, and at low
 * health the level's HunmanJiWaitTime coroutine starts. Enemies touched during the "SkyHit"
 * animation are struck down. When the component is disabled, the best score is saved under a
 * per-level key.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class HanumanCoinCollider : MonoBehaviour
{
    public static HanumanCoinCollider Instance = null;
    /// <summary>
    /// Static, and Start never resets it, so the count carries over from earlier scenes and
    /// instances.
    /// </summary>
    public static int coinCount;
    static int maxScore;
    public GameObject Score;
    public GameObject NextLevelUnlock;
    public AudioSource CoinAudio;
    public GameObject Hanumanji;
    public Animator HanumanAnim;
    public Image health;

    void Start()
    {
        Instance = this;
        this.Score.GetComponent<Text>().text = "" + coinCount;
        // maxScore restarts at 0 each Start and is raised to coinCount on each pickup, so it only
        // counts once something is collected.
        maxScore = 0;
    }
    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "coin" || other.gameObject.tag == "diamond")
        {
            coinCount++;
            this.Score.GetComponent<Text>().text = "" + coinCount;
            if (maxScore < coinCount)
            {
                maxScore = coinCount;
            }
            GameObject.Find("AudioManager").GetComponent<AudioSource>().clip = GameObject.Find("AudioManager").GetComponent<AudioManager>().SFXSound[9]; //<-- เสียงเหรียญ
            GameObject.Find("AudioManager").GetComponent<AudioSource>().Play();
            Destroy(other.gameObject);
        }
        // This check runs on every trigger contact, not only pickups. It needs the score to equal
        // the threshold exactly, and the PlayerPrefs key makes the unlock sound and banner happen
        // once across sessions.
        if (SceneManager.GetActiveScene().name == "Level_1" && maxScore == Stage.Instance.Unlock_Level_2) //เปิดด่าน 2
        {
            if (!PlayerPrefs.HasKey("unlock_level_2"))
            {
                GameObject.Find("AudioManager").GetComponent<AudioSource>().clip = GameObject.Find("AudioManager").GetComponent<AudioManager>().SFXSound[8]; //<-- เสียงปลดล็อค
                GameObject.Find("AudioManager").GetComponent<AudioSource>().Play();
                PlayerPrefs.SetInt("unlock_level_2", 1);
                NextLevelUnlock.SetActive(true);
            }
        }
        else if (SceneManager.GetActiveScene().name == "Level_2" && maxScore == Stage.Instance.Unlock_Level_3) //เปิดด่าน 3
        {
            if (!PlayerPrefs.HasKey("unlock_level_3"))
            {
                GameObject.Find("AudioManager").GetComponent<AudioSource>().clip = GameObject.Find("AudioManager").GetComponent<AudioManager>().SFXSound[8]; //<-- เสียงปลดล็อค
                GameObject.Find("AudioManager").GetComponent<AudioSource>().Play();
                PlayerPrefs.SetInt("unlock_level_3", 1);
                NextLevelUnlock.SetActive(true);
            }
        }

        if (other.gameObject.tag == "weapon")
        {
            GameObject.Find("AudioManager").GetComponent<AudioSource>().clip = GameObject.Find("AudioManager").GetComponent<AudioManager>().SFXSound[10]; //<-- เสียงโดนโจมตี
            GameObject.Find("AudioManager").GetComponent<AudioSource>().Play();
            HanumanAnim.SetTrigger("weaponEffect");
            // Starting from a full bar of 1, four hits leave about 0.2 and the fifth reaches about
            // 0, which passes the 0.1 check below.
            health.fillAmount -= 0.2f;

            if (other.gameObject.name == "Fire(Clone)")
            {
                // Turning the child off and then on again makes its OnEnable behaviour run anew.
                // Child 1 is used for fire, child 0 for other weapons.
                Hanumanji.transform.GetChild(1).gameObject.SetActive(false);
                Hanumanji.transform.GetChild(1).gameObject.SetActive(true);
            }
            else
            {
                Hanumanji.transform.GetChild(0).gameObject.SetActive(false);
                Hanumanji.transform.GetChild(0).gameObject.SetActive(true);
            }
            Destroy(other.gameObject);
            // Only Level_1 and Level_2 react to low health here; Level_3 does not.
            if (SceneManager.GetActiveScene().name == "Level_1" && health.fillAmount <= 0.1f)
            {
                StartCoroutine(HanumanJiAction.Instance.HunmanJiWaitTime());
            }
            else if (SceneManager.GetActiveScene().name == "Level_2" && health.fillAmount <= 0.1f)
            {
                StartCoroutine(HanumanJiAction_2.Instance.HunmanJiWaitTime());
            }     
        }

        if (SceneManager.GetActiveScene().name == "Level_1")
        {
            if (other.gameObject.tag == "enemy")
            {
                // An enemy counts as hit only while animator layer 0 is in the "SkyHit" state. The
                // Gada's collider is then switched off, as in DestroyCubes.
                if (HanumanAnim.GetCurrentAnimatorStateInfo(0).IsName("SkyHit"))
                {
                    HanumanJiAction.Instance.Gada.GetComponent<SphereCollider>().enabled = false;
                    other.gameObject.GetComponent<Animator>().SetTrigger("EnemyHitHanuman");
                    StartCoroutine(HanumanJiAction.Instance.HunmanJiWaitTime());
                }
            }
        }
        else if (SceneManager.GetActiveScene().name == "Level_2")
        {
            if (other.gameObject.tag == "enemy")
            {
                if (HanumanAnim.GetCurrentAnimatorStateInfo(0).IsName("SkyHit"))
                {
                    HanumanJiAction_2.Instance.Gada.GetComponent<SphereCollider>().enabled = false;
                    other.gameObject.GetComponent<Animator>().SetTrigger("EnemyHitHanuman");
                    StartCoroutine(HanumanJiAction_2.Instance.HunmanJiWaitTime());
                }
            }
        }
    }
    /// <summary>
    /// PlayerPrefs.GetInt gives 0 for a missing key, so the first save stores any score. Later
    /// saves overwrite only when maxScore is not lower than the stored value.
    /// </summary>
    private void OnDisable()
    {
        if (SceneManager.GetActiveScene().name == "Level_1")
        {
            if (PlayerPrefs.GetInt("SivlerCoin") <= maxScore)
            {
                PlayerPrefs.SetInt("SivlerCoin", maxScore);
            }
        }
        else if (SceneManager.GetActiveScene().name == "Level_2")
        {
            if (PlayerPrefs.GetInt("GoldCoin") <= maxScore)
            {
                PlayerPrefs.SetInt("GoldCoin", maxScore);
            }
        }
        else if (SceneManager.GetActiveScene().name == "Level_3")
        {
            if (PlayerPrefs.GetInt("Diamond") <= maxScore)
            {
                PlayerPrefs.SetInt("Diamond", maxScore);
            }
        }
    }
}
