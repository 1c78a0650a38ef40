using System;
using UnityEngine;
using System.IO;

/// <summary>
/// Persistent unlock progress, kept as a singleton across scenes and stored as JSON in
/// LevelInfo.dat.
/// </summary>
public class UnlockLevel : MonoBehaviour {

	//Level Control Data
	public static UnlockLevel control;
	/// <summary>
	/// This is stored as a float, while the menus compare it against whole numbers.
	/// </summary>
	public float unlockedLevel = 1.0f;

	//Initalization
	void Awake () {

		//If the unlocklevel not exist, then set the current game control = to gameObject.
		if (control == null) 
        {
            DontDestroyOnLoad (gameObject);
            control = this;
		} 
        else if (control != this) 
        {
			//If the game control does exist, then set the gameObject to be destroyed
			Destroy (gameObject);
		}

		// Runs on duplicates too, before their deferred destruction.
		Load();
	}

	//Saving the unlocked level so it is saved outside of the game
	public void Save() {

		LevelData data = new LevelData ();
		data.unlockedLevel = unlockedLevel;

		File.WriteAllText (Application.persistentDataPath + "/LevelInfo.dat", JsonUtility.ToJson (data));
	}

	public void Load() 
    {
		// A missing file, or a file that fails to parse, keeps the default of 1.
		if (File.Exists (Application.persistentDataPath + "/LevelInfo.dat")) 
        {
			LevelData data = null;
			try
			{
				data = JsonUtility.FromJson<LevelData> (File.ReadAllText (Application.persistentDataPath + "/LevelInfo.dat"));
			}
			catch (ArgumentException)
			{
			}

			if (data != null)
				unlockedLevel = data.unlockedLevel;
		}
	}
}

//Saved unlock data
[Serializable]
public class LevelData {
	public float unlockedLevel;
}
