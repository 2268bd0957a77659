using System;
using System.Collections.Generic;
using TordeZo;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using VelbeRex.CYTERIA;
using VelbeRex.CYTERIA.UI;
using Xunit;
using Object = UnityEngine.Object;

namespace VelbeRex.Tests
{
    public class GuideTests
    {
        const string Guide = "GuideMediator";
        const string Spot = "Panel/Spot";
        const string Story = "UI/Story/StoryPanel";
        const string Skip = "UI/Guide/SubPanel/GuideSkipPanel";


        static void Run(float seconds)
        {
            for (float t = 0; t < seconds; t += 1f / 30f)
            {
                FrameLoop.RunFrame();
            }
        }

        // MissionProcess as the mission model keeps it: one record a mission, by missionId.
        static Table Missions(params (string id, int type, bool completed)[] missions)
        {
            var table = new Table("MissionProcess", "missionId");
            foreach (var m in missions)
            {
                var row = new Data();
                row.Set("missionId", m.id);
                row.Set("type", m.type);
                row.Set("isCompleted", m.completed);
                table.Insert(row);
            }
            App.Database.AddTable(table);
            return table;
        }

        static GuideMediator Mediator()
        {
            return Singleton<UIManager>.Instance.GetMediator(Guide) as GuideMediator;
        }

        static GameObject Find(string mediator, string assetPath, string path)
        {
            var m = Singleton<UIManager>.Instance.GetMediator(mediator, assetPath) as ViewMediator;
            Transform t = m == null || m.ViewObject == null ? null : path == null ? m.ViewObject.transform : m.ViewObject.transform.Find(path);
            return t == null || !t.gameObject.activeInHierarchy ? null : t.gameObject;
        }

        // The hint beside the spot: on the side away from the target.
        static string Hint()
        {
            GameObject text = Find(Guide, null, Spot + "/TextLeft/Message/Text") ?? Find(Guide, null, Spot + "/TextRight/Message/Text");
            return text == null ? null : text.GetComponent<Text>().text;
        }

        // The guide stops polling before the panels close, so nothing opens again.
        static void CloseAll(params string[] luaPanels)
        {
            UIGuideManager.Instance.CancelInvoke();
            App.Database.Clear();
            App.LoadGameSheets(null);
            var ui = Singleton<UIManager>.Instance;
            ui.CloseAll();
            FrameLoop.RunFrame();
            ui.DestroyMediator(Guide);
            foreach (string panel in luaPanels)
            {
                ui.DestroyMediator(LuaMediator.Name, panel);
            }
        }

        [Fact]
        public void OnceTheGameIsEnteredTheGuideTellsTheStorySpotlightsTheMatchEndsWithItAndStartsAgainAfterLogin()
        {
            string web = Environment.GetEnvironmentVariable("VELBEREX_WEB");
            var server = new GameServer(0);
            try
            {
                // Step 1 has a story: the story panel first, the spot once it is read.
                Func<bool> story = () => Find(LuaMediator.Name, Story, null)?.GetComponent<Text>().text == "Coach: Welcome to the club! Your first match is waiting.";
                StartHelper.EnterGame(server);
                Assert.True(StartHelper.RunUntil(story));
                Assert.Null(Find(Guide, null, Spot));
                Assert.True(EventSystem.Click(Find(LuaMediator.Name, Story, "BtnNext")));
                Assert.True(StartHelper.RunUntil(() => Hint() != null));
                Assert.Null(Find(LuaMediator.Name, Story, null));
                Assert.Same(Program.Find(StartHelper.Home + "/BtnMatch"), Mediator().targetRt.gameObject);
                Assert.Equal("Tap Match to play your first match.", Hint());
                Assert.NotNull(Find(LuaMediator.Name, Skip, "BtnSkip"));

                // The step followed: the match played completes mission 1, and the guide closes.
                StartHelper.Click(StartHelper.Home + "/BtnMatch");
                Assert.True(StartHelper.RunUntil(() => Find(Guide, null, null) == null));
                Assert.True(((Data)App.Database.GetRecord("MissionProcess", "1")).GetBool("isCompleted"));

                // A new login: LoginEntrance's new database, and the account's unfinished mission is
                // guided again, its story too.
                StartHelper.Click(StartHelper.Home + "/BtnQuit");
                Assert.True(StartHelper.RunUntil(() => StartHelper.Active(StartHelper.LoginEntrance + "/BtnGuest")));
                StartHelper.Click(StartHelper.LoginEntrance + "/BtnGuest");
                Assert.True(StartHelper.RunUntil(() => StartHelper.Active(StartHelper.ServerList + "/Servers/Server1")));
                App.ServersData["1"].Set("port", server.Port);
                StartHelper.Click(StartHelper.ServerList + "/Servers/Server1");
                Assert.True(StartHelper.RunUntil(story));
            }
            finally
            {
                StartHelper.Finish(web, server);
            }
        }

