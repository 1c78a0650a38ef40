/*
 * When the player reaches this trigger, the player is destroyed and a finish animation spawns. The
 * view then switches to the finish camera, panel and background, and the pause button is hidden.
 * Start hides the finish objects and resets the time scale on each load.
 */
using UnityEngine;

public class Finish : MonoBehaviour
{
    public GameObject finishBG;
    public GameObject Camera;
    public GameObject FinishCamera;
    public GameObject finishPanel;
    public GameObject FinishAnimation;
    public GameObject pauseBtn;

    public void OnTriggerEnter2D(Collider2D other)
    {
        if(other.tag == "Player"){
            Destroy(other.gameObject);
            Instantiate(FinishAnimation, transform.position, transform.rotation);
            Camera.SetActive(false);
            FinishCamera.SetActive(true);
            finishPanel.SetActive(true);
            finishBG.SetActive(true);
            pauseBtn.SetActive(false);
            // Slows game time to 0.2 of normal speed without stopping it.
            Time.timeScale = 0.2f;
            // Progress only moves from 1 to 2; at any other value nothing changes and Save is not
            // called.
            if (UnlockLevel.control.unlockedLevel == 1) {
                UnlockLevel.control.unlockedLevel += 1;
                UnlockLevel.control.Save();
            }
        }
    }

    void Start()
    {
        finishPanel.SetActive(false);
        // Time.timeScale is static and persists across scene loads, so the 0.2 set at finish must
        // be undone here.
        Time.timeScale = 1f;
        FinishCamera.SetActive(false);
        finishBG.SetActive(false);
    }
}
