namespace VelbeRex.CYTERIA
{
    public class QuitGameCommand : TordeZo.SimpleCommand
    {
        public QuitGameCommand() { }

        public override void Execute(TordeZo.INotification notification)
        {
            switch (notification.name)
            {
                case "QuitGame":
                    // Everything except the startup screen and a toast (such as the failed sign-in's,
                    // shown just before) is closed. The socket and guide state are cleared before
                    // LoginEntrance rebuilds the session data.
                    TordeZo.Singleton<TordeZo.UIManager>.Instance.CloseAll(true, null, new string[] { "StartUpMediator", "ToastMediator" });
                    TordeZo.Singleton<SocketMessageManager>.Instance.Disconnect();
                    TordeZo.SingletonMono<VelbeRex.CYTERIA.UI.UIGuideManager>.Instance.Clear();

                    SendNotification("LoginEntrance");
                    break;
                default:
                    break;
            }
        }
    }
}
