/*
 * Loads Tutor_1 only when the chosenLevel preference is at least 1; a missing key reads as 0.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Playbtn : MonoBehaviour {

	
	public void StartPlaying() {
		if (PlayerPrefs.GetInt ("chosenLevel") >= 1) {
			Application.LoadLevel ("Tutor_1");
		}
	}
}
