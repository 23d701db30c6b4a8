/*
 * Scrolls two environment pieces backward each frame and leapfrogs them: a piece whose z passes
 * below CheckPoint is moved Distance ahead of the other piece.
 */
using UnityEngine;

public class EnvormentMovement : MonoBehaviour
{
    public static EnvormentMovement Instance;
    public GameObject FirstPart;
    public GameObject SecondPart;
    public float CheckPoint;
    public float Distance;
    public float speed;
    void Start()
    {
        Instance = this;
    }

    // Update is called once per frame
    void Update()
    {
        FirstPart.transform.Translate(Vector3.back * speed * Time.deltaTime);
        SecondPart.transform.Translate(Vector3.back * speed * Time.deltaTime);

        if (FirstPart.transform.position.z < CheckPoint)
        {
            // The direction runs from SecondPart toward this object; with this object at z 100 and
            // SecondPart at z 40 it is +z, so FirstPart lands at z 40 + Distance. The else means
            // only one piece moves per frame.
            FirstPart.transform.position = (transform.position - SecondPart.transform.position).normalized * Distance + SecondPart.transform.position;
        }
        else if (SecondPart.transform.position.z < CheckPoint)
        {
            SecondPart.transform.position = (transform.position - FirstPart.transform.position).normalized * Distance + FirstPart.transform.position;
        }
    }
}
