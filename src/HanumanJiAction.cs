/*
 * Drives the player character in the first level and runs a one-time tutorial. Taps reach SkyHit
 * and GroundHit, which act only while the animator is in a state tagged "run". The tutorial is
 * gated by two flags and the "Tutorial" PlayerPrefs key. Trigger colliders named "hit" and "jump"
 * freeze time and show a hand hint, and the matching tap unfreezes it. Touching an enemy starts
 * HunmanJiWaitTime, which stops the world, sets CoinGeneration's game-end flag and shows the
 * game-over object.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System;
using UnityEngine.SceneManagement;

public class HanumanJiAction : MonoBehaviour
{

    public GameObject HanumanJi;
    public GameObject Gada;
    public GameObject SkyEnemy;
    public Animator HanumanAnim;
    public GameObject[] StopEnvironment;
    public GameObject Score;
    public GameObject GaveOver;
    public GameObject TapNow;
    public static bool StartFromVideoAd;
    public static Int32 coinCount;
    static Int32 maxScore;
    public static HanumanJiAction Instance = null;




    [SerializeField]
    GameObject handRight, handLeft, health,hanumanRoot;

    /// <summary>
    /// These flags gate the two inputs: jump input is ignored until isGameBeginJump is true, and
    /// ground hits until isGameBeginHit is true.
    /// </summary>
    private bool isGameBeginHit, isGameBeginJump;

    private int x = 1;
    private int y = 1;

    private bool IsPressed;
    private bool isTouch;

    // Use this for initialization
    void Start()
    {
        // Once the tutorial has been finished in an earlier run, both inputs are open from the
        // start.
        if(PlayerPrefs.HasKey("Tutorial"))
        {
            isGameBeginJump = true;
            isGameBeginHit = true;
        }

        Instance = this;
        // A stored Sound value of 0 means sound is on; Levels[0] is played at volume 0.2 unless
        // music is already playing.
        if (PlayerPrefs.GetInt("Sound") == 0)
        {
            GameObject.Find("SoundManager").GetComponent<AudioSource>().clip = GameObject.Find("SoundManager").GetComponent<SoundManager>().Levels[0];
            GameObject.Find("SoundManager").GetComponent<AudioSource>().volume = 0.2f;
            if (!GameObject.Find("SoundManager").GetComponent<AudioSource>().isPlaying)
            {
                GameObject.Find("SoundManager").GetComponent<AudioSource>().Play();
            }
        }
    }

    // Update is called once per frame
    void Update()
    {
        // The health display keeps its own x and follows the character root's z, sitting 0.08
        // above the root's y.
        health.transform.position= new Vector3(health.transform.position.x, hanumanRoot.transform.position.y+0.08f, hanumanRoot.transform.position.z);

    }


    

    public void SkyHit()
    {
        if(isGameBeginJump)
        {
            if (HanumanAnim.GetCurrentAnimatorStateInfo(0).IsTag("run"))
            {
                // The capsule collider is off for 1 second while jumping, and Invoke calls
                // HanumanjiCollider to turn it back on.
                HanumanJi.GetComponent<CapsuleCollider>().enabled = false;
                Invoke("HanumanjiCollider", 1);
                GameObject.Find("AudioManager").GetComponent<AudioSource>().clip = GameObject.Find("AudioManager").GetComponent<AudioManager>().SFXSound[0];
                GameObject.Find("AudioManager").GetComponent<AudioSource>().Play();
                HanumanAnim.SetTrigger("SkyHit");
            }
            // First tutorial jump: hides the left-hand hint, restores normal time and writes the
            // key that ends the tutorial. It also reopens ground hits, which the tutorial ground
            // tap closed.
            if(!PlayerPrefs.HasKey("Tutorial"))
            {
                handLeft.SetActive(false);
                Time.timeScale = 1f;
                PlayerPrefs.SetInt("Tutorial", 1);
                isGameBeginHit = true;
            }
        }
    }



    public void GroundHit()
    {
        if(isGameBeginHit)
        {
            if (HanumanAnim.GetCurrentAnimatorStateInfo(0).IsTag("run"))
            {
                GameObject.Find("AudioManager").GetComponent<AudioSource>().clip = GameObject.Find("AudioManager").GetComponent<AudioManager>().SFXSound[0];
                GameObject.Find("AudioManager").GetComponent<AudioSource>().Play();

                // The integer range 0 to 2 gives 0 or 1, so each ground action has an even chance.
                int number = UnityEngine.Random.Range(0, 2);
                if (number == 0)
                {
                    HanumanAnim.SetTrigger("GroundAction_1");
                }
                else
                {
                    HanumanAnim.SetTrigger("GroundAction_2");
                }
            }

            // During the tutorial the first ground tap resumes time and closes ground hits again.
            // They reopen at the next "hit" trigger or once the jump step is done.
            if (!PlayerPrefs.HasKey("Tutorial"))
            {
                handRight.SetActive(false);
                Time.timeScale = 1f;
                isGameBeginHit = false;
            }
        }
        
    }

    void HanumanjiCollider()
    {
        HanumanJi.GetComponent<CapsuleCollider>().enabled = true;
    }

    public IEnumerator HunmanJiWaitTime()
    {
        // A zero-second wait, so everything below runs after a yield rather than inside the
        // trigger callback.
        yield return new WaitForSeconds(0);
        HanumanAnim.SetTrigger("EnemyCollide");
        GameObject.Find("AudioManager").GetComponent<AudioSource>().clip = GameObject.Find("AudioManager").GetComponent<AudioManager>().SFXSound[7];
        GameObject.Find("AudioManager").GetComponent<AudioSource>().Play();

        // Every listed environment object and every object tagged AllCoin or enemy must carry the
        // matching movement script, or this loop throws.
        for (int i = 0; i < StopEnvironment.Length; i++)
        {
            StopEnvironment[i].GetComponent<EnvormentMovement>().enabled = false;
        }
        GameObject[] coin = GameObject.FindGameObjectsWithTag("AllCoin");
        for (int i = 0; i < coin.Length; i++)
        {
			coin [i].GetComponent<CoinMovement> ().enabled = false;
        }
        GameObject[] enemy = GameObject.FindGameObjectsWithTag("enemy");
        for (int i = 0; i < enemy.Length; i++)
        {
            enemy[i].GetComponent<EnemyMovement>().enabled = false;
        }
        GameObject[] weapon = GameObject.FindGameObjectsWithTag("weapon");
        for (int i = 0; i < weapon.Length; i++)
        {
            Destroy (weapon[i]);
        }
		// The end flag is set only after that yield, and both spawners and this class's enemy
		// check read it. The health fill is emptied here.
		CoinGeneration.Instance.isGameEnd = true;
		HanumanCoinCollider.Instance.health.fillAmount = 0;
		// The game-over object appears one second after the collision effects start.
		yield return new WaitForSeconds (1f);
		GaveOver.SetActive (true);
	
    }

    void OnTriggerEnter(Collider other)
    {

        // While the tutorial is unfinished, entering the "hit" or "jump" trigger freezes time with
        // timeScale 0. It also opens that input so the player must tap to continue.
        if(!PlayerPrefs.HasKey("Tutorial"))
        {
            // if hanuman right hit
            if (other.gameObject.name == "hit")
            {
                Time.timeScale = 0;
                handRight.SetActive(true);
                isGameBeginHit = true;
            }
            if (other.gameObject.name == "jump")
            {
                Time.timeScale = 0;
                handLeft.SetActive(true);
                isGameBeginJump = true;
            }
        }

        // The weapon's sphere collider is turned off so it stops hitting enemies, and the enemy
        // plays its own hit animation.
        if (other.gameObject.tag == "enemy" && CoinGeneration.Instance.isGameEnd == false)
        {
            Gada.GetComponent<SphereCollider>().enabled = false;
            other.gameObject.GetComponent<Animator>().SetTrigger("EnemyHitHanuman");
			StartCoroutine (HunmanJiWaitTime ());

        }

    }
}
