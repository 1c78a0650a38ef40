/*
 * Button handler that loads the Act14 scene by name.
 */
using UnityEngine;

public class ToAct14 : MonoBehaviour {

	public void Act14()
    {
        Application.LoadLevel("Act14");
    }
}
