/*
 * Button handler that loads the Tutor_2 scene by name.
 */
using UnityEngine;

public class ToTutor2 : MonoBehaviour {

	
	public void Tutor2()
    {
        Application.LoadLevel("Tutor_2");
    }
}
