using CALVEBEX;

namespace TordeZo
{
    /// <summary>
    /// A mediator with a view: it initialises, changes state and follows its view's life.
    /// </summary>
    public interface IViewMediator : IMediator, IEventDispatcher
    {
        ViewState state { get; }
        void Initialize();
        void SetState(ViewState newState);
        void ApplyState();
        void OnEnable();
        void OnDisable();
        void OnDestroy();
    }
}
