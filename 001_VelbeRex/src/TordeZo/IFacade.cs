using System;
using CALVEBEX;

namespace TordeZo
{
    /// <summary>
    /// Single entry to the controller, model and view: commands, proxies, mediators and notifications.
    /// </summary>
    public interface IFacade : INotifier
    {
        void RegisterCommand(string notificationName, Type commandType);
        void RegisterProxy(IProxy proxy);
        IProxy RetrieveProxy(string proxyName);
        void RegisterMediator(IMediator mediator);
        IMediator RetrieveMediator(string mediatorName);
        IMediator RemoveMediator(string mediatorName);
        void NotifyObservers(INotification notification);
    }
}
