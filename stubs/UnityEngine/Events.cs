// Stand-in for the Unity engine's UnityEngine.Events callback type (the engine is not here).
namespace UnityEngine.Events
{
    public delegate void UnityAction();
}
