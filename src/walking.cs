using UnityEngine;

public class walking : MonoBehaviour
{
    Animator animator;

    void Start()
    {
        animator = GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {
        // The value lies in -1 to 1. The Animator needs a float parameter named "jumps".
        float v = Input.GetAxis("Vertical");
        animator.SetFloat("jumps", v);
    }
}
