// A plain stand-in for the Unity engine, not the engine: scaled game time.
namespace UnityEngine
{
    public static class Time
    {
        internal const float fixedDeltaTime = 0.02f;

        public static float time { get; internal set; }
        public static float timeScale { get; set; } = 1f;
    }
}
