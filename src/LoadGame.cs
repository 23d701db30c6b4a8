/*
 * Loads the scene named Menu three seconds after this scene starts, through Invoke.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class LoadGame : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
        Invoke("StartGame",3);
    }

    void StartGame()
    {
        
        SceneManager.LoadScene("Menu");
    }
}
