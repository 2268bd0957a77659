using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using TordeZo;
using UnityEngine;
using UnityEngine.EventSystems;
using VelbeRex.CYTERIA;
using Xunit;
using static VelbeRex.Tests.StartHelper;

namespace VelbeRex.Tests
{
    public class StartUpTests
    {
        const string Proxy = "UICanvas/Layer1/ui/common/proxypanel";
        const string LoginEntrance = "UICanvas/Layer1/ui/login/loginentrancepanel";

        // Both cases in one test, in this order: a start in the same second as one whose config
        // fetch still fails would wait on that fetch (the loader takes one load of a path at a time).
        [Fact]
        public void StartReachesTheLoginEntranceAndWithoutTheWebRetriesTheConfig()
        {
            string web = Environment.GetEnvironmentVariable("VELBEREX_WEB");
            try
            {
                StartProgram("stubs/web");
                // LuaBinder binds on a thread of its own: frames wait for it.
                for (int i = 0; i < 3000 && !Active(LoginEntrance); i++)
                {
                    FrameLoop.RunFrame();
                    Thread.Sleep(1);
                }
                Assert.True(Active(Proxy));
                Assert.True(Active(LoginEntrance));
                Assert.Equal("Global", App.GlobalTable);
                Assert.True(App.Database.HasTable(App.GlobalTable));

                // A guest signs in: LoginCode and LoginType in the global record, then PickServer.
                var picked = new List<string>();
                Facade.Instance.RegisterMediator(new Listener("PickServer", picked));
                Assert.True(EventSystem.Click(Program.Find(LoginEntrance + "/BtnGuest")));
                FrameLoop.RunFrame();
                var record = (Data)App.Database.GetRecord(App.GlobalTable);
                Assert.Equal(App.deviceUniqueIdentifier, record.GetString("LoginCode"));
                Assert.Equal("UDID", record.GetString("LoginType"));
                Assert.Single(picked);
                Facade.Instance.RemoveMediator("StartUpTests.Listener");

                // No web: the config fetch fails, the loader retries it every 2 s, nothing opens.
                StartProgram(null);
                var failed = new List<string>();
                FrameLoop.RunFrame();
                Singleton<ResourceManager>.Instance.resourceLoader.loader.AddListener("OnError", e =>
                {
                    if (((string)e.Params).StartsWith("https://gm.config.example/version/config.hk.android.json?")) failed.Add((string)e.Params);
                });
                for (int i = 0; i < 300; i++) FrameLoop.RunFrame();
                Assert.InRange(failed.Count, 4, 6);     // 10 s: the first fetch, then one each 2 s
                Assert.Equal(0, GameObject.Find("UICanvas").transform.childCount);
            }
            finally
            {
                Environment.SetEnvironmentVariable("VELBEREX_WEB", web);
                // The other tests expect no panels of the start and the version manager's default.
                foreach (string name in new[] { "StartUpMediator", "LoadingMediator@Built-In/UI/Popup/LoadingPanel",
                    "LuaMediator@UI/Common/ProxyPanel", "LuaMediator@UI/Login/LoginEntrancePanel" })
                {
                    Singleton<UIManager>.Instance.DestroyMediator(name);
                }
                Singleton<VersionManager>.Instance.ignoreResourceVersion = false;
            }
        }

        class Listener : Mediator
        {
            readonly string _name;
            readonly List<string> _heard;
            public Listener(string name, List<string> heard) : base("StartUpTests.Listener") { _name = name; _heard = heard; }
            public override IList<string> ListNotifications() { return new[] { _name }; }
            public override void HandleNotification(INotification notification) { _heard.Add(notification.name); }
        }
    }
}
