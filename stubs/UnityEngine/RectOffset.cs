// Stand-in for the Unity engine's RectOffset (the engine is not here).
namespace UnityEngine
{
    public class RectOffset
    {
    }
}
