using UnityEngine;

public class StoneMonsterMovement : MonoBehaviour
{


    public float speed;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        this.transform.Translate(Vector3.forward * speed * Time.deltaTime);
        this.transform.Translate(Vector3.up*speed/5 * Time.deltaTime);
    }
}
