/*
 * Handles the mace's trigger contacts. When a contact tagged "enemy" arrives while no strike is
 * running, and the enemy's name matches the animation state playing on layer 0 of HanumanAnim, a
 * strike coroutine runs. IsHit and the disabled capsule collider on HanumanJi block further
 * strikes until that coroutine ends.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GadaCollider : MonoBehaviour
{

    public GameObject HanumanJi;
    public GameObject Score;

    /// <summary>
    /// Cleared only when IsHitWaitTime finishes, or at once if a contact matches nothing.
    /// </summary>
    bool IsHit = false;

    public Animator HanumanAnim;

    static int maxScore = 0;

    // Start is called before the first frame update
    void Start()
    {
    }

    private void OnTriggerEnter(Collider other)
    {
        Debug.Log(other.gameObject.tag);
        if ((other.gameObject.tag == "enemy") && (!IsHit))
        {
            IsHit = true;
            if (IsHit)
            {
                // Ground states pair only with ground enemy names, and SkyHit only with SkyEnemy,
                // so a swing in the wrong state leaves the enemy untouched.
                if (HanumanAnim.GetCurrentAnimatorStateInfo(0).IsName("GroundAction_1") || HanumanAnim.GetCurrentAnimatorStateInfo(0).IsName("GroundAction_2"))
                {
                    if (other.gameObject.name == "GroundEnemy(Clone)" || other.gameObject.name == "enemyOnce")
                    {
                        HanumanJi.GetComponent<CapsuleCollider>().enabled = false;
                        // Returning here keeps IsHit true, and the coroutine clears it.
                        StartCoroutine(IsHitWaitTime(other.gameObject));
                        return;
                    }
                }
                else if (HanumanAnim.GetCurrentAnimatorStateInfo(0).IsName("SkyHit"))
                {
                    if (other.gameObject.name == "SkyEnemy")
                    {
                        HanumanJi.GetComponent<CapsuleCollider>().enabled = false;
                        StartCoroutine(IsHitWaitTime(other.gameObject));
                        return;
                    }
                }
            }
            // Nothing was struck, so the next contact may strike.
            IsHit = false;
        }
    }

    /// <summary>
    /// Chooses the enemy's trigger from Hanuman's current state (for example, GroundAction_2 sets
    /// GroundHit_2), plays the hit sound, then destroys the enemy.
    /// </summary>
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
            other.GetComponent<Animator>().SetTrigger("SkyHit");
        }

        GameObject.Find("AudioManager").GetComponent<AudioSource>().clip = GameObject.Find("AudioManager").GetComponent<AudioManager>().SFXSound[1];
        GameObject.Find("AudioManager").GetComponent<AudioSource>().Play();

        // On ground hits child 0 is hidden for 0.75 seconds. The state is read again after the
        // wait, so the two checks can differ.
        if (!HanumanAnim.GetCurrentAnimatorStateInfo(0).IsName("SkyHit"))
        {
            other.transform.GetChild(0).gameObject.SetActive(false);
        }
        yield return new WaitForSeconds(0.75f);
        if (!HanumanAnim.GetCurrentAnimatorStateInfo(0).IsName("SkyHit"))
        {
            other.transform.GetChild(0).gameObject.SetActive(true);
        }

        Destroy(other.gameObject);

        yield return new WaitForSeconds(0.05f);
        // The collider returns 0.05 seconds after the destroy, and only then is IsHit cleared.
        HanumanJi.GetComponent<CapsuleCollider>().enabled = true;
        IsHit = false;
    }
}
