using System;
using System.IO;
using UnityEngine;
using Xunit;

// The scripts keep static state (the control singletons, Time, the loaded scene).
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from an empty scene, saving to a folder of its own.
/// </summary>
public abstract class SceneTest : IDisposable
{
    protected readonly string dataPath = Directory.CreateTempSubdirectory().FullName;

    protected SceneTest()
    {
        Application.persistentDataPath = dataPath;
        if (UnlockLevel.control != null)
            UnityEngine.Object.Destroy(UnlockLevel.control.gameObject);
        if (GameControl.control != null)
            UnityEngine.Object.Destroy(GameControl.control.gameObject);
        UnlockLevel.control = null;
        GameControl.control = null;
        Application.LoadLevel("Test");
        Time.timeScale = 1f;
    }

    public void Dispose()
    {
        Directory.Delete(dataPath, true);
    }

    protected static T Add<T>(string name = "GameObject", string tag = "Untagged") where T : Component, new()
    {
        return new GameObject(name) { tag = tag }.AddComponent<T>();
    }
}
