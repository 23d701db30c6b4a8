using UnityEngine;

/// <summary>
/// Moves a coin along its local forward axis and removes it once it passes a z limit.
/// </summary>
public class CoinMovement : MonoBehaviour {
	public float speed;
	public float EnemyDistroyCheckPoint;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		transform.Translate(Vector3.forward * speed * Time.deltaTime);

        // The coin is removed only if its movement takes world z below the checkpoint, so the sign
        // of speed and the checkpoint value must match.
        if (transform.position.z < EnemyDistroyCheckPoint)
		{
			Destroy(gameObject);
		}
	}
}
