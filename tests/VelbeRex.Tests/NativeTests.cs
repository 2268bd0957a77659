/*
 * Starts the whole program and drives its native message handling and the Galtenix sign-in panels,
 * checking what reaches the Android activity, which notifications are heard and what ends up in
 * PlayerPrefs. Calls on the activity are checked as lines in the captured console output, each
 * beginning with the Activity prefix. Native hands a message to GameStarter the way the native
 * side does, then lets frames pass before the caller checks its effects.
 */
using System;
using System.Collections.Generic;
using System.IO;
using TordeZo;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using VelbeRex.CYTERIA;
using VelbeRex.CYTERIA.UI;
using Xunit;
using static VelbeRex.Tests.StartHelper;

namespace VelbeRex.Tests
{
    // The native side and the Galtenix sign-in, each job run from the start of the program.
    public class NativeTests
    {
        /// <summary>
        /// Scene paths of the two panels, looked up with Program.Find and checked with
        /// StartHelper.Active.
        /// </summary>
        const string LoginPanel = "UICanvas/Layer2/ui/hkgaltenixloginpanel";
        const string BindPanel = "UICanvas/Layer3/ui/hkgaltenixbindpanel";
        /// <summary>
        /// Prefix of the console line expected for each call on the current activity; tests append
        /// the method name and its arguments.
        /// </summary>
        const string Activity = "AndroidJava com.unity3d.player.UnityPlayer.currentActivity.";
        /// <summary>
        /// PlayerPrefs keys cleared before and after each job, so a sign-in saved in one test
        /// cannot be replayed in the next.
        /// </summary>
        static readonly string[] Prefs = { "HKGaltenixLoginCode", "HKGaltenixLoginType", "HKGaltenixGuestId", "HKGaltenixGuestPwd", "HKGaltenixGuestToken" };

        [Fact]
        public void EscapeSendsOnBackPressedToTheActivity()
        {
            string output = Run(heard =>
            {
                Input.PressKey(KeyCode.Escape);
                // A condition that never holds just runs ten frames, giving the key press time to
                // be handled.
                RunUntil(() => false, 10);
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
                // The second StartUp must be ignored: only one StartUp is heard, with an empty
                // body, and startUpParam keeps 'first'.
                Native("StartUp,second");
                // Right after the messages the login entrance is inactive, showing the start has
                // begun again.
                Assert.False(StartHelper.Active(LoginEntrance));
                RunUntil(() => StartHelper.Active(LoginEntrance), 3000);
                Assert.Single(heard, "StartUp ");
                Assert.Equal("first", App.startUpParam);

                heard.Clear();
                // A saved code is put in place first, so the logout has something to clear.
                PlayerPrefs.SetString("HKGaltenixLoginCode", "42|abc");
                Native("HKGaltenixLogout,p");
                // The message splits at the comma into a notification name and its body:
                // 'HKGaltenixLogout,p' is heard as 'HKGaltenixLogout p'.
                Assert.Equal(new[] { "HKGaltenixLogout p" }, heard);
                Assert.Equal(string.Empty, PlayerPrefs.GetString("HKGaltenixLoginCode"));
            });
        }

        [Fact]
        public void SendNativeMessageReachesTheActivityAfterTheBridge()
        {
            string output = Run(heard =>
            {
                // The bridge answers false for share; the same method sent as a SendNativeMessage
                // notification is still expected on the activity once the frames below have run.
                Assert.False(ExtSDKBridge.Call("share", "hello"));
                var data = new Data();
                data.Set("method", "share");
                data.Set("param", "hello");
                App.Instance.SendNotification(NotiConst.SendNativeMessage, data);
                // A local notification from Lua: its six values in one param.
                SingletonMono<LuaManager>.Instance.RunCode("VelbeRex.CYTERIA.App.AddLocalNotification(1, 'Your match starts', 'Match day', 'm1', 3600, '')", "NativeTests");
                RunUntil(() => false, 10);
            });
            Assert.Contains(Activity + "share(hello)", output);
            // The six values of the Lua call are joined with '|', and the empty last one leaves a
            // trailing bar.
            Assert.Contains(Activity + "AddLocalNotification(1|Your match starts|Match day|m1|3600|)", output);
        }

