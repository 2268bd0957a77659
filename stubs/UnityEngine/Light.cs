// Stand-in for the Unity engine's Light and QualitySettings: they hold their values, nothing is lit or drawn (the engine is not here).
namespace UnityEngine
{
    public sealed class Light : Behaviour
    {
        public int cullingMask { get; set; } = -1;
    }

    public static class QualitySettings
    {
        public static int vSyncCount { get; set; } = 1;
    }
}
