/*
 * Sets the animator's OnButton flag once a Box-tagged object enters the trigger, and this script
 * never clears it.
 */
using UnityEngine;

public class Button : MonoBehaviour
{
    Animator anim;

    private void Start()
    {
        anim = GetComponent<Animator>();
    }
    public void OnTriggerEnter2D(Collider2D other) {
        if(other.tag == "Box")
        {
            anim.SetBool("OnButton", true);
        }
    }
}
