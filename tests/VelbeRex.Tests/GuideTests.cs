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

        // Two screens of a game panel, each with the button a guide step points at.
        const string HomeView = @"
. RectTransform
Home/BtnMatch RectTransform ButtonEx UIGuideItem UIGuideItem.key=Home_BtnMatch
Match/BtnStart RectTransform ButtonEx UIGuideItem UIGuideItem.key=Match_BtnStart
";

        // The start scene's UI root as the Player makes it, without its GameStarter (no start-up
        // here), and the running EventManager that delivers the queued notifications.
        static void StartScene()
        {
            FrameLoop.Reset();
            Program.CreateStartScene();
            Object.DestroyImmediate(GameObject.Find("GameStarter"));
            var events = EventManager.Instance;
            FrameLoop.RunFrame();
        }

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

        static void CloseAll(params string[] luaPanels)
        {
            var ui = Singleton<UIManager>.Instance;
            ui.CloseAll();
            Run(1);
            ui.DestroyMediator(Guide);
            foreach (string panel in luaPanels)
            {
                ui.DestroyMediator(LuaMediator.Name, panel);
            }
            App.Database.Clear();
            App.LoadGameSheets(null);
        }

        class Completed : Mediator
        {
            public readonly List<object> missions = new List<object>();
            public Completed() : base("GuideTests.Completed") { }
            public override IList<string> ListNotifications() { return new[] { NotiConst.OnCompleteMission }; }
            public override void HandleNotification(INotification notification) { missions.Add(notification.body); }
        }

        [Fact]
        public void GuideSpotlightsEachStepTellsTheStoryCompletesTheMissionAndStartsAgainAfterLogin()
        {
            using (new ViewFiles(("GuideHome", HomeView)))
            {
                StartScene();
                WidgetTests.BoundLua();
                var languages = Singleton<LanguageManager>.Instance;
                Data strings = languages.Strings;
                var completed = new Completed();
                Facade.Instance.RegisterMediator(completed);
                try
                {
                    bool loaded = false;
                    languages.Initialize("Lang", new[] { "en" }, "en", () => loaded = true);
                    Singleton<ResourceManager>.Instance.LoadJsonAsset("Config/GameSheets.en.json", App.LoadGameSheets);
                    Run(0.2f);
                    Assert.True(loaded);
                    Table missions = Missions(("1", 1, false));
                    GameObject view = Object.Instantiate(Resources.Load<GameObject>(ViewFiles.Folder + "/GuideHome"));
                    GameObject home = view.transform.Find("Home").gameObject, match = view.transform.Find("Match").gameObject;
                    match.SetActive(false);
                    // The game panel's buttons: Match opens the match screen.
                    home.transform.Find("BtnMatch").GetComponent<ButtonEx>().onClick.AddListener(() => { home.SetActive(false); match.SetActive(true); });

                    var guide = UIGuideManager.Instance;
                    guide.StartGuide();
                    Run(1.5f);
                    // Step 1 has a story: the story panel first, the spot once it is read.
                    Assert.Equal("Coach: Welcome to the club! Your first match is waiting.", Find(LuaMediator.Name, Story, null).GetComponent<Text>().text);
                    Assert.Null(Find(Guide, null, Spot));
                    Assert.True(EventSystem.Click(Find(LuaMediator.Name, Story, "BtnNext")));
                    Run(1f);
                    Assert.Null(Find(LuaMediator.Name, Story, null));
                    GameObject spot = Find(Guide, null, Spot);
                    Assert.NotNull(spot);
                    Assert.Same(home.transform.Find("BtnMatch").gameObject, Mediator().targetRt.gameObject);
                    Assert.Equal("Tap Match to play your first match.", Hint());
                    Assert.NotNull(Find(LuaMediator.Name, Skip, "BtnSkip"));
                    Assert.Empty(completed.missions);

                    // A click on the target: the match screen opens and the spot moves to step 2,
                    // whose showing completes the mission.
                    Assert.True(EventSystem.Click(home.transform.Find("BtnMatch").gameObject));
                    Run(1.5f);
                    Assert.Same(match.transform.Find("BtnStart").gameObject, Mediator().targetRt.gameObject);
                    Assert.Equal("Tap Start to kick off.", Hint());
                    Assert.Null(Find(LuaMediator.Name, Skip, "BtnSkip"));
                    Assert.Equal(new object[] { 1 }, completed.missions);

                    // The mission model records it; the guide closes.
                    ((Data)missions.GetRecord("1")).Set("isCompleted", true);
                    guide.ClearMissionList();
                    Run(1.5f);
                    Assert.Null(Mediator().ViewObject);

                    // A new login: LoginEntrance clears the database and the mission list, and
                    // the account's unfinished mission is guided again.
                    App.Database.Clear();
                    Missions(("1", 1, false));
                    match.SetActive(false);
                    home.SetActive(true);
                    Run(1.5f);
                    Assert.Null(Find(Guide, null, Spot));
                    guide.ClearMissionList();
                    Run(1.5f);
                    Assert.Same(home.transform.Find("BtnMatch").gameObject, Mediator().targetRt.gameObject);
                }
                finally
                {
                    Facade.Instance.RemoveMediator(completed.MediatorName);
                    languages.Strings = strings;
                    CloseAll(Story, Skip);
                }
            }
        }
    }
}
