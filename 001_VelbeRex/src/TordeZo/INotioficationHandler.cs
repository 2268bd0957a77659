namespace TordeZo
{
    /// <summary>
    /// Anything an observer can hand a notification to.
    /// </summary>
    public interface INotioficationHandler
    {
        void HandleNotification(INotification notification);
    }
}
