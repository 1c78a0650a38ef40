/*
 * Button handler that loads the Tutor_1 scene by name.
 */
using UnityEngine;

public class ToTutor1 : MonoBehaviour {

	public void Tutor1()
    {
        Application.LoadLevel("Tutor_1");
    }
}
