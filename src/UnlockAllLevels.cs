/*
 * Raises the unlocked level to 15 in memory only; UnlockLevel.Save must run for it to persist.
 */
using UnityEngine;

public class UnlockAllLevels: MonoBehaviour {

	public void Unlock() 
    {
		UnlockLevel.control.unlockedLevel = 15;
	}
}
