/*
 * Spawns a Spike here when game time reaches nextFire, and then every FireRate seconds after each
 * shot.
 */
using UnityEngine;

public class SpikeShooter : MonoBehaviour
{
    public GameObject Spike;
    public float FireRate=5f;
    public float nextFire=5f;

public void Update()
{
if(Time.time >= nextFire)
{
    nextFire = Time.time + FireRate;
    Instantiate(Spike, transform.position, transform.rotation);
}
}
}
