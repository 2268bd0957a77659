using System;
using System.Collections.Generic;
using TordeZo;
using UnityEngine;
using VelbeRex.CYTERIA;
using Xunit;
using static VelbeRex.Tests.StartHelper;

namespace VelbeRex.Tests
{
    public class StartUpTests
    {
        const string Proxy = "UICanvas/Layer1/ui/common/proxypanel";

        // Both cases in one test, in this order: a start in the same second as one whose config
        // fetch still fails would wait on that fetch (the loader takes one load of a path at a time).
        [Fact]
        public void StartReachesTheLoginEntranceAndWithoutTheWebRetriesTheConfig()
        {
            string web = Environment.GetEnvironmentVariable("VELBEREX_WEB");
            try
            {
                StartProgram("stubs/web");
                // The logo fades in from clear over 5 s.
                UnityEngine.UI.Image logo = null;
                Assert.True(RunUntil(() => (logo = Program.Find(StartUp + "/Logo/Image")?.GetComponent<UnityEngine.UI.Image>()) != null));
                RunUntil(() => false, 75);
                Assert.InRange(logo.color.a, 0.3f, 0.9f);
                // LuaBinder binds on a thread of its own: frames wait for it.
                Assert.True(RunUntil(() => Active(LoginEntrance)));
                Assert.True(Active(Proxy));
                Assert.Equal("Global", App.GlobalTable);
                Assert.True(App.Database.HasTable(App.GlobalTable));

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
                Finish(web);
            }
        }
    }
}
