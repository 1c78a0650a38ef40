/*
 * When the player touches this trigger, death and explosion effects spawn at the player's
 * position, the player is destroyed, and then the pause panel is shown.
 */
using UnityEngine;

public class Explosion : MonoBehaviour
{
    public GameObject pausePanel;
    public GameObject death;
    public GameObject explosion;

    private void Start()
    {
        // When no panel is assigned, this uses the PausePanel-tagged object; FindWithTag only
        // finds active objects, so that panel must be active at start.
        if(pausePanel == null) {
            pausePanel = GameObject.FindWithTag("PausePanel");
        }
    }
    void OnTriggerEnter2D(Collider2D other)
    {
        if(other.tag == "Player")
        {
            Instantiate(death, other.transform.position, other.transform.rotation);
            Instantiate(explosion, other.transform.position, other.transform.rotation);
            Destroy(other.gameObject);
            pausePanel.SetActive(true);
        }
    }
}
