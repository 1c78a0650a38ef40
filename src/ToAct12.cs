/*
 * Button handler that loads the Act12 scene by name.
 */
using UnityEngine;

public class ToAct12 : MonoBehaviour {

	public void Act12()
    {
        Application.LoadLevel("Act12");
    }
}
