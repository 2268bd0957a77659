using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Threading;
using TordeZo;
using UnityEngine;
using UnityEngine.EventSystems;
using VelbeRex.CYTERIA;
using Xunit;

namespace VelbeRex.Tests
{
    // The start as the tests drive it: the program afresh or its start scene alone, frames until a
    // condition, the guest's sign-in up to the server list, and what the start leaves behind cleared.
    static class StartHelper
    {
        public const string LoginEntrance = "UICanvas/Layer1/ui/login/loginentrancepanel";
        public const string ServerList = "UICanvas/Layer1/ui/login/gameentrancepanel";
        public const string Home = "UICanvas/Layer1/ui/home/homepanel";
        public const string StartUp = "UICanvas/Layer1/built-in/ui/startup/startuppanel";

        // The program started afresh in this process: the engine reset, the step flags StartUpCommand
        // keeps in static fields cleared, the notification queue an earlier test may have started
        // given its EventManager, then the start scene as the Player makes it. What an earlier start
        // left unfinished, its coroutines gone with the reset, is forgotten too: its loads (a start in
        // the same second would wait on its config fetch for ever) and JSONParser's running parse
        // (every later parse would wait on it).
        public static void StartProgram(string web)
        {
            Environment.SetEnvironmentVariable("VELBEREX_WEB", web);
            ForgetUnfinished();
            foreach (FieldInfo f in typeof(StartUpCommand).GetFields(BindingFlags.NonPublic | BindingFlags.Static))
            {
                f.SetValue(null, f.FieldType == typeof(bool) ? (object)false : null);
            }
            Assert.NotNull(EventManager.Instance);
            Program.CreateStartScene();
        }

