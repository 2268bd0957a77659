/*
 * On ReceiveData, passes the notification body unchanged to the facade's DataProxy. Nothing
 * happens when no such proxy is registered.
 */
namespace VelbeRex.CYTERIA
{
    public class ReceiveDataCommand : TordeZo.SimpleCommand
    {
        public ReceiveDataCommand() { }

        public override void Execute(TordeZo.INotification notification)
        {
            var name = notification.name;
            var body = notification.body;
            switch (name)
            {
                case "ReceiveData":
                    // Because of the as cast, a proxy registered under this name with a different
                    // type is also skipped.
                    var proxy = facade.RetrieveProxy("DataProxy") as DataProxy;
                    if (proxy == null)
                        return;

                    proxy.ReceiveData(body);
                    break;
                default:
                    break;
            }
        }
    }
}
