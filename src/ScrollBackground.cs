/*
 * Scrolls the texture horizontally by elapsed time times speed, so speed 0.5 at 4 seconds gives
 * offset 2.
 */
using UnityEngine;

public class ScrollBackground : MonoBehaviour
{

public float speed;
private Renderer rdr;
void Start()
{
    rdr=GetComponent<Renderer>();
}
private void Update() 
{
Vector2 offset = new Vector2(Time.time*speed,0f);
rdr.material.mainTextureOffset=offset;
        
}    
}
