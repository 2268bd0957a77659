/*
 * On LoginEntrance, resets the session: it clears the database and guide missions and rebuilds the
 * global table named in GameConfig with one empty record. It then opens the startup mediator,
 * closes the loading and progress popups, and opens the proxy panel followed by the login entrance
 * panel.
 */
namespace VelbeRex.CYTERIA
{
    public class LoginCommand : TordeZo.SimpleCommand
    {
        public LoginCommand() { }

        public override void Execute(TordeZo.INotification notification)
        {
            switch (notification.name)
            {
                case "LoginEntrance":
                    App.Database.Clear();

                    TordeZo.SingletonMono<VelbeRex.CYTERIA.UI.UIGuideManager>.Instance.ClearMissionList();

                    App.GlobalTable = App.GameConfig.GetString("GlobalTableName");
                    var globalTable = new TordeZo.Table(App.GlobalTable);
                    App.Database.AddTable(globalTable);
                    // PickServerCommand reads this record as the global record for its login
                    // fields.
                    globalTable.Insert(new TordeZo.Data());

                    TordeZo.Singleton<TordeZo.UIManager>.Instance.Open<VelbeRex.CYTERIA.UI.StartUpMediator>(false, null, null, null, true);

                    TordeZo.SingletonMono<PopupManager>.Instance.CloseLoading(null);
                    TordeZo.SingletonMono<PopupManager>.Instance.CloseProgress(null);

                    // The login entrance panel opens only in the proxy panel's callback, so it
                    // always follows the proxy panel.
                    TordeZo.SingletonMono<LuaManager>.Instance.OpenPanel("UI/Common/ProxyPanel", false, () => 
                    {
                        TordeZo.SingletonMono<LuaManager>.Instance.OpenPanel("UI/Login/LoginEntrancePanel", false, null, null, true);
                    }, null, true);
                    break;
                default:
                    break;
            }
        }
    }
}
