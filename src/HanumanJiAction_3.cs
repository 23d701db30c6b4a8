/*
 * Drives the player character in the third level. Taps and the left and right arrow keys fire the
 * two ground attacks. Touching an object tagged enemy or enemyStone while the game is running
 * empties health and sets CoinGeneration's game-end flag at once. It then starts HunmanJiWaitTime,
 * which stops movement on the environment, coins and enemies, removes weapons and shows the
 * game-over object after one second.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class HanumanJiAction_3 : MonoBehaviour
{

    public GameObject HanumanJi;
    public GameObject Gada;
    public Animator HanumanAnim;
    public GameObject[] StopEnvironment;
    public GameObject Score;
    public GameObject GameOver;
    public GameObject TapNow;
    public static bool StartFromVideoAd;
    public static HanumanJiAction_3 Instance = null;
    private bool IsPressed;
    private bool isTouch;
    public GameObject enemy_1;
    public GameObject enemy_2;
    public GameObject stoneFirst;
    private bool IsCOllideWithEnemy;
    bool IsHit;
    GameObject enemy;


    // Use this for initialization
    void Start()
    {
        Instance = this;
        if (PlayerPrefs.GetInt("Sound") == 0)
        {
            // Plays Levels[2] at volume 0.4 when sound is on, unless music is already playing.
            GameObject.Find("SoundManager").GetComponent<AudioSource>().clip = GameObject.Find("SoundManager").GetComponent<SoundManager>().Levels[2];
            GameObject.Find("SoundManager").GetComponent<AudioSource>().volume = 0.4f;

            if (!GameObject.Find("SoundManager").GetComponent<AudioSource>().isPlaying)
            {
                GameObject.Find("SoundManager").GetComponent<AudioSource>().Play();
            }
        }
    }

    // Update is called once per frame
    void Update()
    {
        // The arrow keys fire the attacks directly without checking the run state, unlike the tap
        // handlers below.
        if (Input.GetKeyDown(KeyCode.LeftArrow))
        {

            HanumanAnim.SetTrigger("GroundAction_1");
        }


        if (Input.GetKeyDown(KeyCode.RightArrow))
        {
            HanumanAnim.SetTrigger("GroundAction_2");
        }
    }


    public void SkyHit()
    {
        if (HanumanAnim.GetCurrentAnimatorStateInfo(0).IsTag("run"))
        {
            // In this level the sky input plays the first ground attack and the ground input the
            // second, each with sound effect 0.
            HanumanAnim.SetTrigger("GroundAction_1");
            GameObject.Find("AudioManager").GetComponent<AudioSource>().clip = GameObject.Find("AudioManager").GetComponent<AudioManager>().SFXSound[0];
            GameObject.Find("AudioManager").GetComponent<AudioSource>().Play();
        }
    }

    public void GroundHit()
    {
        if (HanumanAnim.GetCurrentAnimatorStateInfo(0).IsTag("run"))
        {
            HanumanAnim.SetTrigger("GroundAction_2");
            GameObject.Find("AudioManager").GetComponent<AudioSource>().clip = GameObject.Find("AudioManager").GetComponent<AudioManager>().SFXSound[0];
            GameObject.Find("AudioManager").GetComponent<AudioSource>().Play();

        }
    }

    public IEnumerator HunmanJiWaitTime()
    {
        yield return new WaitForSeconds(0);
        HanumanAnim.SetTrigger("EnemyCollide");
        GameObject.Find("AudioManager").GetComponent<AudioSource>().clip = GameObject.Find("AudioManager").GetComponent<AudioManager>().SFXSound[7];
        GameObject.Find("AudioManager").GetComponent<AudioSource>().Play();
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
            // The enemy tag sits on a child two levels below the object that moves, so the
            // movement script is reached through parent.parent. A tagged object with fewer
            // ancestors throws here.
            enemy[i].transform.parent.parent.GetComponent<EnemyMovement>().enabled = false;
        }
        GameObject[] enemyStone = GameObject.FindGameObjectsWithTag("enemyStone");
        for (int i = 0; i < enemyStone.Length; i++)
        {
            // Stone monsters are stopped the same way, using their own movement script.
            enemyStone[i].transform.parent.parent.GetComponent<StoneMonsterMovement>().enabled = false;
        }



        GameObject[] weapon = GameObject.FindGameObjectsWithTag("weapon");
        for (int i = 0; i < weapon.Length; i++)
        {
            Destroy(weapon[i]);
        }
		yield return new WaitForSeconds (1f);
		GameOver.SetActive (true);
    }

    void OnTriggerEnter(Collider other)
    {
        Debug.Log(other.gameObject.name);
        if ((other.gameObject.tag == "enemy" || other.gameObject.tag == "enemyStone") && CoinGeneration.Instance.isGameEnd == false)
        {
			HanumanCoinCollider.Instance.health.fillAmount=0;
            Gada.GetComponent<SphereCollider>().enabled = false;
			// The end flag is set before the sequence starts, so a second collision in later
			// frames fails the check above and starts no second sequence.
			CoinGeneration.Instance.isGameEnd = true;
			StartCoroutine (HunmanJiWaitTime ());

        }
       

    }
}
