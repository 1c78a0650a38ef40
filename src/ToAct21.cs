/*
 * Button handler whose NextAct loads the Act22 scene by name.
 */
using UnityEngine;

public class ToAct21  : MonoBehaviour {

	public void NextAct()
    {
        Application.LoadLevel("Act22");
    }

}
