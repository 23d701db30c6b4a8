/*
 * Handles mace contacts without a tag check. Ground enemies are struck during GroundAction_1 or
 * GroundAction_2, any stone is struck, and SkyEnemy is struck during SkyHit. A matched strike
 * disables a collider and starts IsHitWaitTime, which plays the reaction and sound, hides child 0
 * for one second, then destroys the enemy. IsHit keeps other contacts out meanwhile.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GadaCollider_level2 : MonoBehaviour
{

    public GameObject HanumanJi;
    public GameObject Hanumanji_mainRoot;
    public GameObject Score;

    bool IsHit = false;

    public Animator HanumanAnim;

    public static int maxScore = 0;

    // Start is called before the first frame update
    void Start()
    {
    }

    private void OnTriggerEnter(Collider other)
    {

        if(!IsHit)
        {
            IsHit = true;
            if (IsHit)
            {
                // The stone(Clone) name is checked outside the state test, so a stone is struck in
                // any animation state.
                if ((HanumanAnim.GetCurrentAnimatorStateInfo(0).IsName("GroundAction_1") || HanumanAnim.GetCurrentAnimatorStateInfo(0).IsName("GroundAction_2")) && (other.gameObject.name == "GroundEnemy(Clone)" || other.gameObject.name == "enemyOnce") || other.gameObject.name == "stone(Clone)")
                {
                    // This path disables the BoxCollider on Hanumanji_mainRoot. The sky path below
                    // disables HanumanJi's CapsuleCollider instead.
                    Hanumanji_mainRoot.GetComponent<BoxCollider>().enabled = false;
                    StartCoroutine(IsHitWaitTime(other.gameObject));
                    return;
                }
                else if (HanumanAnim.GetCurrentAnimatorStateInfo(0).IsName("SkyHit") && other.gameObject.name == "SkyEnemy")
                {
                    HanumanJi.GetComponent<CapsuleCollider>().enabled = false;
                    StartCoroutine(IsHitWaitTime(other.gameObject));
                    return;
                }
            }
            // Nothing was struck, so the next contact may strike.
            IsHit = false;
        }
    }

    IEnumerator IsHitWaitTime(GameObject other)
    {
        if (HanumanAnim.GetCurrentAnimatorStateInfo(0).IsName("GroundAction_1"))
        {
            other.GetComponent<Animator>().SetTrigger("GroundHit_1");
        }
        else if (HanumanAnim.GetCurrentAnimatorStateInfo(0).IsName("GroundAction_2"))
        {
            other.GetComponent<Animator>().SetTrigger("GroundHit_2");
        }
        else if (HanumanAnim.GetCurrentAnimatorStateInfo(0).IsName("SkyHit"))
        {
            // A stone struck while none of these three states is playing sets no trigger.
            other.GetComponent<Animator>().SetTrigger("SkyAction_1");
        }

        GameObject.Find("AudioManager").GetComponent<AudioSource>().clip = GameObject.Find("AudioManager").GetComponent<AudioManager>().SFXSound[1];
        GameObject.Find("AudioManager").GetComponent<AudioSource>().Play();

        // Child 0 is hidden on every hit here, not only on ground hits.
        other.transform.GetChild(0).gameObject.SetActive(false);
        yield return new WaitForSeconds(1);
        other.transform.GetChild(0).gameObject.SetActive(true);

        Destroy(other.gameObject);

        // Cleared before the 0.05-second wait, so a new strike can start before the BoxCollider is
        // back.
        IsHit = false;

        yield return new WaitForSeconds(0.05f);
        Hanumanji_mainRoot.GetComponent<BoxCollider>().enabled = true;
    }
}
