// A plain stand-in for the Unity engine, not the engine: the host's frame.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class PlayerLoop
    {
        // Runs frames as the engine does: Awake for each new component, then Start, then
        // FixedUpdate (not while time stands still) and Update, then time advances.
        public static void Run(int frames = 1)
        {
            for (int i = 0; i < frames; i++)
            {
                List<Component> pending = Live().FindAll(c => !c.started);
                foreach (Component component in pending)
                    Send(component, "Awake", ref component.awoken);
                foreach (Component component in pending)
                    Send(component, "Start", ref component.started);
                bool moving = Time.timeScale > 0;
                foreach (Component component in Live())
                    if (moving && component.gameObject.live)
                        component.Call("FixedUpdate");
                foreach (Component component in Live())
                    if (component.gameObject.live)
                        component.Call("Update");
                Time.time += Time.fixedDeltaTime * Time.timeScale;
            }
        }

        static void Send(Component component, string message, ref bool done)
        {
            if (done || !component.gameObject.live)
                return;
            done = true;
            component.Call(message);
        }

        static List<Component> Live()
        {
            List<Component> components = new List<Component>();
            foreach (GameObject go in Object.scene)
                if (go.activeSelf)
                    components.AddRange(go.components);
            return components;
        }
    }
}
