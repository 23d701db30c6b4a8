/*
 * Spawns at most one obstacle every 2 to 2.5 seconds, loaded from Resources and placed 7 units
 * ahead of HanumanJi, facing it. Nothing spawns while enemy_first or weapon_first is still
 * assigned, or after CoinGeneration reports the game has ended. A ground enemy is tracked in
 * GroundEnemy, and while it exists the whole cycle is skipped. The loop keeps going because
 * WaitTime starts a fresh copy of itself at its end, and Start sets the static Instance handle.
 */
using UnityEngine;
using System.Collections;
public class EnemyGeneration : MonoBehaviour
{
    public static EnemyGeneration Instance;

    public GameObject HanumanJi;
    public GameObject enemy_first;
    public GameObject weapon_first;
    GameObject GroundEnemy;
    void Start()
    {
        Instance = this;
        StartCoroutine(WaitTime());
    }

    IEnumerator WaitTime()
    {
        float enemyGenerationWaitTime = Random.Range(2f, 2.5f);
        yield return new WaitForSeconds(enemyGenerationWaitTime);
        if (enemy_first == null && weapon_first == null && CoinGeneration.Instance.isGameEnd == false)
        {
            // The integer overload of Random.Range excludes its upper bound, so which_enemy is 1
            // to 5, each with a one-in-five chance: 5 is the ground enemy and 1 to 4 are weapons.
            int which_enemy = Random.Range(1, 6);
            // Unity reports a destroyed object as null, so a new spawn happens only once the
            // previous ground enemy is gone.
            if (GroundEnemy == null)
            {
                if (which_enemy == 5)
                {
                    GroundEnemy = Instantiate(Resources.Load("Prefab/L1_Enemy/GroundEnemy"), HanumanJi.transform.position + HanumanJi.transform.forward * 5f, Quaternion.identity) as GameObject;
                    // x and z come from HanumanJi and y from the freshly instantiated object, then
                    // the whole position is pushed 7 units along HanumanJi's forward, replacing
                    // the 5-unit spawn offset.
                    GroundEnemy.transform.position = new Vector3(HanumanJi.transform.position.x, GroundEnemy.transform.position.y, HanumanJi.transform.position.z) + HanumanJi.transform.forward * 7f;
                    // A yaw of 180 degrees turns the spawned object to face world -z, back toward
                    // the player.
                    GroundEnemy.transform.eulerAngles = new Vector3(0, 180, 0f);
                }
                if (which_enemy == 1)
                {
                    GameObject axe = Instantiate(Resources.Load("Prefab/L1_Enemy/axe"), HanumanJi.transform.position + HanumanJi.transform.forward * 5f, Quaternion.identity) as GameObject;
                    // Weapons are dropped to y = 0 at the same 7-unit lead; fire below uses y =
                    // 0.18 instead.
                    axe.transform.position = new Vector3(HanumanJi.transform.position.x, 0, HanumanJi.transform.position.z) + HanumanJi.transform.forward * 7f;
                    axe.transform.eulerAngles = new Vector3(0, 180, 0f);
                }
                else if (which_enemy == 2)
                {
                    GameObject hammer = Instantiate(Resources.Load("Prefab/L1_Enemy/hammer"), HanumanJi.transform.position + HanumanJi.transform.forward * 5f, Quaternion.identity) as GameObject;
                    hammer.transform.position = new Vector3(HanumanJi.transform.position.x, 0, HanumanJi.transform.position.z) + HanumanJi.transform.forward * 7f;
                    hammer.transform.eulerAngles = new Vector3(0, 180, 0f);
                }
                else if (which_enemy == 3)
                {
                    GameObject spikey_mace = Instantiate(Resources.Load("Prefab/L1_Enemy/spikey mace"), HanumanJi.transform.position + HanumanJi.transform.forward * 5f, Quaternion.identity) as GameObject;
                    spikey_mace.transform.position = new Vector3(HanumanJi.transform.position.x, 0, HanumanJi.transform.position.z) + HanumanJi.transform.forward * 7f;
                    spikey_mace.transform.eulerAngles = new Vector3(0, 180, 0f);
                }
                else if(which_enemy == 4)
                {
                    GameObject fire = Instantiate(Resources.Load("Prefab/L1_Enemy/Fire"), HanumanJi.transform.position + HanumanJi.transform.forward * 5f, Quaternion.identity) as GameObject;
                    fire.transform.position = new Vector3(HanumanJi.transform.position.x, 0.18f, HanumanJi.transform.position.z) + HanumanJi.transform.forward * 7f;
                    fire.transform.eulerAngles = new Vector3(0, 180, 0f);
                }
            }
        }
        // Each pass starts a new coroutine and then ends, so exactly one timer runs at a time
        // until this component stops.
        StartCoroutine(WaitTime());
    }
}
