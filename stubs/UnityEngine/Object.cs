// A plain stand-in for the Unity engine, not the engine: objects, components and the scene they live in.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        // The live objects of the scene, in the order they were made.
        internal static readonly List<GameObject> scene = new List<GameObject>();

        // A live copy, named as the engine names a clone; its components get Awake and Start next frame.
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            GameObject copy = new GameObject(original.name + "(Clone)");
            copy.tag = original.tag;
            copy.layer = original.layer;
            copy.SetActive(original.activeSelf);
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            // Copies only the object's own components, shallowly, and no child objects, whereas
            // Unity clones the whole hierarchy.
            foreach (Component component in original.components)
                copy.components.Add(component.CopyTo(copy));
            return copy;
        }

        public static void Destroy(GameObject gameObject)
        {
            // Removes the object at once, whereas Unity destroys it at the end of the current
            // frame.
            scene.Remove(gameObject);
        }

        public static void DontDestroyOnLoad(GameObject gameObject)
        {
            gameObject.kept = true;
        }
    }

    public class GameObject : Object
    {
        public string name;
        public string tag = "Untagged";
        public int layer;
        public readonly Transform transform;
        internal readonly List<Component> components = new List<Component>();
        internal bool kept;
        bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            scene.Add(this);
        }

        public bool activeSelf { get { return active; } }

        public void SetActive(bool value)
        {
            active = value;
        }

        internal bool live { get { return scene.Contains(this); } }

        public T AddComponent<T>() where T : Component, new()
        {
            // No Awake runs here, unlike Unity, which calls it as the component is added;
            // PlayerLoop.Run does it on a later frame.
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            foreach (Component component in components)
                if (component is T found)
                    return found;
            return null;
        }

        public static GameObject Find(string name)
        {
            return scene.Find(go => go.active && go.name == name);
        }

        public static GameObject FindWithTag(string tag)
        {
            // An undefined tag gives null here, unlike Unity, which throws.
            return scene.Find(go => go.active && go.tag == tag);
        }

        // Calls the named method, whatever its access, on each component that has it.
        public void SendMessage(string methodName, object value)
        {
            foreach (Component component in components.ToArray())
                if (live)
                    component.Call(methodName, value);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public string tag { get { return gameObject.tag; } }
        internal bool awoken, started;

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }

        internal Component CopyTo(GameObject copy)
        {
            Component component = (Component)MemberwiseClone();
            component.gameObject = copy;
            component.awoken = component.started = false;
            return component;
        }

        internal void Call(string methodName, object value = null)
        {
            var method = GetType().GetMethod(methodName, System.Reflection.BindingFlags.Instance
                | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic);
            if (method == null)
                return;
            object[] arguments = method.GetParameters().Length == 0 ? null : new[] { value };
            method.Invoke(this, System.Reflection.BindingFlags.DoNotWrapExceptions, null, arguments, null);
        }
    }

    public class MonoBehaviour : Component
    {
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation;
        public Transform parent;

        public Transform Find(string name)
        {
            GameObject child = scene.Find(go => go.transform.parent == this && go.name == name);
            return child == null ? null : child.transform;
        }
    }
}