        [Fact]
        public void GaltenixLoginSignsInSavesReplaysAndLogsOut()
        {
            Run(heard =>
            {
                // With nothing saved, the login notification opens the login panel for a user id
                // and password.
                App.Instance.SendNotification("HKGaltenixLogin");
                RunUntil(() => StartHelper.Active(LoginPanel));
                Program.Find(LoginPanel + "/InputId").GetComponent<InputField>().text = "alice";
                Program.Find(LoginPanel + "/InputPwd").GetComponent<InputField>().text = "secret";
                Assert.True(EventSystem.Click(Program.Find(LoginPanel + "/BtnLogin")));
                RunUntil(() => !StartHelper.Active(LoginPanel));
                // A successful sign-in leaves the same code in the global record and in
                // PlayerPrefs.
                var record = (Data)App.Database.GetRecord(App.GlobalTable);
                Assert.Equal("42|abc", record.GetString("LoginCode"));
                Assert.Equal("42|abc", PlayerPrefs.GetString("HKGaltenixLoginCode"));

                // The saved code is replayed without the panel; the logout clears it.
                record.Set("LoginCode", string.Empty);
                // The record is now empty but PlayerPrefs still holds the code, so this login
                // replays it without the panel and writes it back to the record.
                App.Instance.SendNotification("HKGaltenixLogin");
                RunUntil(() => false, 5);
                Assert.False(StartHelper.Active(LoginPanel));
                Assert.Equal("42|abc", record.GetString("LoginCode"));
                // Both sign-ins end in a PickServer notification with an empty body; Run removed
                // its command, so it is heard and does nothing more.
                Assert.Equal(new[] { "PickServer ", "PickServer " }, heard);
                App.Instance.SendNotification("HKGaltenixLogout");
                RunUntil(() => false, 1);
                Assert.Equal(string.Empty, PlayerPrefs.GetString("HKGaltenixLoginCode"));
            });
        }

        [Fact]
        public void GuestLoginOpensTheBindPanelWhichBindsAndCloses()
        {
            Run(heard =>
            {
                App.Instance.SendNotification("HKGaltenixLogin");
                RunUntil(() => StartHelper.Active(LoginPanel));
                // The guest button signs in as a guest, saves the guest id and opens the bind
                // panel in place of the login panel.
                Assert.True(EventSystem.Click(Program.Find(LoginPanel + "/BtnGuest")));
                RunUntil(() => StartHelper.Active(BindPanel) && !StartHelper.Active(LoginPanel));
                Assert.Equal("42", PlayerPrefs.GetString("HKGaltenixGuestId"));

                // A replayed guest login reopens it.
                Singleton<UIManager>.Instance.Close(HKGaltenixBindMediator.Name);
                RunUntil(() => !StartHelper.Active(BindPanel));
                // The guest sign-in is still saved after the bind panel was closed, so this login
                // replays it and reopens the bind panel.
                App.Instance.SendNotification("HKGaltenixLogin");
                RunUntil(() => StartHelper.Active(BindPanel));

                Program.Find(BindPanel + "/InputId").GetComponent<InputField>().text = "alice";
                Program.Find(BindPanel + "/InputPwd").GetComponent<InputField>().text = "secret";
                Assert.True(EventSystem.Click(Program.Find(BindPanel + "/BtnBind")));
                RunUntil(() => !StartHelper.Active(BindPanel));
                // Binding clears the guest id and leaves the login type set to 'UDID'.
                Assert.Equal(string.Empty, PlayerPrefs.GetString("HKGaltenixGuestId"));
                Assert.Equal("UDID", PlayerPrefs.GetString("HKGaltenixLoginType"));
            });
        }

        // The program started afresh up to the login entrance, then the job with the console
        // captured and a list of the notifications heard ("name body"); after it, the panels and the
        // saved sign-in go. Gives the console's output. PickServer is heard but not run: its sign-in
        // fetch has no answer here, and a fetch left retrying slows the next start's.
        static string Run(Action<List<string>> job)
        {
            // Read before the start and handed to Finish at the end.
            string web = Environment.GetEnvironmentVariable("VELBEREX_WEB");
            TextWriter console = Console.Out;
            var output = new StringWriter();
            var listener = new Listener(new[] { "HKGaltenixLogout", "StartUp", "PickServer" });
            try
            {
                // Cleared before the start too, so nothing saved is replayed during it.
                foreach (string key in Prefs) PlayerPrefs.SetString(key, string.Empty);
                StartProgram("stubs/web");
                RunUntil(() => Active(LoginEntrance));
                // Removed only after the start has reached the login entrance, so the start itself
                // runs PickServer as usual.
                Controller.Instance.RemoveCommand("PickServer");
                Facade.Instance.RegisterMediator(listener);
                // Only the job's output is captured; the start-up's console output is left out.
                Console.SetOut(output);
                job(listener.heard);
            }
            finally
            {
                // The finally block runs even when an assert in the job fails, so each test starts
                // from the same state.
                Console.SetOut(console);
                Facade.Instance.RemoveMediator(listener.MediatorName);
                foreach (string key in Prefs) PlayerPrefs.SetString(key, string.Empty);
                App.startUpParam = string.Empty;
                Singleton<UIManager>.Instance.DestroyMediator(HKGaltenixLoginMediator.Name);
                Singleton<UIManager>.Instance.DestroyMediator(HKGaltenixBindMediator.Name);
                Finish(web);
            }
            return output.ToString();
        }

        static void Native(string message)
        {
            // Two frames let the message be handled before the caller checks its effects.
            GameObject.Find("GameStarter").SendMessage("OnMsgFromNative", message);
            RunUntil(() => false, 2);
        }
    }
}
