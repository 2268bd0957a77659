using System;

namespace TordeZo
{
    /// <summary>
    /// Maps notification names to command types.
    /// </summary>
    public interface IController
    {
        void RegisterCommand(string notificationName, Type commandType);
        bool HasCommand(string notificationName);
        void RemoveCommand(string notificationName);
    }
}
