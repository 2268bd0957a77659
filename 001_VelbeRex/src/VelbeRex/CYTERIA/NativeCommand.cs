/*
 * Routes native-bridge messages whose body is Data. Outgoing messages go to ExtSDKBridge first and
 * reach NativeManager only when the bridge does not handle them. Incoming messages call the Lua
 * function named by the body's method, passing its param.
 */
namespace VelbeRex.CYTERIA
{
    public class NativeCommand : TordeZo.SimpleCommand
    {
        public NativeCommand() { }

        public override void Execute(TordeZo.INotification notification)
        {
            var name = notification.name;
            var body = notification.body as TordeZo.Data;
            // For both names, a body that is not Data is dropped.
            if (body == null)
                return;

            switch (name)
            {
                case "SendNativeMessage":
                    if (TordeZo.FrameworkConst.Debug)
                        TordeZo.DebugEx.Log("SendNativeMessage: " + body);

                    // When the bridge returns true the message counts as handled and is not also
                    // sent natively.
                    if (ExtSDKBridge.Call(body.GetString("method"), body.GetString("param")))
                        return;

                    TordeZo.SingletonMono<NativeManager>.Instance.Send(body);
                    break;
                case "ReceiveNativeMessage":
                    TordeZo.SingletonMono<LuaManager>.Instance.CallFunction(string.Empty, body.GetString("method"), false, body.GetString("param"));
                    break;
                default:
                    break;
            }
        }
    }
}
