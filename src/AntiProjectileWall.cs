/*
 * Any collider tagged Projectile that enters this trigger is destroyed, and an explosion instance
 * is left where it was.
 */
using UnityEngine;

public class AntiProjectileWall : MonoBehaviour
{
public GameObject explosion;

public void OnTriggerEnter2D(Collider2D other)
{
    if(other.tag == "Projectile")
    {
        Instantiate(explosion, other.transform.position, other.transform.rotation);
        Destroy(other.gameObject);
    }
}
}