        // The engine reset, and what a reset leaves unfinished forgotten (see StartProgram).
        public static void ForgetUnfinished()
        {
            FrameLoop.Reset();
            Loader loader = Singleton<ResourceManager>.Instance.resourceLoader?.loader;
            if (loader != null)
            {
                ((IDictionary<string, WWW>)typeof(Loader).GetField("loadingList", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(loader)).Clear();
            }
            typeof(JSONParser).GetField("_isRunning", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
        }

        // The start scene's UI root as the Player makes it, without its GameStarter (no start-up
        // here), the running EventManager that delivers the queued notifications and the JSON parser
        // the start sets; with a language, its texts loaded. The views an earlier test cached went
        // with its objects.
        public static GameObject StartScene(string language = null)
        {
            ForgetUnfinished();
            Singleton<ResourceManager>.Instance.ClearCache();
            JSON.asyncParser = JSONParser.Parse;
            Program.CreateStartScene();
            UnityEngine.Object.DestroyImmediate(GameObject.Find("GameStarter"));
            Assert.NotNull(EventManager.Instance);
            FrameLoop.RunFrame();
            if (language != null)
            {
                bool done = false;
                LanguageManager.Instance.Initialize("Lang", new[] { language }, language, () => done = true);
                Assert.True(RunUntil(() => done));
            }
            return GameObject.Find(FrameworkConst.UIRootName);
        }

        // The text parsed as the start parses it, with the game's parser on its thread.
        public static void Parse(string json, Action<Data> callback)
        {
            JSON.asyncParser = JSONParser.Parse;
            bool done = false;
            JSON.Parse(json, data => { callback(data); done = true; });
            Assert.True(RunUntil(() => done));
        }

        // The state bound as LuaManager binds its own: the wraps register on a worker thread while
        // frames run.
        public static void Bind(LuaInterface.LuaState state)
        {
            bool bound = false;
            CoroutineProvider.Instance.StartCoroutine(LuaBinder.Bind(state, () => bound = true));
            for (int i = 0; i < 2000 && !bound; i++)
            {
                FrameLoop.RunFrame();
                Thread.Sleep(5);
            }
            Assert.True(bound);
        }

        public static bool Active(string path)
        {
            GameObject go = Program.Find(path);
            return go != null && go.activeInHierarchy;
        }

        // Frames until done, at most about 3000 (LuaBinder and the socket run on threads of their own).
        public static bool RunUntil(Func<bool> done, int frames = 3000)
        {
            for (int i = 0; i < frames && !done(); i++)
            {
                FrameLoop.RunFrame();
                Thread.Sleep(1);
            }
            return done();
        }

        public static void Click(string path)
        {
            Assert.True(EventSystem.Click(Program.Find(path)));
        }

        // From the start to the server list, as a guest with the web stand-in's answers.
        public static void SignIn()
        {
            StartProgram("stubs/web");
            Assert.True(RunUntil(() => Active(LoginEntrance)));
            Click(LoginEntrance + "/BtnGuest");
            Assert.True(RunUntil(() => Active(ServerList + "/Servers/Server1")));
        }

        // Signed in, server 1 at the game server stand-in's port, chosen, and the game entered.
        public static void EnterGame(GameServer server)
        {
            SignIn();
            App.ServersData["1"].Set("port", server.Port);
            Click(ServerList + "/Servers/Server1");
            Assert.True(RunUntil(() => Active(Home)));
        }

        // The other tests expect no panels of the start, no connection and the version manager's default.
        public static void Finish(string web, GameServer server = null)
        {
            if (server != null) server.Stop();
            SingletonMono<NetworkManager>.Instance.Disconnect();
            // The home panel's close empties the monopoly stack, and a few frames deliver what the
            // notification queue still holds (the game config's answer among it) and end the loads.
            Singleton<UIManager>.Instance.Close("LuaMediator", true, "UI/Home/HomePanel", null, true);
            RunUntil(() => false, 5);
            Environment.SetEnvironmentVariable("VELBEREX_WEB", web);
            foreach (string name in new[] { "StartUpMediator", "LoadingMediator@Built-In/UI/Popup/LoadingPanel", "ToastMediator",
                "LuaMediator@UI/Common/ProxyPanel", "LuaMediator@UI/Login/LoginEntrancePanel",
                "LuaMediator@UI/Login/GameEntrancePanel", "LuaMediator@UI/Home/HomePanel", "GuideMediator",
                "LuaMediator@UI/Story/StoryPanel", "LuaMediator@UI/Guide/SubPanel/GuideSkipPanel", "HKGaltenixLoginMediator", "HKGaltenixBindMediator" })
            {
                Singleton<UIManager>.Instance.DestroyMediator(name);
            }
            Singleton<VersionManager>.Instance.ignoreResourceVersion = false;
        }

        // Records the notifications of the names given: their bodies, and each as "name body".
        public class Listener : Mediator
        {
            readonly string[] _names;
            public readonly List<object> bodies = new List<object>();
            public readonly List<string> heard = new List<string>();
            public Listener(string[] names) : base("StartHelper.Listener." + string.Join(",", names)) { _names = names; }
            public override IList<string> ListNotifications() { return _names; }
            public override void HandleNotification(INotification notification)
            {
                bodies.Add(notification.body);
                heard.Add(notification.name + " " + notification.body);
            }

            public static Listener Add(params string[] names)
            {
                var listener = new Listener(names);
                Facade.Instance.RegisterMediator(listener);
                return listener;
            }
        }

        // A version file's bytes; each item is "key version size [bundle]".
        public static byte[] Versions(params string[] items)
        {
            var data = new VersionData();
            foreach (string[] f in items.Select(i => i.Split(' ')))
            {
                data.Update(f[0], new VersionItem(int.Parse(f[1]), long.Parse(f[2]), "md5-" + f[0] + f[1], f.Length > 3 ? f[3] : null));
            }
            return data.ToByteArray();
        }

        // The file's folder made.
        public static string Write(string file)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            return file;
        }

        // An asset bundle (a zip file) of one entry.
        public static void Bundle(string file, string entry, string text)
        {
            using (var zip = ZipFile.Open(Write(file), ZipArchiveMode.Create))
            using (var writer = new StreamWriter(zip.CreateEntry(entry).Open()))
            {
                writer.Write(text);
            }
        }
    }
}
