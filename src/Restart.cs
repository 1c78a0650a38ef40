/*
 * Reloads the currently loaded scene by its build index, restarting the level.
 */
using UnityEngine;

public class Restart : MonoBehaviour {

	public void ResetLevel() {
		Application.LoadLevel (Application.loadedLevel);
	}
}
