/*
 * Button handler that loads the Tutor_3 scene by name.
 */
using UnityEngine;

public class ToTutor3 : MonoBehaviour {

	
	public void Tutor3()
    {
        Application.LoadLevel("Tutor_3");
    }
}
