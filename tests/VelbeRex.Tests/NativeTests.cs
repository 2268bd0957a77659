using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using TordeZo;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using VelbeRex.CYTERIA;
using VelbeRex.CYTERIA.UI;
using Xunit;

namespace VelbeRex.Tests
{
    // The native side and the Galtenix sign-in, each job run from the start of the program.
    public class NativeTests
    {
        const string LoginEntrance = "UICanvas/Layer1/ui/login/loginentrancepanel";
        const string LoginPanel = "UICanvas/Layer2/ui/hkgaltenixloginpanel";
        const string BindPanel = "UICanvas/Layer3/ui/hkgaltenixbindpanel";
        const string Activity = "AndroidJava com.unity3d.player.UnityPlayer.currentActivity.";
        static readonly string[] Prefs = { "HKGaltenixLoginCode", "HKGaltenixLoginType", "HKGaltenixGuestId", "HKGaltenixGuestPwd", "HKGaltenixGuestToken" };

        [Fact]
        public void EscapeSendsOnBackPressedToTheActivity()
        {
            string output = Run(heard =>
            {
                Input.PressKey(KeyCode.Escape);
                Frames(() => false, 10);
            });
            Assert.Contains(Activity + "onBackPressed()", output);
        }

        [Fact]
        public void NativeMessagesCallLuaByNameAndStartUpStartsOnce()
        {
            Run(heard =>
            {
                // The start runs again once (the editor's start came first), up to the login entrance.
                Native("StartUp,first");
                Native("StartUp,second");
                Assert.False(StartHelper.Active(LoginEntrance));
                Frames(() => StartHelper.Active(LoginEntrance), 3000);
                Assert.Equal(new[] { "StartUp " }, heard);
                Assert.Equal("first", App.startUpParam);

                heard.Clear();
                PlayerPrefs.SetString("HKGaltenixLoginCode", "42|abc");
                Native("HKGaltenixLogout,p");
                Assert.Equal(new[] { "HKGaltenixLogout p" }, heard);
                Assert.Equal(string.Empty, PlayerPrefs.GetString("HKGaltenixLoginCode"));
            });
        }

        [Fact]
        public void SendNativeMessageReachesTheActivityAfterTheBridge()
        {
            string output = Run(heard =>
            {
                Assert.False(ExtSDKBridge.Call("share", "hello"));
                var data = new Data();
                data.Set("method", "share");
                data.Set("param", "hello");
                App.Instance.SendNotification(NotiConst.SendNativeMessage, data);
                Frames(() => false, 10);
            });
            Assert.Contains(Activity + "share(hello)", output);
        }

        [Fact]
        public void GaltenixLoginSignsInSavesReplaysAndLogsOut()
        {
            Run(heard =>
            {
                App.Instance.SendNotification("HKGaltenixLogin");
                Frames(() => StartHelper.Active(LoginPanel));
                Program.Find(LoginPanel + "/InputId").GetComponent<InputField>().text = "alice";
                Program.Find(LoginPanel + "/InputPwd").GetComponent<InputField>().text = "secret";
                Assert.True(EventSystem.Click(Program.Find(LoginPanel + "/BtnLogin")));
                Frames(() => !StartHelper.Active(LoginPanel));
                var record = (Data)App.Database.GetRecord(App.GlobalTable);
                Assert.Equal("42|abc", record.GetString("LoginCode"));
                Assert.Equal("42|abc", PlayerPrefs.GetString("HKGaltenixLoginCode"));

                // The saved code is replayed without the panel; the logout clears it.
                record.Set("LoginCode", string.Empty);
                App.Instance.SendNotification("HKGaltenixLogin");
                Frames(() => false, 5);
                Assert.False(StartHelper.Active(LoginPanel));
                Assert.Equal("42|abc", record.GetString("LoginCode"));
                Assert.Equal(new[] { "PickServer ", "PickServer " }, heard);
                App.Instance.SendNotification("HKGaltenixLogout");
                Frames(() => false, 1);
                Assert.Equal(string.Empty, PlayerPrefs.GetString("HKGaltenixLoginCode"));
            });
        }

