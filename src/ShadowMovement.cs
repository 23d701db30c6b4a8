using UnityEngine;

public class ShadowMovement : MonoBehaviour
{


    public float speed;
    public GameObject enemy;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
		this.transform.Translate(Vector3.forward * speed * Time.deltaTime);
		this.transform.position= new Vector3(enemy.transform.position.x,0,enemy.transform.position.z);
    }
}
