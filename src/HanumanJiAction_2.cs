/*
 * Drives the player character in the second level, where stone colliders end the run. SkyHit and
 * GroundHit act only while the animator is in a "run"-tagged state. OnTriggerEnter sets
 * endWaitTime and starts HunmanJiWaitTime, which waits that long, stops environment, enemy and
 * coin movement, removes weapons, marks the game ended and shows the game-over object. Collision
 * flags are cleared on trigger exit and two seconds after any enemy contact.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System;
using UnityEngine.SceneManagement;

public class HanumanJiAction_2 : MonoBehaviour
{

    public GameObject HanumanJi;
    public GameObject Gada;
    public Animator HanumanAnim;
    public GameObject[] StopEnvironment;
    public GameObject Score;
    public GameObject GameOver;
    public GameObject TapNow;
    public static bool StartFromVideoAd;
    public GameObject stoneFirst;
    public static HanumanJiAction_2 Instance = null;
    private bool IsPressed;
    private bool isTouch;
    public bool IsGroundEnemyCollide;
    /// <summary>
    /// Delay before the end sequence, set by OnTriggerEnter just before starting it: 0.2 seconds
    /// for stoneCollider_2 and 0 for stoneCollider.
    /// </summary>
    float endWaitTime;
    internal bool IsCOllideWithEnemy;
    bool IsHit;
    GameObject enemy;
	public GameObject health,hanumanRoot;
    // Use this for initialization
    void Start()
    {
        if (PlayerPrefs.GetInt("Sound") == 0)
        {
            // Plays Levels[1] at volume 0.4 when the stored Sound value is 0, unless music is
            // already playing.
            GameObject.Find("SoundManager").GetComponent<AudioSource>().clip = GameObject.Find("SoundManager").GetComponent<SoundManager>().Levels[1];
            GameObject.Find("SoundManager").GetComponent<AudioSource>().volume = 0.4f;

            if (!GameObject.Find("SoundManager").GetComponent<AudioSource>().isPlaying)
            {
                GameObject.Find("SoundManager").GetComponent<AudioSource>().Play();
            }
        }


        Instance = this;
    }

    // Update is called once per frame
    void Update()
    {
		// Keeps the health display at the character root's height plus 0.12 and 0.08 behind its z,
		// leaving its own x unchanged.
		health.transform.position= new Vector3(health.transform.position.x,hanumanRoot.transform.position.y+0.12f, hanumanRoot.transform.position.z-0.08f);
    }



    public void SkyHit()
    {
        if(HanumanAnim.GetCurrentAnimatorStateInfo(0).IsTag("run"))
        {
            GameObject.Find("AudioManager").GetComponent<AudioSource>().clip = GameObject.Find("AudioManager").GetComponent<AudioManager>().SFXSound[0];
            GameObject.Find("AudioManager").GetComponent<AudioSource>().Play();
            HanumanAnim.SetTrigger("jump");
        }
    }

    public void GroundHit()
    {
        if(HanumanAnim.GetCurrentAnimatorStateInfo(0).IsTag("run"))
        {

            GameObject.Find("AudioManager").GetComponent<AudioSource>().clip = GameObject.Find("AudioManager").GetComponent<AudioManager>().SFXSound[0];
            GameObject.Find("AudioManager").GetComponent<AudioSource>().Play();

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
    }

    public IEnumerator HunmanJiWaitTime()
    {
        yield return new WaitForSeconds(endWaitTime);
        HanumanAnim.SetTrigger("EnemyCollide");
        // The crash sound plays only while the game has not yet ended, so a second run of this
        // sequence stays silent.
        if (!CoinGeneration.Instance.isGameEnd)
        {
            GameObject.Find("AudioManager").GetComponent<AudioSource>().clip = GameObject.Find("AudioManager").GetComponent<AudioManager>().SFXSound[4];
            GameObject.Find("AudioManager").GetComponent<AudioSource>().Play();
        }
        for (int i = 0; i < StopEnvironment.Length; i++)
        {
            StopEnvironment[i].GetComponent<EnvormentMovement>().enabled = false;
        }
        // stoneFirst is optional; when assigned, it is stopped along with every object tagged
        // enemy.
        if (stoneFirst != null)
        {
            stoneFirst.GetComponent<EnemyMovement>().enabled = false;
        }
        GameObject[] enemy = GameObject.FindGameObjectsWithTag("enemy");
        for (int i = 0; i < enemy.Length; i++)
        {
            enemy[i].GetComponent<EnemyMovement>().enabled = false;
        }
        GameObject[] weapon = GameObject.FindGameObjectsWithTag("weapon");
        for (int i = 0; i < weapon.Length; i++)
        {
            Destroy(weapon[i]);
        }
        GameObject[] coin = GameObject.FindGameObjectsWithTag("AllCoin");
        for (int i = 0; i < coin.Length; i++)
        {
			coin [i].GetComponent<CoinMovement> ().enabled = false;
        }
		CoinGeneration.Instance.isGameEnd = true;
		HanumanCoinCollider.Instance.health.fillAmount=0;
        // Unlike the delays elsewhere, the game-over object is shown immediately once the world is
        // stopped.
        GameOver.SetActive(true);

    }
    IEnumerator GameEndWaitTime()
    {
        yield return new WaitForSeconds(2);
        Time.timeScale = 0;
    }

    void OnTriggerEnter(Collider other)
    {
        // Order matters. stoneCollider_2 counts only while running; outside the run state it falls
        // through to the checks below. Neither stone branch checks the game-end flag, so both can
        // still start the sequence after the game has ended.
        if (HanumanAnim.GetCurrentAnimatorStateInfo(0).IsTag("run")&&other.gameObject.name == "stoneCollider_2")
        {
			endWaitTime = 0.2f;
			if (!IsHit) {
				IsCOllideWithEnemy = true;
				StartCoroutine (HunmanJiWaitTime ());
			}
			HanumanCoinCollider.Instance.health.fillAmount =0;
            return;
        }
        else if (other.gameObject.name == "stoneCollider")
        {
			// Sets IsRightJump before the end sequence begins with no delay.
			HanumanAnim.SetBool ("IsRightJump", true);
            endWaitTime = 0f;
            IsCOllideWithEnemy = true;
            StartCoroutine(HunmanJiWaitTime());
			HanumanCoinCollider.Instance.health.fillAmount =0;
            return;
        }
        
        else if (CoinGeneration.Instance.isGameEnd == false && other.gameObject.tag == "enemy")
        {
                
            // Other enemy contact does not end the game; it only schedules the flags to be cleared
            // two seconds later.
            StartCoroutine(IsHitWaitTime());
           
        }

    }

    IEnumerator IsHitWaitTime()
    {
        yield return new WaitForSeconds(2f);
        IsCOllideWithEnemy = false;
        IsHit = false;
    }
    private void OnTriggerExit(Collider other)
    {
        // Leaving any trigger clears the collision flag.
        IsCOllideWithEnemy = false;
    }
}
