using UnityEngine;

public class ShootBackwards : MonoBehaviour
{
    bool StartShooting;
    public GameObject Spike;
    public float FireRate=5f;
    public float nextFire=5f;

// Start is called before the first frame update
    public void Start()
    {
StartShooting = false;
    }
//TriggerEnter update bool StartShooting = true
//Update should follow rate of fire normally
public void OnTriggerEnter2D(Collider2D other)
{
    if(other.tag == "Player")
    {
        StartShooting= true;
    }
}
    // Update is called once per frame
    public void Update()
    {
        // Shooting stays off until a Player enters the trigger. Once on, it never turns off and
        // fires every FireRate seconds.
        if(Time.time >= nextFire && StartShooting)
        {
            nextFire = Time.time + FireRate;
            Instantiate(Spike, transform.position, transform.rotation);
        }
    }
}
