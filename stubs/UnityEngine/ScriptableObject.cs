// Stand-in for the Unity engine's ScriptableObject: a plain data object (the engine is not here).
namespace UnityEngine
{
    public class ScriptableObject : Object
    {
    }
}
