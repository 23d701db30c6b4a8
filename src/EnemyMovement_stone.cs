/*
 * Moves the object along its local forward at speed units per second and deactivates it, not
 * destroys it, once world z falls below EnemyDistroyCheckPoint.
 */
using UnityEngine;

public class EnemyMovement_stone : MonoBehaviour
{
    public float speed;
    public float EnemyDistroyCheckPoint;
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        transform.Translate(Vector3.forward * speed * Time.deltaTime);

        if (transform.position.z < EnemyDistroyCheckPoint)
        {
            gameObject.SetActive(false);
        }
    }
}
