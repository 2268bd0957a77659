namespace TordeZo
{
    /// <summary>
    /// Sends notifications through the facade.
    /// </summary>
    public interface INotifier
    {
        void SendNotification(string notificationName);
        void SendNotification(string notificationName, object body);
        void SendNotification(string notificationName, object body, object target);
    }
}
