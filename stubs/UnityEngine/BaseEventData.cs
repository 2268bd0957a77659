// Stand-in for the Unity engine's EventSystems.BaseEventData (the engine is not here).
namespace UnityEngine.EventSystems
{
    public class BaseEventData : AbstractEventData
    {
    }
}
