/*
 * Button handler that loads the Act11 scene by name.
 */
using UnityEngine;

public class ToAct11 : MonoBehaviour {

	public void Act11()
    {
        Application.LoadLevel("Act11");
    }
}
