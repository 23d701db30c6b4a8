/*
 * Spawns level-three enemies ahead of the player object on a repeating random timer. Each pass
 * waits 2 to 2.5 seconds and spawns only while enemy_first is gone and the game is still running.
 * Only the flying enemy is kept in a field, and while it exists neither enemy type spawns.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class EnemyGeneration_3 : MonoBehaviour
{
    public static EnemyGeneration Instance;
    public GameObject HanumanJi;
    public GameObject enemy_first;
    private GameObject DevilFly;
    // Use this for initialization
    void Start()
    {

        StartCoroutine(WaitTime());
    }

    IEnumerator WaitTime()
    {

        float enemyGenerationWaitTime = UnityEngine.Random.Range(2, 2.5f);

        yield return new WaitForSeconds(enemyGenerationWaitTime);
        if (enemy_first == null && CoinGeneration.Instance.isGameEnd == false)
        {
            // number is 1 or 2, because the integer upper bound is excluded; 1 spawns the flying
            // enemy and 2 the stone monster.
            int number = UnityEngine.Random.Range(1, 3);
            if (DevilFly == null)
            {
                if (number == 1)
                {
                    DevilFly = Instantiate(Resources.Load("Prefab/L3_Enemy/devil fly", typeof(GameObject)), HanumanJi.transform.position + HanumanJi.transform.forward * 5f, Quaternion.identity) as GameObject;
                    // The flying enemy keeps its prefab height and is placed 7 units ahead at the
                    // player's x and z; the stone monster below is set to height 0.
                    DevilFly.transform.position = new Vector3(HanumanJi.transform.position.x, DevilFly.transform.position.y, HanumanJi.transform.position.z) + HanumanJi.transform.forward * 7f;
                    DevilFly.transform.eulerAngles = new Vector3(0, 180, 0);
                }
                else if (number == 2)
                {
                    GameObject StoneMonster = (GameObject)Instantiate(Resources.Load("Prefab/L3_Enemy/StoneMonster", typeof(GameObject)), HanumanJi.transform.position + HanumanJi.transform.forward * 5f, Quaternion.identity);
                    StoneMonster.transform.position = new Vector3(HanumanJi.transform.position.x, 0, HanumanJi.transform.position.z) + HanumanJi.transform.forward * 7f;
                    StoneMonster.transform.eulerAngles = new Vector3(0, 180, 0);
                }


            }
        }
        // Restarting here keeps the loop going after the game ends, only without spawning.
        StartCoroutine(WaitTime());
    }
}
