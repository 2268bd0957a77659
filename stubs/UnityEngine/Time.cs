// Stand-in for UnityEngine.Time (the Unity engine is not here): game time that the frame loop advances.
namespace UnityEngine
{
    public static class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
    }
}