        // Three items a panel marks for the guide; B ranks above A and C.
        const string ItemsView = @"
. RectTransform
A RectTransform ButtonEx UIGuideItem UIGuideItem.key=a
B RectTransform ButtonEx UIGuideItem UIGuideItem.key=b
B RectTransform UIGuideItem.priority=5
C RectTransform ButtonEx UIGuideItem UIGuideItem.key=c
";

        // The guide started over the items, with the sheet given: the mission's rows by item key.
        static GameObject StartItems(string guideSheet, params (string id, int type, bool completed)[] missions)
        {
            StartHelper.Parse("{\"guide\": " + guideSheet + "}", App.LoadGameSheets);
            Missions(missions);
            GameObject view = Object.Instantiate(Resources.Load<GameObject>(ViewFiles.Folder + "/GuideItems"));
            UIGuideManager.Instance.StartGuide();
            Run(1f);
            return view;
        }

        static string Shown()
        {
            var guide = UIGuideManager.Instance;
            return Mediator() == null || Mediator().ViewObject == null || guide.currentGuideInfo == null ? null
                : guide.currentTarget.name + guide.currentGuideInfo.GetInt("seq");
        }

        [Fact]
        public void AStepShowsWhenItsLuaConditionHoldsTheFirstSuchRowOfItsItemWins()
        {
            using (new ViewFiles(("GuideItems", ItemsView)))
            {
                StartHelper.StartScene();
                LuaManager lua = WidgetTests.BoundLua();
                lua.RunCode("GuideTest = { ready = false }", "GuideTests");
                try
                {
                    StartItems(@"{ ""7"": { ""a"": [
                        { ""mission_id"": 7, ""seq"": 1, ""check_lua_code"": ""GuideTest.mission = ... return GuideTest.ready"" },
                        { ""mission_id"": 7, ""seq"": 0 } ] } }", ("7", 1, false));
                    Assert.Equal("A0", Shown());
                    Assert.Equal("7", lua.RunCode<string>("return GuideTest.mission"));

                    lua.RunCode("GuideTest.ready = true", "GuideTests");
                    Run(1f);
                    Assert.Equal("A1", Shown());

                    // A step without a target: the spot hides and the panel closes.
                    App.Instance.SendNotification(NotiConst.OnShowGuide, new Data());
                    Run(0.5f);
                    Assert.Null(Find(Guide, null, null));

                    // Two binds of one Lua panel whose module names a scene: each announces its stage.
                    var stages = StartHelper.Listener.Add("OnStageEnable");
                    lua.RunCode("SceneTest = { RequireList = function() return { 'Scenes/SceneTest' } end }", "GuideTests");
                    Singleton<UIManager>.Instance.BindMediator<LuaMediator>(new GameObject("One"), "1|Test/SceneTest");
                    Singleton<UIManager>.Instance.BindMediator<LuaMediator>(new GameObject("Two"), "2|Test/SceneTest");
                    Run(0.2f);
                    Facade.Instance.RemoveMediator(stages.MediatorName);
                    Assert.Equal(2, stages.bodies.Count);
                }
                finally
                {
                    CloseAll("1|Test/SceneTest", "2|Test/SceneTest");
                }
            }
        }

        [Fact]
        public void MissionsGoByTypeAndItemsByPriority()
        {
            using (new ViewFiles(("GuideItems", ItemsView)))
            {
                StartHelper.StartScene();
                var completed = StartHelper.Listener.Add(NotiConst.OnCompleteMission);
                try
                {
                    // Mission 2 comes first (type 1); its B outranks its A, and B's step completes it;
                    // mission 3 is done.
                    GameObject view = StartItems(@"{
                        ""1"": { ""c"": [ { ""mission_id"": 1, ""seq"": 1 } ] },
                        ""2"": { ""a"": [ { ""mission_id"": 2, ""seq"": 1 } ], ""b"": [ { ""mission_id"": 2, ""seq"": 2, ""complete_mission_id"": 2 } ] },
                        ""3"": { ""c"": [ { ""mission_id"": 3, ""seq"": 1 } ] } }",
                        ("1", 2, false), ("2", 1, false), ("3", 0, true));
                    Assert.Equal("B2", Shown());
                    Assert.Equal(new object[] { 2 }, completed.bodies);

                    // B leaves the screen: the guide goes on to A.
                    view.transform.Find("B").gameObject.SetActive(false);
                    Run(1.5f);
                    Assert.Equal("A1", Shown());

                    // The mission model records mission 2 done: mission 1's step on C.
                    ((Data)App.Database.GetRecord("MissionProcess", "2")).Set("isCompleted", true);
                    UIGuideManager.Instance.ClearMissionList();
                    Run(1.5f);
                    Assert.Equal("C1", Shown());
                }
                finally
                {
                    Facade.Instance.RemoveMediator(completed.MediatorName);
                    CloseAll();
                }
            }
        }

        [Fact]
        public void ATapOnTheMaskSkipsTheMissionsGuideUntilClearAndDisablesNest()
        {
            using (new ViewFiles(("GuideItems", ItemsView)))
            {
                StartHelper.StartScene();
                try
                {
                    StartItems(@"{ ""4"": {
                        ""b"": [ { ""mission_id"": 4, ""seq"": 1, ""mask"": 1, ""skip_delay"": 9 } ],
                        ""c"": [ { ""mission_id"": 4, ""seq"": 2, ""mask"": 1 } ] } }", ("4", 1, false));
                    Assert.Equal("B1", Shown());
                    var guide = UIGuideManager.Instance;

                    // Disable and Enable nest: hidden until every Disable is matched.
                    guide.Disable();
                    guide.Disable();
                    guide.Enable();
                    Run(0.5f);
                    Assert.False(Mediator().ViewObject.activeSelf);
                    guide.Enable();
                    Assert.True(Mediator().ViewObject.activeSelf);

                    // A step with skip_delay: a tap on the mask closes it, and the mission's later
                    // steps stay hidden too.
                    Assert.True(EventSystem.Click(Find(Guide, null, Spot + "/Mask")));
                    Run(2f);
                    Assert.Null(Shown());

                    // QuitGame's Clear lifts the skip.
                    guide.Clear();
                    Run(1.5f);
                    Assert.Equal("B1", Shown());

                    // The mission done while its step is about to open again (after Clear, a poll):
                    // the guide closes and stays closed.
                    guide.Clear();
                    guide.StartGuide();
                    Run(0.1f);
                    ((Data)App.Database.GetRecord("MissionProcess", "4")).Set("isCompleted", true);
                    guide.ClearMissionList();
                    Run(1.5f);
                    Assert.Null(Find(Guide, null, null));
                }
                finally
                {
                    CloseAll();
                }
            }
        }
    }
}
