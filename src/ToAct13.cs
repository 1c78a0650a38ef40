/*
 * Button handler that loads the Act13 scene by name.
 */
using UnityEngine;

public class ToAct13 : MonoBehaviour {

	public void Act13()
    {
        Application.LoadLevel("Act13");
    }
}
