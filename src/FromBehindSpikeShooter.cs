using UnityEngine;

//allow objects to be shot from behind Demo Lvl4
public class FromBehindSpikeShooter : MonoBehaviour
{
    //Create a boolean value called shooting
    private bool StartShooting;
    //Variable for fire stuff
    public GameObject Spike;
    public float FireRate = 5;
    public float nextFire = 5;

    public void Start()
    {
        StartShooting = false;
    }

    /// <summary>
    /// Shooting is switched on once, by the first Player contact, and is never switched off.
    /// </summary>
    public void OnTriggerEnter2D(Collider2D other)
    {
        //check if other obj has targeting tag
        if (other.tag == "Player")
        {
            StartShooting = true;
        }
    }

    public void Update()
    {
        // Time.time counts from game start, so the default nextFire of 5 delays the first spike. A
        // player entering at 2 s gets the first spike at 5 s, then one every FireRate seconds.
        // Entering at 12 s fires at once, then again at 17 s.
        if (Time.time >= nextFire)
        {
            if (StartShooting == true)
            {
                nextFire = Time.time + FireRate;
                // Each spike spawns at the shooter's own position and rotation.
                Instantiate(Spike, transform.position, transform.rotation);
            }
        }
    }
}
