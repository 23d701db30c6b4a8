/*
 * Spawns a random coin prefab ahead of HanumanJi every three seconds, choosing the prefab folder
 * and how many variants there are by the active scene's name. Start stores the instance and begins
 * the loop. Each WaitTime pass spawns one coin, waits, then starts a fresh pass. Setting isGameEnd
 * ends the chain at the next pass.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
public class CoinGeneration : MonoBehaviour
{
    public static CoinGeneration Instance;
    public GameObject HanumanJi;
    int random;

    // Use this for initialization
    void Start()
    {
        Instance = this;
        StartCoroutine(WaitTime());
    }

    IEnumerator WaitTime()
    {
        if (!isGameEnd)
        {
            if (SceneManager.GetActiveScene().name == "Level_1")
            {
                // Integer Random.Range excludes its upper bound, so this picks 1 to 7; a roll of 3
                // loads Prefab/Coins/Level_1/Coin_3.
                random = Random.Range(1, 8);
                GameObject go = Instantiate(Resources.Load("Prefab/Coins/Level_1/Coin_" + random), HanumanJi.transform.position + HanumanJi.transform.forward * 5, Quaternion.identity) as GameObject;
                go.transform.eulerAngles = new Vector3(0, 0, 90);
            }
            else if (SceneManager.GetActiveScene().name == "Level_2")
            {
                random = Random.Range(1, 5);
                GameObject go = Instantiate(Resources.Load("Prefab/Coins/Level_2/Coin_" + random), HanumanJi.transform.position + HanumanJi.transform.forward * 6, Quaternion.identity) as GameObject;
                go.transform.eulerAngles = new Vector3(0, 0, 90);
            }
            else if (SceneManager.GetActiveScene().name == "Level_3")
            {
                random = Random.Range(1, 5);
                GameObject go = Instantiate(Resources.Load("Prefab/Coins/Level_3/Coin_" + random), HanumanJi.transform.position + HanumanJi.transform.forward * 5, Quaternion.identity) as GameObject;
                go.transform.eulerAngles = new Vector3(0, 0, 90);
            }
            // Any other scene name spawns nothing, but the loop still keeps waiting and repeating.
            float coinGenerationWaitTime = 3.0f;

            yield return new WaitForSeconds(coinGenerationWaitTime);
            StartCoroutine(WaitTime());
        }
    }
    /// <summary>
    /// Read only when a pass begins, so setting it stops coins from the next pass onward without
    /// cutting short the current wait.
    /// </summary>
    internal bool isGameEnd = false;
}
