namespace TordeZo
{
    /// <summary>
    /// A command run by the controller for the notification it is registered under.
    /// </summary>
    public interface ICommand
    {
        void Execute(INotification notification);
    }
}
