/*
 * Handles the EnterGame notification: after the Lua manager has preloaded panels, the preload
 * asset bundles are unloaded and the home panel is opened.
 */
using UnityEngine;

namespace VelbeRex.CYTERIA
{
    public class EnterGameCommand : TordeZo.SimpleCommand
    {
        public EnterGameCommand() { }

        public override void Execute(TordeZo.INotification notification)
        {
            switch (notification.name)
            {
                case "EnterGame":
                    // EnterGame runs as the preload callback, so the preload bundles are unloaded
                    // only once preloading has finished.
                    TordeZo.SingletonMono<LuaManager>.Instance.PreloadPanels(EnterGame);
                    break;
                default:
                    break;
            }
        }

        void EnterGame()
        {
            TordeZo.Singleton<TordeZo.ResourceManager>.Instance.resourceLoader.UnloadAssetBundles(TordeZo.UnloadFlag.Preload);

            // The startup mediator is closed in the panel's callback, so it stays on screen until
            // the home panel has opened.
            TordeZo.SingletonMono<LuaManager>.Instance.OpenPanel("UI/Home/HomePanel", true, () =>
            {
                TordeZo.Singleton<TordeZo.UIManager>.Instance.Close("StartUpMediator", true, null, null, false);
            }, null, true);
        }
    }
}
