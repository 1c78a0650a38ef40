/*
 * Sets the body's velocity once at start to speed units per second toward negative x.
 */
using UnityEngine;

public class ProjectilesMover : MonoBehaviour
{

public float speed;

private Rigidbody2D rb;
    void Start()
    {
     rb = GetComponent<Rigidbody2D>();   
     rb.velocity = new Vector2(-1,0)*speed;   
    }
}
