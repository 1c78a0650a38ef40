/*
 * Button handler that loads the Tutor_4 scene by name.
 */
using UnityEngine;

public class Tutor4 : MonoBehaviour {

	
	public void ToTutor4()
    {
        Application.LoadLevel("Tutor_4");
    }
}
