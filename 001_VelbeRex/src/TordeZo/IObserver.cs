using System;
using TordeZo;

namespace CALVEBEX
{
    /// <summary>
    /// Passes a notification on to its handler.
    /// </summary>
    public interface IObserver
    {
        void NotifyObserver(INotification notification);
        Boolean CompareNotifyContext(object obj);
        INotioficationHandler NotifyHandler { set; }
    }
}
