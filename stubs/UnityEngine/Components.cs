// A plain stand-in for the Unity engine, not the engine: the built-in components the scripts use.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Rigidbody2D : Component
    {
        public Vector2 velocity;

        // A force over one fixed step on a body of mass 1.
        public void AddForce(Vector2 force)
        {
            velocity = new Vector2(velocity.x + force.x * Time.fixedDeltaTime, velocity.y + force.y * Time.fixedDeltaTime);
        }
    }

    public class Collider2D : Component
    {
    }

    public static class Physics2D
    {
        // The live colliders on the mask's layers whose position lies within radius of point.
        public static Collider2D[] OverlapCircleAll(Vector2 point, float radius, int layerMask)
        {
            List<Collider2D> found = new List<Collider2D>();
            foreach (GameObject go in Object.scene)
            {
                Collider2D collider = go.GetComponent<Collider2D>();
                float dx = go.transform.position.x - point.x, dy = go.transform.position.y - point.y;
                if (collider != null && go.activeSelf && (layerMask & 1 << go.layer) != 0 && dx * dx + dy * dy <= radius * radius)
                    found.Add(collider);
            }
            return found.ToArray();
        }
    }

    public class Animator : Component
    {
        readonly Dictionary<string, object> parameters = new Dictionary<string, object>();

        public void SetBool(string name, bool value) { parameters[name] = value; }
        public void SetFloat(string name, float value) { parameters[name] = value; }

        public bool GetBool(string name)
        {
            return parameters.TryGetValue(name, out object value) && (bool)value;
        }
    }

    public class Material
    {
        public Vector2 mainTextureOffset;
    }

    public class Renderer : Component
    {
        public Material material = new Material();
    }

    public class GUIText : Component
    {
        public string text;
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }
}
