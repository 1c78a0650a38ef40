/*
 * Button handler that loads the Act23 scene by name.
 */
using UnityEngine;

public class ToAct23  : MonoBehaviour {

	public void ToAct_23()
    {
        Application.LoadLevel("Act23");
    }

}
