/*
 * Loads the MainMenu scene and puts the time scale back to normal, undoing a pause.
 */
using UnityEngine;

public class MainMenu : MonoBehaviour {

	

    public void Mainmenu()
    {
        Application.LoadLevel("MainMenu");
        Time.timeScale = 1;
    }
}
