using System.Collections.Generic;
using TordeZo;

namespace CALVEBEX
{
    /// <summary>
    /// A named handler of the notifications it lists.
    /// </summary>
    public interface IMediator
    {
        string MediatorName { get; }
        IList<string> ListNotifications();
        void OnRegister();
        void OnRemove();
    }
}
