/*
 * Destroys any object tagged Trash that enters this object's trigger collider.
 */
using UnityEngine;

public class AntiTrash : MonoBehaviour
{
public void OnTriggerEnter2D(Collider2D other)
{
    if(other.tag == "Trash")
    {
        Destroy(other.gameObject);
    }
} 
}
