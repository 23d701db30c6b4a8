/*
 * Keeps a single music source alive across scene loads: the first instance becomes Instance, later
 * ones destroy themselves, and Menu reads Menu_Sound from it.
 */
using UnityEngine;

public class SoundManager : MonoBehaviour
{
    private static SoundManager Instance;


    public AudioClip Menu_Sound;
    public AudioClip[] Levels;

    void Awake()
    {
        if (!Instance)
        {
            Instance = this; 
        }
        else
        {
            Destroy(gameObject);
        }
        DontDestroyOnLoad(gameObject);
    }

    void Update()
    {
        
    }
}
