using System;
using UnityEngine;
using System.IO;
using UnityEngine.UI;

/// <summary>
/// Persistent attempt counter, kept across scenes as a singleton and stored as JSON in
/// GameInfo.dat.
/// </summary>
public class GameControl : MonoBehaviour {

	//Level Control Data
	public static GameControl control;
	public int Attempts;

	public Text AttemptsText;


	//Initalization
	void Awake () {

		//If the game control does not exist, then set the current game control = to gameObject.
		if (control == null) {
			// Only the first instance survives scene loads. Later copies in reloaded scenes
			// destroy themselves.
			DontDestroyOnLoad (gameObject);
			control = this;
		} else if (control != this) {
			//If the game control does exist, then set the gameObject to be destroyed
			Destroy (gameObject);
		}
		// Destroy takes effect at the end of the frame, so a duplicate still runs Load before it
		// goes.
		Load();
	}

	//Saving the attempts values so they are saved outside of the game
	public void Save() {
		PlayerData data = new PlayerData ();
		data.Attempts = Attempts;

		// This overwrites the whole file each time. A failed write throws and is not caught here.
		File.WriteAllText (Application.persistentDataPath + "/GameInfo.dat", JsonUtility.ToJson (data));
	}

	public void Load()
	{
		// A missing file leaves Attempts unchanged.
		if (File.Exists(Application.persistentDataPath + "/GameInfo.dat")) 
		{
			PlayerData data = ReadData ();

			if (data != null)
				Attempts = data.Attempts;
		}
	}
	//Restarts the attempts to reset for new level
	public void ResetAttemts()
	{
		// The file itself is not rewritten here. Save must be called for the zero to persist.
		if (File.Exists(Application.persistentDataPath + "/GameInfo.dat"))
		{
			PlayerData data = ReadData ();
			if (data != null)
				data.Attempts = 0;
		}
		Attempts = 0;
	}

	private PlayerData ReadData()
	{
		try
		{
			return JsonUtility.FromJson<PlayerData> (File.ReadAllText (Application.persistentDataPath + "/GameInfo.dat"));
		}
		catch (ArgumentException)
		{
			return null;
		}
	}

	void Start () {
		// Start runs once per object, so this zero replaces the loaded value only when the
		// singleton is first created.
		Attempts = 0;
		UpdateText();
	}

	//Attempts counter updates  
	public void UpdateText()
	{
		// This produces, for example, "Attempts : 3". AttemptsText must be assigned or this
		// throws.
		AttemptsText.text = "Attempts : " + Attempts.ToString();
	}
}

//Saved attempts data
[Serializable]
public class PlayerData {
	public int Attempts;
}
