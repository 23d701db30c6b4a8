/*
 * Spawns level-two obstacles ahead of the player object on a repeating random timer. Each pass
 * waits 2 to 2.5 seconds. If enemy_first is gone and CoinGeneration reports the game still
 * running, it rolls a number and loads the matching prefab from Resources. Only the ground enemy
 * is kept in a field, and no obstacle of any kind spawns while it still exists.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class EnemyGeneration_2 : MonoBehaviour {

    public GameObject HanumanJi;
    public static EnemyGeneration Instance;
    public GameObject enemy_first;
    private GameObject GroundEnemy;
    // Use this for initialization
    void Start () {

        StartCoroutine(WaitTime());
    }

    IEnumerator WaitTime()
    {
        
        // The float overload of Random.Range gives any delay from 2 to 2.5 seconds.
        float enemyGenerationWaitTime = UnityEngine.Random.Range(2, 2.5f);

        yield return new WaitForSeconds(enemyGenerationWaitTime);
        if (enemy_first==null&&CoinGeneration.Instance.isGameEnd == false)
        {
            // The integer overload excludes its upper bound, so number is 1, 2 or 3 with equal
            // chance: 3 is the ground enemy, 1 a stone, 2 a hammer.
            int number = UnityEngine.Random.Range(1, 4);
            // Unity reports a destroyed object as null, so spawning resumes once the tracked
            // ground enemy is destroyed.
            if (GroundEnemy == null)
            {
                if (number == 3)
                {
                    GroundEnemy = Instantiate(Resources.Load("Prefab/L2_Enemy/GroundEnemy", typeof(GameObject)), HanumanJi.transform.position + HanumanJi.transform.forward * 5f, Quaternion.identity) as GameObject;
                    // The spawn moves from 5 to 7 units ahead of the player and keeps the prefab's
                    // own height; a player at (0,0,10) facing +z puts it at (0, y, 17).
                    GroundEnemy.transform.position = new Vector3(HanumanJi.transform.position.x, GroundEnemy.transform.position.y, HanumanJi.transform.position.z) + HanumanJi.transform.forward * 7f;
                    GroundEnemy.transform.eulerAngles = new Vector3(0, 180, 0);
                }
                if (number == 1)
                {
                    GameObject stone_2 = (GameObject)Instantiate(Resources.Load("Prefab/L2_Enemy/stone_2", typeof(GameObject)), HanumanJi.transform.position + HanumanJi.transform.forward * 5f, Quaternion.identity);
                    // Unlike the ground enemy, stones and hammers are pinned to height 0.
                    stone_2.transform.position = new Vector3(HanumanJi.transform.position.x, 0, HanumanJi.transform.position.z) + HanumanJi.transform.forward * 7f;
                    stone_2.transform.eulerAngles = new Vector3(0, 180, 0);
                }
                else if (number == 2)
                {
                    GameObject hammer = (GameObject)Instantiate(Resources.Load("Prefab/L2_Enemy/hammer", typeof(GameObject)), HanumanJi.transform.position + HanumanJi.transform.forward * 5f, Quaternion.identity);
                    hammer.transform.position = new Vector3(HanumanJi.transform.position.x, 0, HanumanJi.transform.position.z) + HanumanJi.transform.forward * 7f;
                    hammer.transform.eulerAngles = new Vector3(0, 180, 0);
                }


            }
        }
        // Each pass starts a fresh coroutine, so the loop runs for the object's whole life and
        // only the checks above stop new spawns.
        StartCoroutine(WaitTime());
    }
}
