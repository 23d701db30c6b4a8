/*
 * Drives the player character for a level where the end state is kept in its own isGameEnd field,
 * not in CoinGeneration. Taps and the arrow keys fire a sky hit or a random ground action.
 * Touching an enemy starts HunmanJiWaitTime, which plays the crash animation and sound, stops
 * movement and shows the game-over object after one second.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System;
using UnityEngine.SceneManagement;

public class HanumanJiAction_level2 : MonoBehaviour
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
    public static HanumanJiAction_level2 Instance = null;
    private bool IsPressed;
    private bool isTouch;
    /// <summary>
    /// Set only at the end of HunmanJiWaitTime; OnTriggerEnter ignores enemies once it is true.
    /// </summary>
    internal bool isGameEnd;
    public bool isJumpCollide;
    private int x = 1;
    private int y = 1;

    // Use this for initialization
    void Start()
    {
        // Reads the static flag on HanumanJiAction; when it is set the "tap now" prompt stays
        // hidden.
        if (HanumanJiAction.StartFromVideoAd)
        {
            TapNow.SetActive(false);
        }
        else
        {
            TapNow.SetActive(true);

        }
        Instance = this;
        if (PlayerPrefs.GetInt("Sound") == 0)
        {
            // Plays Levels[0] when sound is on, without changing the volume.
            GameObject.Find("SoundManager").GetComponent<AudioSource>().clip = GameObject.Find("SoundManager").GetComponent<SoundManager>().Levels[0];

            if (!GameObject.Find("SoundManager").GetComponent<AudioSource>().isPlaying)
            {
                GameObject.Find("SoundManager").GetComponent<AudioSource>().Play();
            }
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.LeftArrow))
        {

            // The arrow keys skip the run-state check that SkyHit and GroundHit apply.
            HanumanAnim.SetTrigger("SkyHit");
        }


        if (Input.GetKeyDown(KeyCode.RightArrow))
        {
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


    public void SkyHit()
    {
        if (HanumanAnim.GetCurrentAnimatorStateInfo(0).IsTag("run"))
        {
            HanumanAnim.SetTrigger("SkyHit");
        }
    }

    public void GroundHit()
    {
        if (HanumanAnim.GetCurrentAnimatorStateInfo(0).IsTag("run"))
        {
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
        yield return new WaitForSeconds(0);
        // isJumpCollide picks the crash animation: it sets the JumpCollider bool when true and
        // fires EnemyCollide otherwise. This class only reads the flag.
        if (isJumpCollide)
        {
            HanumanAnim.SetBool ("JumpCollider", true);
        }
        else
        {
            HanumanAnim.SetTrigger("EnemyCollide");
        }
        GameObject.Find("AudioManager").GetComponent<AudioSource>().clip = GameObject.Find("AudioManager").GetComponent<AudioManager>().SFXSound[7];
        GameObject.Find("AudioManager").GetComponent<AudioSource>().Play();
        for (int i = 0; i < StopEnvironment.Length; i++)
        {
            StopEnvironment[i].GetComponent<EnvormentMovement>().enabled = false;
        }
        GameObject[] enemy = GameObject.FindGameObjectsWithTag("enemy");
        for (int i = 0; i < enemy.Length; i++)
        {
            enemy[i].GetComponent<EnemyMovement>().enabled = false;
        }
        isGameEnd = true;
		yield return new WaitForSeconds (1f);
		GaveOver.SetActive (true);
    }

    void OnTriggerEnter(Collider other)
    {
        Debug.Log(other.gameObject.name);
        if (other.gameObject.tag == "enemy" && !isGameEnd)
        {
            Gada.GetComponent<SphereCollider>().enabled = false;
            // Only an enemy object named exactly "GroundEnemy" plays its hit animation; any enemy
            // still starts the end sequence.
            if (other.gameObject.name == "GroundEnemy")
            {
                other.gameObject.GetComponent<Animator>().SetTrigger("EnemyHitHanuman");
            }
           StartCoroutine(HunmanJiWaitTime());
        }

    }
}
