using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets._2D;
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

    // Sets each GameObject field to an object of that name, as a scene would.
    protected static T WithObjects<T>(T component)
    {
        foreach (FieldInfo field in typeof(T).GetFields())
            if (field.FieldType == typeof(GameObject))
                field.SetValue(component, new GameObject(field.Name));
        return component;
    }

    protected const int groundLayer = 8;

    // The player as a level builds it, with its ground check at its feet.
    protected static Platformer2DUserControl Player()
    {
        GameObject player = new GameObject("Player") { tag = "Player" };
        player.AddComponent<Animator>();
        player.AddComponent<Rigidbody2D>();
        player.AddComponent<Collider2D>();
        new GameObject("GroundCheck").transform.parent = player.transform;
        PlatformerCharacter2D character = player.AddComponent<PlatformerCharacter2D>();
        typeof(PlatformerCharacter2D).GetField("m_WhatIsGround", BindingFlags.Instance | BindingFlags.NonPublic)
            .SetValue(character, (LayerMask)(1 << groundLayer));
        Platformer2DUserControl control = player.AddComponent<Platformer2DUserControl>();
        control.attemptsText = player.AddComponent<Text>();
        return control;
    }
}
