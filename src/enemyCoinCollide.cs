/*
 * Destroys any object tagged coin or diamond that enters this trigger; others are ignored.
 */
using UnityEngine;

public class enemyCoinCollide : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}

	void OnTriggerEnter(Collider other)
	{
        if (other.gameObject.tag == "coin" || other.gameObject.tag == "diamond")
		{
			Destroy (other.gameObject);
		}
	}
}
