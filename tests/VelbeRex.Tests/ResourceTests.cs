/*
 * Tests resource loading and version selection against a fixture that writes three copies of a
 * game's version data: one under the project's Resources, a streaming copy at check 1, and a
 * server folder at check 2 reached through VELBEREX_WEB. Each test resets the frame loop, builds
 * the fixture, calls its Initialize, then runs frames until callbacks fire. The version and
 * resource managers are shared singletons, so Dispose resets them and restores the streaming path
 * and variable before deleting what the fixture made.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using TordeZo;
using UnityEngine;
using VelbeRex.CYTERIA;
using Xunit;
using static VelbeRex.Tests.StartHelper;

namespace VelbeRex.Tests
{
    public class ResourceTests
    {
        [Fact]
        public void ResourcesLoadFromWhereTheVersionsSayWithProgressAndOneCallback()
        {
            FrameLoop.Reset();
            using (var fx = new VersionFixture())
            {
                fx.Initialize();
                var rm = Singleton<ResourceManager>.Instance;
                int calls = 0;
                // The outer callback starts a second list, so completion is counted twice: once
                // for the three items and once for the plain bundle loaded with no type.
                rm.LoadList(new List<ResourceItem>
                {
                    new ResourceItem("VelbeRexTests/hello", typeof(TextAsset)),     // Resources
                    new ResourceItem("VelbeRexTests/panel", typeof(GameObject)),    // remote bundle
                    new ResourceItem("VelbeRexTests/missing", typeof(TextAsset)),   // local, no file
                }, () => { calls++; rm.LoadList(new List<ResourceItem> { new ResourceItem("VelbeRexTests/plain", null, false) }, () => calls++); });

                // Read before any frame runs: LoadList has already moved to the first of three
                // steps and made some progress, while the callback has not yet run.
                ProgressInfo progress = rm.resourceLoader.ProgressInfo;
                Assert.Equal(0, calls);
                Assert.Equal(new[] { 1, 3 }, new[] { progress.step, progress.maxStep });
                Assert.InRange(progress.progress, 10f / 360f, 0.99f);
                VersionFixture.RunUntil(() => calls > 0);
                Assert.True(rm.resourceLoader.isLoading);   // the queue the callback started
                // Ten further frames are enough here for the nested list to finish, giving two
                // callbacks and full progress.
                for (int i = 0; i < 10; i++) FrameLoop.RunFrame();
                Assert.Equal(2, calls);
                Assert.Equal(1f, rm.resourceLoader.ProgressInfo.progress);

                Assert.Equal("Hello, pitch", rm.Get<TextAsset>("VelbeRexTests/hello").text);
                Assert.Equal("Kick off", rm.Get("VelbeRexTests/panel").transform.Find("Panel/BtnOk").GetComponent<UnityEngine.UI.Text>().text);
                // The fetched panel bundle stays in the local folder, but the bundle itself is not
                // left loaded after the list completes.
                Assert.True(File.Exists(fx.localDir + "/velberextests/panel.unity3d"));
                Assert.False(rm.resourceLoader.IsAssetBundleLoaded("velberextests/panel.unity3d"));
                // A name the streaming versions list but whose bundle file was never written
                // yields null, and the list still completed.
                Assert.Null(rm.Get<TextAsset>("VelbeRexTests/missing"));

                // A destroyed asset loads again; an item of no type loads too.
                UnityEngine.Object.DestroyImmediate(rm.Get<TextAsset>("VelbeRexTests/hello"));
                rm.LoadList(new List<ResourceItem> { new ResourceItem("VelbeRexTests/hello", typeof(TextAsset)), new ResourceItem("VelbeRexTests/hello") { type = null } }, () => calls++);
                // No frame runs between the call and this check, so this callback ran before
                // LoadList returned, and the list's two entries for one path gave a single call.
                Assert.Equal(3, calls);
                Assert.Equal("Hello, pitch", rm.GetString("VelbeRexTests/hello"));

                // A view's asset after the "|" is loaded and shown.
                rm.ClearCache();
                new GameObject(FrameworkConst.UIRootName);
                var view = new ViewMediator("VelbeRexTests", "entry|VelbeRexTests/panel", 1);
                view.Initialize();
                VersionFixture.RunUntil(() => view.state == ViewState.Show);
                Assert.Equal("Kick off", view.ViewObject.transform.Find("Panel/BtnOk").GetComponent<UnityEngine.UI.Text>().text);

                // A failed load leaves the loading list: a second caller of an ignored failure is
                // called back, and retries that run out let the path load again.
                var failing = new Loader { maxRetryTimes = 1 };
                string gone = fx.localDir + "/gone.unity3d";
                failing.Load(gone, www => calls++, true);
                failing.Load(gone, www => calls++, true);
                // calls was 3, so reaching 5 within 30 frames needs both callers of the same
                // failing path to be called back, not just the first.
                Assert.True(RunUntil(() => calls == 5, 30));
                failing.Load(gone);
                // retryCount passing 1, the maxRetryTimes value, means the retries have run out
                // before the path is checked.
                VersionFixture.RunUntil(() => failing.retryCount > 1);
                Assert.False(failing.IsLoading(gone));

                Data json = null;
                // The JSON parser hook is set before LoadJsonAsset; the config comes from the
                // streaming bundle at version 2, whose text holds speed 7.
                JSON.asyncParser = JSONParser.Parse;
                rm.LoadJsonAsset("VelbeRexTests/config.json", data => json = data);
                Assert.True(RunUntil(() => json != null));
                Assert.Equal(7, json.GetInt("speed"));
            }
        }

        [Fact]
        public void VersionFilesAreComparedUpdatesListedAndTheLocalFileWrittenBack()
        {
            FrameLoop.Reset();
            using (var fx = new VersionFixture())
            {
                // vm is taken before Initialize; the same singleton instance is checked after each
                // of the two Initialize calls below.
                var vm = Singleton<VersionManager>.Instance;
                fx.Initialize();
                Assert.NotNull(vm.assetBundleManifest);
                Assert.True(File.Exists(fx.localDir + "/Android"));
                // android is newer on the server (2 against the streaming 1) and panel exists only
                // there, so both resolve to Remote; the other server entries tie or lose.
                Assert.Equal(new[] { "android", "velberextests/panel" }, ToUpdate(vm));

                vm.UpdateLocalVersion("VelbeRexTests/panel");
                Assert.Equal(new[] { "android" }, ToUpdate(vm));

                vm.SyncLocalVersionFile();
                // A mixed-case lookup on a line with a fourth field still finds the lower-case
                // entry and its version 3.
                var upper = new VersionData(Versions("velberextests/panel 3 300 VelbeRexTests/Panel.unity3d"));
                Assert.Equal(3, upper.GetVersionItem("VelbeRexTests/panel").version);
                var written = new VersionData(File.ReadAllBytes(fx.localDir + "/" + VersionManager.VersionFileName));
                // The local file written back holds exactly the server's data, and the check file
                // holds the server's check value 2 rather than the streaming 1.
                Assert.Equal(vm.remoteVersion.GetData(), written.GetData());
                Assert.Equal("2", File.ReadAllText(fx.localDir + "/" + VersionManager.VersionCheckFileName));

                // The next start reads the written files: the server has nothing newer.
                fx.Initialize();
                Assert.Equal(3, vm.localVersion.GetVersionItem("velberextests/panel").version);
                Assert.Empty(vm.remoteVersion.GetData());
                Assert.Equal(VersionData.Type.Local, vm.GetVersionInfo("velberextests/panel").type);
            }
        }

        [Fact]
        public void VersionInfoTakesTheNewestCopyAndResourcesOnTies()
        {
            FrameLoop.Reset();
            using (var fx = new VersionFixture())
            {
                var vm = Singleton<VersionManager>.Instance;
                fx.Initialize();
                Assert.Equal(VersionData.Type.Resource, vm.GetVersionInfo("velberextests/hello").type);      // 1 / - / 1
                Assert.Equal(VersionData.Type.Local, vm.GetVersionInfo("velberextests/config.json").type);   // - / 2 / 2
                Assert.Equal(VersionData.Type.Remote, vm.GetVersionInfo("velberextests/panel").type);        // - / - / 3
                VersionInfo unknown = vm.GetVersionInfo("velberextests/unknown");
                // A name in no copy resolves to Resource, with a bundle path of the name plus
                // .unity3d.
                Assert.Equal(VersionData.Type.Resource, unknown.type);
                Assert.Equal("velberextests/unknown.unity3d", unknown.item.assetBundlePath);

                // forceResourceVersion overrides even a name only the server has; the flag is
                // reset before the next case since the singleton keeps it.
                vm.forceResourceVersion = true;
                Assert.Equal(VersionData.Type.Resource, vm.GetVersionInfo("velberextests/panel").type);
                vm.forceResourceVersion = false;
                // With Resources ignored, hello's tie with the server goes to Remote, yet
                // built-in/logo, tied the same way, stays Resource.
                vm.ignoreResourceVersion = true;
                Assert.Equal(VersionData.Type.Remote, vm.GetVersionInfo("velberextests/hello").type);
                Assert.Equal(VersionData.Type.Resource, vm.GetVersionInfo("built-in/logo").type);
            }
        }

        [Fact]
        public void UnloadingAtAFlagReleasesTheBundlesAtOrBelowIt()
        {
            FrameLoop.Reset();
            using (var fx = new VersionFixture())
            {
                fx.Initialize();
                var rm = Singleton<ResourceManager>.Instance;
                var loader = rm.resourceLoader;
                string plain = "velberextests/plain", sound = "velberextests/sounds/kick",
                    scene = "velberextests/scenes/pitch", shared = "assetbundles/velberextests";
                bool done = false;
                rm.LoadList(new[] { plain, sound, scene, shared }.Select(p => new ResourceItem(p, null, false)).ToList(), () => done = true);
                VersionFixture.RunUntil(() => done);
                Func<string, bool> loaded = name => loader.IsAssetBundleLoaded(name + ".unity3d");

                // After loading, the plain bundle is not kept while the sound, scene and shared
                // bundles stay loaded.
                Assert.Equal(new[] { false, true, true, true }, new[] { loaded(plain), loaded(sound), loaded(scene), loaded(shared) });
                // Each wider unload releases one more here: UnloadUnusedAssets the sound, Preload
                // the scene, and only Never the shared bundle.
                rm.UnloadUnusedAssets();
                Assert.Equal(new[] { false, true, true }, new[] { loaded(sound), loaded(scene), loaded(shared) });
                loader.UnloadAssetBundles(UnloadFlag.Preload);
                Assert.Equal(new[] { false, true }, new[] { loaded(scene), loaded(shared) });
                loader.UnloadAssetBundles(UnloadFlag.Never);
                Assert.False(loaded(shared));
            }
        }

        private static string[] ToUpdate(VersionManager vm)
        {
            return vm.remoteVersion.GetData().Keys.Where(k => vm.GetVersionInfo(k).type == VersionData.Type.Remote).OrderBy(k => k).ToArray();
        }

        /// <summary>
        /// The versions of one game: the Resources copy, the bundled (streaming) copy at check 1 and
        /// the server at check 2, each with its files, made in temp folders and under Resources.
        /// </summary>
        private sealed class VersionFixture : IDisposable
        {
            public const string Platform = "VelbeRexTests";
            /// <summary>
            /// The fixture's server folder repeats this URL's host and path under the web folder
            /// that VELBEREX_WEB points to.
            /// </summary>
            public const string UpdateUrl = "http://res.test.example/hk/android/Android";
            public readonly string localDir;
            private readonly string _temp, _persistent;
            private readonly List<string> _madeInRepo = new List<string>();
            /// <summary>
            /// Both are captured by field initializers, before the constructor changes them, so
            /// Dispose can put them back.
            /// </summary>
            private readonly string _oldWeb = Environment.GetEnvironmentVariable("VELBEREX_WEB");
            private readonly string _oldStreaming = VersionManager.streamingAssetsPath;

            public VersionFixture()
            {
                // A fresh GUID folder per fixture keeps runs apart; backslashes become slashes so
                // paths joined with '/' stay uniform.
                _temp = Path.Combine(Path.GetTempPath(), "VelbeRexTests-" + Guid.NewGuid().ToString("N")).Replace('\\', '/');
                _persistent = _temp + "/persistent";
                localDir = _persistent + "/Android";
                string streaming = _temp + "/streaming", local = streaming + "/" + Platform;
                string remote = _temp + "/web/res.test.example/hk/android/Android";
                string resources = Application.dataPath + "/Resources";

                // Only the Resources copy goes inside the project, through WriteInRepo so it is
                // removed afterwards; the other copies live under the temp folder.
                WriteInRepo(resources + "/Versions/" + Platform + "/Version.dat", Versions("velberextests/hello 1 10", "built-in/logo 1 5"));
                WriteInRepo(resources + "/VelbeRexTests/hello.txt", System.Text.Encoding.UTF8.GetBytes("Hello, pitch"));

                File.WriteAllText(Write(local + "/VersionCheck.dat"), "1");
                File.WriteAllBytes(Write(local + "/Version.dat"), Versions("velberextests/config.json 2 40", "velberextests/missing 2 50",
                    "android 1 100", "velberextests/plain 1 1", "velberextests/sounds/kick 1 1", "velberextests/scenes/pitch 1 1",
                    "assetbundles/velberextests 1 1"));
                Bundle(local + "/velberextests/config.json.unity3d", "config.json.bytes", "{\"speed\": 7}");
                Bundle(local + "/velberextests/plain.unity3d", "plain.txt", "plain");
                Bundle(local + "/velberextests/sounds/kick.unity3d", "kick.wav", "");
                Bundle(local + "/velberextests/scenes/pitch.unity3d", "pitch.unity", "");
                Bundle(local + "/assetbundles/velberextests.unity3d", "shared.txt", "shared");

                File.WriteAllText(Write(remote + "/VersionCheck.dat"), "2");
                File.WriteAllBytes(Write(remote + "/Version.dat"), Versions("velberextests/hello 1 10", "built-in/logo 1 5",
                    "velberextests/config.json 2 40", "velberextests/panel 3 300", "android 2 100"));
                Bundle(remote + "/Android", "AssetBundleManifest", "velberextests/panel.unity3d:\n");
                Bundle(remote + "/velberextests/panel.unity3d", "panel.prefab", "Panel/BtnOk Text Text.text=Kick off\n");

                Environment.SetEnvironmentVariable("VELBEREX_WEB", _temp + "/web");
                VersionManager.streamingAssetsPath = streaming;
            }

            public void Initialize()
            {
                bool done = false;
                // Callable more than once on the same singleton; each call waits, through this
                // class's RunUntil, until the completion callback sets done.
                Singleton<VersionManager>.Instance.Initialize(Platform, UpdateUrl, _persistent, () => done = true);
                RunUntil(() => done);
                Assert.True(Singleton<VersionManager>.Instance.isVersionLoaded);
            }

            /// <summary>
            /// Runs at most 100 frames, stopping early once the condition holds, then asserts it,
            /// so a condition never met fails the test; the same-named helper used elsewhere
            /// returns a bool instead.
            /// </summary>
            public static void RunUntil(Func<bool> condition)
            {
                for (int i = 0; i < 100 && !condition(); i++)
                {
                    FrameLoop.RunFrame();
                }
                Assert.True(condition());
            }

            public void Dispose()
            {
                var vm = Singleton<VersionManager>.Instance;
                vm.ClearResourceVersion();
                vm.ClearLocalVersion();
                vm.ClearRemoteVersion();
                vm.forceResourceVersion = false;
                vm.ignoreResourceVersion = false;
                var rm = Singleton<ResourceManager>.Instance;
                rm.ClearCache();
                rm.resourceLoader.UnloadAssetBundles(UnloadFlag.Never);
                rm.resourceLoader.ResetProgress();
                VersionManager.streamingAssetsPath = _oldStreaming;
                Environment.SetEnvironmentVariable("VELBEREX_WEB", _oldWeb);
                // Reverse order deletes each file before the folder recorded ahead of it; both
                // checks let a path already removed with its folder pass.
                for (int i = _madeInRepo.Count - 1; i >= 0; i--)
                {
                    if (File.Exists(_madeInRepo[i])) File.Delete(_madeInRepo[i]);
                    if (Directory.Exists(_madeInRepo[i])) Directory.Delete(_madeInRepo[i], true);
                }
                Directory.Delete(_temp, true);
            }

            // Records the file and the topmost folder it needed, to delete them afterwards.
            private void WriteInRepo(string file, byte[] bytes)
            {
                string top = null;
                // Climbs from the file's folder until one exists, so top ends as the highest
                // missing folder: if Resources exists but Resources/Versions does not, top is
                // Resources/Versions; top stays null when the folder already exists.
                for (string dir = Path.GetDirectoryName(file); !Directory.Exists(dir); dir = Path.GetDirectoryName(dir))
                {
                    top = dir;
                }
                if (top != null) _madeInRepo.Add(top);
                _madeInRepo.Add(file);
                File.WriteAllBytes(Write(file), bytes);
            }
        }
    }
}
