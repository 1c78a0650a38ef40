/*
 * Freezes and resumes game time by setting Time.timeScale to 0 or 1 and swapping the pause button
 * and panel; Start unpauses.
 */
using UnityEngine;

public class PausePanel : MonoBehaviour {

	public GameObject pauseBtn;
	public GameObject pausePanel;

	// Use this for initialization
	public void Start () {
		OnUnpause ();
	}
	
	public void OnPause() {
		pausePanel.SetActive(true);
		pauseBtn.SetActive(false);
		Time.timeScale = 0.0f;
	}

	public void OnUnpause() {
		pausePanel.SetActive(false);
		pauseBtn.SetActive(true);
		Time.timeScale = 1.0f;
	}

}
