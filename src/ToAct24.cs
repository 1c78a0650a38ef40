/*
 * Button handler that loads the Act24 scene by name.
 */
using UnityEngine;

public class ToAct24  : MonoBehaviour {

	public void ToAct_24()
    {
        Application.LoadLevel("Act24");
    }

}
