// A plain stand-in for the Unity engine, not the engine: scene loading, saved data and settings.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Application
    {
        static string dataPath;

        public static void LoadLevel(string name) { SceneManager.LoadScene(name); }
        public static void LoadLevel(int index) { SceneManager.LoadScene(index); }
        public static int loadedLevel { get { return SceneManager.current; } }
        public static string loadedLevelName { get { return SceneManager.scenes[SceneManager.current]; } }

        // As the engine has it on Linux, unless the host points it elsewhere.
        public static string persistentDataPath
        {
            get
            {
                if (dataPath == null)
                    dataPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "unity3d", "DefaultCompany", "2D");
                Directory.CreateDirectory(dataPath);
                return dataPath;
            }
            set { dataPath = value; }
        }
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        public static int GetInt(string key)
        {
            return ints.TryGetValue(key, out int value) ? value : 0;
        }

        public static void SetInt(string key, int value)
        {
            // Kept only in memory for the process, unlike Unity, which writes prefs to disk.
            ints[key] = value;
        }
    }

    public static class JsonUtility
    {
        static readonly JsonSerializerOptions options = new JsonSerializerOptions { IncludeFields = true };

        public static string ToJson(object obj)
        {
            // Also writes public properties and skips private SerializeField fields, unlike
            // Unity's JsonUtility.
            return JsonSerializer.Serialize(obj, obj.GetType(), options);
        }

        public static T FromJson<T>(string json)
        {
            try
            {
                return JsonSerializer.Deserialize<T>(json, options);
            }
            catch (JsonException e)
            {
                throw new ArgumentException(e.Message, e);
            }
        }
    }

    public class SerializeField : Attribute
    {
    }

    public class RangeAttribute : Attribute
    {
        public RangeAttribute(float min, float max)
        {
        }
    }

    public class RequireComponent : Attribute
    {
        public RequireComponent(Type type)
        {
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        // The scenes loaded so far; a scene's index is its place here.
        internal static readonly List<string> scenes = new List<string>();
        internal static int current;

        // Destroys every object not kept by DontDestroyOnLoad; the host then builds the new scene.
        public static void LoadScene(string name)
        {
            // Takes effect at once, whereas Unity finishes loading a scene on the next frame.
            Object.scene.RemoveAll(go => !go.kept);
            if (!scenes.Contains(name))
                scenes.Add(name);
            current = scenes.IndexOf(name);
        }

        public static void LoadScene(int index)
        {
            LoadScene(scenes[index]);
        }
    }
}

namespace UnityEngine.EventSystems
{
    public class EventSystem : MonoBehaviour
    {
    }
}
