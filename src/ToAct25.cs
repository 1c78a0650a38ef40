/*
 * Button handler that loads the Act25 scene by name.
 */
using UnityEngine;

public class ToAct25  : MonoBehaviour {

	public void ToAct_25()
    {
        Application.LoadLevel("Act25");
    }

}
