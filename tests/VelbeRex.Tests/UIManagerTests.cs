/*
 * Writes small view files for test mediators and opens them through UIManager and StageManager on
 * the start scene. The tests check where views are placed and how effects get their own cameras.
 * They also check how close, reopen and CloseAll act on views and the pool, and how monopoly pages
 * stack and close their children. ViewFiles keeps the files under Resources for the length of a
 * using block, then removes them and any folder it made. The mediator classes differ only in name,
 * asset and layer, and every call is followed by frames because views are created late and events
 * are queued.
 */
using System;
using System.Collections.Generic;
using System.IO;
using TordeZo;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace VelbeRex.Tests
{
    // View files written for a test under Application.dataPath + "/Resources/VelbeRexTests" and
    // removed on Dispose, with every folder made for them, so nothing is left in the repository.
    internal sealed class ViewFiles : IDisposable
    {
        public const string Folder = "VelbeRexTests";
        private readonly List<string> _files = new List<string>();
        /// <summary>
        /// Folders this instance created, deepest first, so Dispose removes a child before its
        /// parent.
        /// </summary>
        private readonly List<string> _dirs = new List<string>();

        public ViewFiles(params (string name, string text)[] views)
        {
            string dir = Application.dataPath + "/Resources/" + Folder;
            // Checked from outer to inner; each missing folder is made and put at the front of
            // _dirs.
            foreach (string d in new[] { Application.dataPath, Application.dataPath + "/Resources", dir })
            {
                if (!Directory.Exists(d))
                {
                    Directory.CreateDirectory(d);
                    _dirs.Insert(0, d);
                }
            }
            foreach (var view in views)
            {
                // Each view becomes name.prefab in the test folder, so its asset path is Folder
                // plus "/" plus the name, as the mediators' ViewComponentAsset constants give it.
                string file = dir + "/" + view.name + ".prefab";
                File.WriteAllText(file, view.text);
                _files.Add(file);
            }
        }

        public void Dispose()
        {
            _files.ForEach(File.Delete);
            foreach (string d in _dirs)
            {
                // A folder is removed only when empty, so anything else placed there stays. A
                // folder that existed before is never touched because it is not in _dirs.
                if (Directory.Exists(d) && Directory.GetFileSystemEntries(d).Length == 0)
                {
                    Directory.Delete(d);
                }
            }
        }
    }

    public class UIManagerTests
    {
        // A panel in its plainest form: the root (ViewComponent binds the mediator) and the one
        // text its mediator looks up.
        const string PanelView = ". ViewComponent\nPanel/Title Text\n";

        // Declared as the game's mediators are: Name, ViewComponentAsset, Layer, and the
        // (name, assetPath) constructor that UIManager and StageManager call.
        abstract class TestMediator : ViewMediator
        {
            protected TestMediator(string name, string assetPath, int layer) : base(name, assetPath, layer) { }

            /// <summary>
            /// Writes the mediator's name into Panel/Title so a test can tell from the view which
            /// mediator started it.
            /// </summary>
            public override void Start()
            {
                base.Start();
                ViewObject.transform.Find("Panel/Title").GetComponent<Text>().text = MediatorName;
            }
        }

        class UIPanelMediator : TestMediator
        {
            public new const string Name = "UIPanelMediator";
            public const string ViewComponentAsset = ViewFiles.Folder + "/UIPanel";
            public const int Layer = 3;
            /// <summary>
            /// A null name or asset falls back to this class's constants; new hides the base Name.
            /// </summary>
            public UIPanelMediator(string mediatorName, string assetPath) : base(mediatorName ?? Name, assetPath ?? ViewComponentAsset, Layer) { }
        }

        class UIBarMediator : TestMediator
        {
            public new const string Name = "UIBarMediator";
            public const string ViewComponentAsset = ViewFiles.Folder + "/UIPanel";
            public const int Layer = 2;
            /// <summary>
            /// Uses the same view file as UIPanelMediator but sits on layer 2, so the two can be
            /// open at once in different containers.
            /// </summary>
            public UIBarMediator(string mediatorName, string assetPath) : base(mediatorName ?? Name, assetPath ?? ViewComponentAsset, Layer) { }
        }

        class StageMediator : TestMediator
        {
            public new const string Name = "StageMediator";
            public const string ViewComponentAsset = ViewFiles.Folder + "/Stage";
            public const int Layer = 1;
            public StageMediator(string mediatorName, string assetPath) : base(mediatorName ?? Name, assetPath ?? ViewComponentAsset, Layer) { }
        }

        class PageAMediator : TestMediator
        {
            public new const string Name = "PageAMediator";
            public const string ViewComponentAsset = ViewFiles.Folder + "/Page";
            public const int Layer = 1;
            /// <summary>
            /// Shares its file and layer with PageBMediator; only the names differ.
            /// </summary>
            public PageAMediator(string mediatorName, string assetPath) : base(mediatorName ?? Name, assetPath ?? ViewComponentAsset, Layer) { }
        }

        class PageBMediator : TestMediator
        {
            public new const string Name = "PageBMediator";
            public const string ViewComponentAsset = ViewFiles.Folder + "/Page";
            public const int Layer = 1;
            public PageBMediator(string mediatorName, string assetPath) : base(mediatorName ?? Name, assetPath ?? ViewComponentAsset, Layer) { }
        }

        class PageChildMediator : TestMediator
        {
            public new const string Name = "PageChildMediator";
            public const string ViewComponentAsset = ViewFiles.Folder + "/Page";
            public const int Layer = 2;
            /// <summary>
            /// Uses the same file as the pages, on layer 2.
            /// </summary>
            public PageChildMediator(string mediatorName, string assetPath) : base(mediatorName ?? Name, assetPath ?? ViewComponentAsset, Layer) { }
        }

        // Long enough for the mediator's delayed create (0.1 s) and the queued events.
        static void Run(int frames = 10)
        {
            for (int i = 0; i < frames; i++)
            {
                FrameLoop.RunFrame();
            }
        }

        [Fact]
        public void UIManagerOpensShowsHidesClosesAndReusesAPanel()
        {
            using (new ViewFiles(("UIPanel", PanelView), ("Effect", ".")))
            {
                GameObject root = StartHelper.StartScene();
                var ui = Singleton<UIManager>.Instance;
                // Open returns the mediator's name, which every later call uses.
                string name = ui.Open<UIPanelMediator>();
                Run();
                var panel = (UIPanelMediator)ui.GetMediator(name);
                GameObject view = panel.ViewObject;
                Assert.True(view.activeInHierarchy);
                // The view is parented to its layer's container, named Layer3, which sits directly
                // under the UI root that StartScene returned.
                Assert.Same(ViewMediator.GetContainer(UIPanelMediator.Layer).transform, view.transform.parent);
                Assert.Equal("Layer3", view.transform.parent.name);
                Assert.Same(root.transform, view.transform.parent.parent);
                Assert.Equal(name, view.transform.Find("Panel/Title").GetComponent<Text>().text);

                // Two effects: neither camera sees the other's effect. One on a hidden object
                // renders nothing.
                var versions = typeof(VersionManager).GetProperty("isVersionLoaded");
                // isVersionLoaded is set through reflection for the effect loads and restored
                // afterwards, so later tests see its earlier value.
                object loaded = versions.GetValue(Singleton<VersionManager>.Instance);
                versions.SetValue(Singleton<VersionManager>.Instance, true);
                GameObject title = view.transform.Find("Panel/Title").gameObject;
                ui.AddEffect(title.transform.parent.gameObject, ViewFiles.Folder + "/Effect");
                ui.AddEffect(title, ViewFiles.Folder + "/Effect");
                Run();
                var cameras = GameManager.Instance.GetComponentsInChildren<Camera>();
                // The second camera's first child, seen through the first camera, falls outside
                // the first camera's target texture width, so neither effect shows in the other's
                // camera.
                Vector3 seen = cameras[0].WorldToScreenPoint(cameras[1].transform.GetChild(0).position);
                Assert.False(seen.x >= 0 && seen.x <= cameras[0].targetTexture.width);
                ui.RemoveEffect(title);
                Run(1);
                title.SetActive(false);
                ui.AddEffect(title, ViewFiles.Folder + "/Effect");
                Run();
                // With the title's effect removed, an effect added to the now hidden title makes
                // no camera, leaving only the one for the panel's effect.
                Assert.Single(GameManager.Instance.GetComponentsInChildren<Camera>());
                versions.SetValue(Singleton<VersionManager>.Instance, loaded);

                // Closing with false hides the panel: the view is inactive and the mediator's
                // state is Hide.
                ui.Close(name, false);
                Run();
                Assert.False(view.activeSelf);
                Assert.Equal(ViewState.Hide, panel.state);

                // Reopening returns the same name, mediator and view object.
                Assert.Equal(name, ui.Open<UIPanelMediator>());
                Run();
                Assert.Same(panel, ui.GetMediator(name));
                Assert.Same(view, panel.ViewObject);
                Assert.True(view.activeInHierarchy);

                string bar = ui.Open<UIBarMediator>();
                Run();
                int closed = 0;
                // Closes everything but bar, and the callback runs once for the whole call. The
                // panel loses its view and its started flag and its object goes inactive, while
                // bar stays shown.
                ui.CloseAll(true, () => closed++, new[] { bar });
                Run();
                Assert.Equal(1, closed);
                Assert.Null(panel.ViewObject);
                Assert.False(view.activeInHierarchy);
                Assert.False(panel.isStarted);
                Assert.True(((ViewMediator)ui.GetMediator(bar)).ViewObject.activeInHierarchy);

                // A closed view goes back to the pool; clearing the pool destroys it.
                GameObjectPool.Instance.Delete(UIPanelMediator.ViewComponentAsset);
                Run(1);
                // Unity's == treats the destroyed view as null.
                Assert.True(view == null);

                // The first tracked name excluded, the callback goes with the last close.
                ui.CloseAll(true, () => closed++, new[] { name });
                Run();
                Assert.Equal(2, closed);
                // Both mediators are destroyed so later tests open new ones.
                ui.DestroyMediator(name);
                ui.DestroyMediator(bar);
            }
        }

        [Fact]
        public void StageManagerOpensShowsHidesClosesAndReusesAStage()
        {
            using (new ViewFiles(("Stage", PanelView)))
            {
                StartHelper.StartScene();
                var stages = Singleton<StageManager>.Instance;
                int opened = 0;
                // The callback given to Open runs once, when the stage has opened.
                string name = stages.Open<StageMediator>(null, () => opened++);
                Run();
                var stage = (StageMediator)stages.GetMediator(name);
                GameObject view = stage.ViewObject;
                Assert.Equal(1, opened);
                Assert.True(view.activeInHierarchy);
                Assert.Same(ViewMediator.GetContainer(StageMediator.Layer).transform, view.transform.parent);

                // Closing with false only deactivates the view.
                stages.Close(name, false);
                Run();
                Assert.False(view.activeSelf);

                Assert.Equal(name, stages.Open<StageMediator>());
                Run();
                Assert.Same(stage, stages.GetMediator(name));
                Assert.True(view.activeInHierarchy);

                // CloseAll takes the view from the stage's mediator and leaves the object
                // inactive.
                stages.CloseAll();
                Run();
                Assert.Null(stage.ViewObject);
                Assert.False(view.activeInHierarchy);
                stages.DestroyMediator(name);
            }
        }

        [Fact]
        public void MonopolyPagesStackAndChildrenCloseWithTheirParent()
        {
            using (new ViewFiles(("Page", PanelView)))
            {
                StartHelper.StartScene();
                var ui = Singleton<UIManager>.Instance;
                // true opens A as a monopoly page, pushed on the stack.
                string a = ui.Open<PageAMediator>(true);
                Run();
                var pageA = (ViewMediator)ui.GetMediator(a);
                GameObject viewA = pageA.ViewObject;
                // Opening B as a monopoly hides A's own object and puts B at depth 0 and A at
                // depth 1.
                string b = ui.Open<PageBMediator>(true);
                Run();
                var pageB = (ViewMediator)ui.GetMediator(b);
                Assert.False(viewA.activeSelf);
                Assert.True(pageB.ViewObject.activeInHierarchy);
                Assert.Equal(new[] { b, a }, new[] { ui.PeekMonopoly(0), ui.PeekMonopoly(1) });

                // BackMonopoly closes the top page: B loses its view and A shows again. Depth 1 is
                // now empty, so PeekMonopoly returns null there.
                ui.BackMonopoly();
                Run();
                Assert.Null(pageB.ViewObject);
                Assert.True(viewA.activeInHierarchy);
                Assert.Equal(new[] { a, null }, new[] { ui.PeekMonopoly(0), ui.PeekMonopoly(1) });

                // The last argument names A as the parent, and false keeps the child off the
                // monopoly stack.
                string child = ui.Open<PageChildMediator>(false, null, null, a);
                Run();
                var pageChild = (ViewMediator)ui.GetMediator(child);
                Assert.Equal(a, ui.GetParent(child));
                Assert.True(pageChild.ViewObject.activeInHierarchy);

                // Closing A closes its child too, leaves A with no children and empties the stack.
                ui.Close(a);
                Run();
                Assert.Null(pageChild.ViewObject);
                Assert.Null(pageA.ViewObject);
                Assert.Equal(0, ui.CountChilds(a));
                Assert.Null(ui.PeekMonopoly());
                ui.DestroyMediator(a);
                ui.DestroyMediator(b);
                ui.DestroyMediator(child);
            }
        }
    }
}
