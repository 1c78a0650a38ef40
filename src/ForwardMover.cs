/*
 * Sets the Rigidbody2D's velocity to speed along +x once, at Start.
 */
using UnityEngine;

public class ForwardMover : MonoBehaviour
{
    public float speed;
    private Rigidbody2D rb;

    private void Start()
    {
        rb = GetComponent<Rigidbody2D>();
        rb.velocity = new Vector2(1, 0) * speed;
    }
}