        [Fact]
        public void GuestLoginOpensTheBindPanelWhichBindsAndCloses()
        {
            Run(heard =>
            {
                App.Instance.SendNotification("HKGaltenixLogin");
                Frames(() => StartHelper.Active(LoginPanel));
                Assert.True(EventSystem.Click(Program.Find(LoginPanel + "/BtnGuest")));
                Frames(() => StartHelper.Active(BindPanel) && !StartHelper.Active(LoginPanel));
                Assert.Equal("42", PlayerPrefs.GetString("HKGaltenixGuestId"));

                // A replayed guest login reopens it.
                Singleton<UIManager>.Instance.Close(HKGaltenixBindMediator.Name);
                Frames(() => !StartHelper.Active(BindPanel));
                App.Instance.SendNotification("HKGaltenixLogin");
                Frames(() => StartHelper.Active(BindPanel));

                Program.Find(BindPanel + "/InputId").GetComponent<InputField>().text = "alice";
                Program.Find(BindPanel + "/InputPwd").GetComponent<InputField>().text = "secret";
                Assert.True(EventSystem.Click(Program.Find(BindPanel + "/BtnBind")));
                Frames(() => !StartHelper.Active(BindPanel));
                Assert.Equal(string.Empty, PlayerPrefs.GetString("HKGaltenixGuestId"));
                Assert.Equal("UDID", PlayerPrefs.GetString("HKGaltenixLoginType"));
            });
        }

        // The program started afresh up to the login entrance (as StartUpTests does it), then the job
        // with the console captured and a list of the notifications heard ("name body"); after it, the
        // panels and the saved sign-in go. Gives the console's output. PickServer is heard but not run:
        // its sign-in fetch has no answer here, and a fetch left retrying slows the next start's.
        static string Run(Action<List<string>> job)
        {
            string web = Environment.GetEnvironmentVariable("VELBEREX_WEB");
            TextWriter console = Console.Out;
            var output = new StringWriter();
            var heard = new List<string>();
            try
            {
                foreach (string key in Prefs) PlayerPrefs.DeleteKey(key);
                StartHelper.StartProgram("stubs/web");
                Frames(() => StartHelper.Active(LoginEntrance), 3000);
                Facade.Instance.RemoveCommand("PickServer");
                Facade.Instance.RegisterMediator(new Listener(heard));
                Console.SetOut(output);
                job(heard);
            }
            finally
            {
                Console.SetOut(console);
                Facade.Instance.RemoveMediator("NativeTests.Listener");
                Environment.SetEnvironmentVariable("VELBEREX_WEB", web);
                foreach (string key in Prefs) PlayerPrefs.DeleteKey(key);
                App.startUpParam = string.Empty;
                foreach (string name in new[] { "StartUpMediator", "LoadingMediator@Built-In/UI/Popup/LoadingPanel",
                    "LuaMediator@UI/Common/ProxyPanel", "LuaMediator@UI/Login/LoginEntrancePanel",
                    HKGaltenixLoginMediator.Name, HKGaltenixBindMediator.Name })
                {
                    Singleton<UIManager>.Instance.DestroyMediator(name);
                }
                Singleton<VersionManager>.Instance.ignoreResourceVersion = false;
            }
            return output.ToString();
        }

        static void Native(string message)
        {
            GameObject.Find("GameStarter").SendMessage("OnMsgFromNative", message);
            Frames(() => false, 2);
        }

        // Frames until the condition holds, at most max (the binder and the web stand-in may take a
        // moment of their own).
        static void Frames(Func<bool> until, int max = 300)
        {
            for (int i = 0; i < max && !until(); i++)
            {
                FrameLoop.RunFrame();
                Thread.Sleep(1);
            }
        }

        class Listener : Mediator
        {
            readonly List<string> _heard;
            public Listener(List<string> heard) : base("NativeTests.Listener") { _heard = heard; }
            public override IList<string> ListNotifications() { return new[] { "HKGaltenixLogout", "StartUp", "PickServer" }; }
            public override void HandleNotification(INotification notification)
            {
                if (notification.name != "StartUp" || notification.body == null) _heard.Add(notification.name + " " + notification.body);
            }
        }
    }
}
