/*
 * Button handler that loads the Act15 scene by name.
 */
using UnityEngine;

public class ToAct15 : MonoBehaviour {

	public void Act15()
    {
        Application.LoadLevel("Act15");
    }
}
