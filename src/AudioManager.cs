using UnityEngine;

/// <summary>
/// Keeps one instance alive across scene loads. Other scripts find it by the object name
/// "AudioManager".
/// </summary>
public class AudioManager : MonoBehaviour {

    static AudioManager Instance;
    public AudioClip[] SFXSound;
    // Use this for initialization
    void Awake () {
        // The first instance to wake becomes the kept copy.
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
	
	// Update is called once per frame
	void Update () {
		
	}
}
