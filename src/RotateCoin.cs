/*
 * Spins the coin at 100 degrees per second, independent of frame rate: about the local Y axis in
 * Level_3 and about X in every other scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class RotateCoin : MonoBehaviour
{

    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (SceneManager.GetActiveScene().name == "Level_3")
        {
            transform.Rotate(Vector3.up * Time.deltaTime * 100f);
        }
        else
        {
            transform.Rotate(Vector3.right * Time.deltaTime * 100f);
        }
    }
}
