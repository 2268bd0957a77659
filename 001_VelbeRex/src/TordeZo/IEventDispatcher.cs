namespace TordeZo
{
    /// <summary>
    /// Holds listeners by event type and dispatches events to them.
    /// </summary>
    public interface IEventDispatcher
    {
        void AddListener(string evtType, EventListener.Delegate callback);
        void RemoveListener(string evtType, EventListener.Delegate callback);
        void RemoveAllListeners();
        void DispatchEvent(IEvent eventObject);
    }
}
