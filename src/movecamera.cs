using UnityEngine;

public class movecamera : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Moves 0.5 units per second along the negative right axis of the main camera, not along
		// this object's own axes.
		transform.Translate(Vector3.right * Time.deltaTime * -0.5f, Camera.main.transform);
	}
}
