/*
 * MonoBehaviour bridge between Unity and the app. Start prepares App in play mode, and Update maps
 * Escape to a native back-press message and BackQuote to the Lua debug panel. Pause changes are
 * mirrored into App.isPaused. OnMsgFromNative turns comma-separated native strings into
 * notifications, but hands the first StartUp message to App.StartUp instead.
 */
using TordeZo;
using UnityEngine;
using VelbeRex.CYTERIA.UI;
using Application = UnityEngine.Application;

namespace VelbeRex.CYTERIA
{
    public class GameStarter : BaseMono
    {
        bool _startUpIsCalled = false;

        protected override void Start()
        {
            base.Start();

            if (Application.isPlaying)
            {
                App.Instance.StartUpPrepare();
            }

            if (FrameworkConst.Debug)
            {
                DebugEx.LogWarning("======= Game Start =======");
            }
        }

        private void Update()
        {
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                Data data = new Data();
                data.Set("method", "onBackPressed");
                App.Instance.SendNotification(NotiConst.SendNativeMessage, data);
            }
            if (Input.GetKeyDown(KeyCode.BackQuote))
            {
                Singleton<UIManager>.Instance.Open<LuaDebugMediator>();
            }
        }

        private void QuitApp()
        {
            // Calls the Lua Quit function only when LuaManager is initialised, then quits the
            // application either way.
            if(SingletonMono<LuaManager>.Instance.isInited)
            {
                SingletonMono<LuaManager>.Instance.CallFunction(string.Empty, "Quit", false);
            }
            Application.Quit();
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
        }

        void OnApplicationPause(bool isPause)
        {
            App.isPaused = isPause;

            // Only resumes are broadcast; pausing just records the flag.
            if (!isPause)
            {
                Facade.Instance.SendNotification(NotiConst.OnAppPauseResume);
            }
        }

        public void OnMsgFromNative(string str)
        {
            if (FrameworkConst.Debug)
            {
                DebugEx.Log("OnMsgFromNative: {0}", str);
            }

            // Only the first two parts are used. For example, "StartUp,abc,def" gives method
            // "StartUp" and param "abc"; a string with no comma sets no param key.
            string[] parts = str.Split(',');

            Data data = new Data();
            data.Set("method", parts[0]);
            string param = string.Empty;

            if (parts.Length > 1)
            {
                param = parts[1];
                data.Set("param", param);
            }

            // App.StartUp runs once; any later StartUp message is broadcast like any other native
            // message.
            if (!_startUpIsCalled && parts[0].Equals("StartUp"))
            {
                _startUpIsCalled = true;
                App.Instance.StartUp(param);
                return;
            }

            App.Instance.SendNotification(NotiConst.ReceiveNativeMessage, data);
        }
    }
}
