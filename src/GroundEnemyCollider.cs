/*
 * Any object entering this trigger sets IsGroundEnemyCollide on HanumanJiAction_2's instance.
 */
using UnityEngine;

public class GroundEnemyCollider : MonoBehaviour
{
    public GameObject Gada;

    private void OnTriggerEnter(Collider other)
    {
        HanumanJiAction_2.Instance.IsGroundEnemyCollide = true;
        
    }
}
