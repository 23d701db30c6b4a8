/*
 * Strikes any contact tagged "enemy" or "enemyStone": the SphereCollider on HanumanJi is disabled
 * while IsHitWaitTime runs. The touching collider sits two levels below the enemy root, which
 * holds the Animator and is what gets destroyed.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GadaCollider_level_3 : MonoBehaviour
{
    public GameObject HanumanJi;
    public GameObject Score;

    bool IsHit = false;

    public Animator HanumanAnim;

    static int maxScore = 0;

    // Start is called before the first frame update
    void Start()
    {
    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "enemy" || other.gameObject.tag =="enemyStone")
        {
            if (!IsHit)
            {
                IsHit = true;
                if (IsHit)
                {
                    HanumanJi.GetComponent<SphereCollider>().enabled = false;
                    StartCoroutine(IsHitWaitTime(other.gameObject));
                }
            }
        }
    }

    IEnumerator IsHitWaitTime(GameObject other)
    {
        other.transform.parent.parent.GetComponent<Animator>().SetTrigger("SkyHit");

        GameObject.Find("AudioManager").GetComponent<AudioSource>().clip = GameObject.Find("AudioManager").GetComponent<AudioManager>().SFXSound[1];
        GameObject.Find("AudioManager").GetComponent<AudioSource>().Play();

        // After 0.6 seconds IsHit is cleared and the root destroyed. The collider returns 0.05
        // seconds later.
        yield return new WaitForSeconds(0.6f);

        IsHit = false;
        Destroy(other.transform.parent.parent.gameObject);

        yield return new WaitForSeconds(0.05f);
        HanumanJi.GetComponent<SphereCollider>().enabled = true;
    }
}
