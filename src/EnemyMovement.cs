/*
 * Moves the object along its own forward axis at speed units per second and destroys it once world
 * z drops below a per-scene limit: -5 in Level_1 and Level_3, 0 in Level_2.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class EnemyMovement : MonoBehaviour
{
    public float speed;
  
    void Start()
    {
      
    }

    // Update is called once per frame
    void Update()
    {
        // Translate works in local space by default, so a 180-degree yaw moves the object toward
        // -z.
        transform.Translate(Vector3.forward * speed * Time.deltaTime);

        if (SceneManager.GetActiveScene().name == "Level_1")
        {
            if (transform.position.z < -5)
            {
                Destroy(gameObject);
            }
        }
        else if(SceneManager.GetActiveScene().name == "Level_2")
        {
            if (transform.position.z < 0)
            {
                Destroy(gameObject);
            }
        }
        else if (SceneManager.GetActiveScene().name == "Level_3")
        {
            if (transform.position.z < -5)
            {
                Destroy(gameObject);
            }
        }
    }
}
