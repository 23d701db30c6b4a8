/*
 * Spins the object at speed degrees per second about one axis, chosen by the first true flag in
 * the order x, y, z, oppositeDirection (the last one turns about -Z); with no flag set it stays
 * still.
 */
using UnityEngine;

public class WeeaponRotation : MonoBehaviour
{
    public bool x, y, z, oppositeDirection;
    public float speed;


    void Start()
    {
    }
    void Update()
    {
        if (x)
        {
            transform.Rotate(Vector3.right * speed * Time.deltaTime);
        }
        else if (y)
        {
            transform.Rotate(Vector3.up * speed * Time.deltaTime);

        }
        else if (z)
        {
            transform.Rotate(Vector3.forward * speed * Time.deltaTime);

        }
        else if (oppositeDirection)
        {
            transform.Rotate(Vector3.back * speed * Time.deltaTime);

        }
    }
}
