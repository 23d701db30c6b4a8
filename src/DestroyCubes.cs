/*
 * On trigger contact with an object named "GroundEnemy(Clone)", turns off Gada's SphereCollider,
 * fires that enemy's "EnemyHitHanuman" animation trigger and starts HanumanJiAction_2's wait
 * coroutine.
 */
using UnityEngine;

public class DestroyCubes : MonoBehaviour
{
    public Animator HanumanAnim;
    public GameObject Gada;
    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.name == "GroundEnemy(Clone)")
        {
            Gada.GetComponent<SphereCollider>().enabled = false;
            other.gameObject.GetComponent<Animator>().SetTrigger("EnemyHitHanuman");
            StartCoroutine(HanumanJiAction_2.Instance.HunmanJiWaitTime());
            
        }
    }
}
