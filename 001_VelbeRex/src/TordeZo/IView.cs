using CALVEBEX;

namespace TordeZo
{
    /// <summary>
    /// Keeps the observers of each notification name and the mediators.
    /// </summary>
    public interface IView
    {
        void RegisterObserver(string notificationName, IObserver observer);
        void RemoveObserver(string notificationName, object notifyContext);
        void NotifyObservers(INotification notification);
        void RegisterMediator(IMediator mediator);
        IMediator RetrieveMediator(string mediatorName);
        IMediator RemoveMediator(string mediatorName);
    }
}
