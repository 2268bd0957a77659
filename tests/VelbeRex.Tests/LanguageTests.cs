/*
 * Tests how LanguageManager loads languages and switches between them. Languages load as at
 * start-up from the parsed game config, and SetLanguage then switches to the one asked for;
 * RunUntil runs frames until each callback has fired. The tests check the texts, alignment, images
 * and input of views opened after a switch, and the joining of Arabic text. They also check that a
 * hot update downloads and reloads only the current language's bundle. Each test loads English
 * again in finally, so the next test starts from it.
 */
using System;
using System.IO;
using ArabicSupport;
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
    public class LanguageTests
    {
        /// <summary>
        /// Inputs for the Arabic tests, compared against the shaped forms expected below.
        /// </summary>
        const string Salam = "\u0633\u0644\u0627\u0645", Kitab = "\u0643\u062A\u0627\u0628";

        static LanguageManager Lang
        {
            get { return Singleton<LanguageManager>.Instance; }
        }

        // The engine reset; the EventManager runs, as at start-up, so the events a start may have
        // queued reach their listeners.
        static void Reset()
        {
            FrameLoop.Reset();
            Assert.NotNull(EventManager.Instance);
        }

        static void RunUntil(Func<bool> condition)
        {
            // Fails the test when StartHelper.RunUntil gives up before the condition becomes true.
            Assert.True(StartHelper.RunUntil(condition));
        }

        // The languages as the start loads them (StartUpCommand.LoadLanguage), from the web
        // stand-in's game config, then the one asked for.
        static void LoadLanguages(string language)
        {
            // This config holds the languages SetLanguage accepts; a code it lacks, such as "fr"
            // below, is refused.
            StartHelper.Parse(File.ReadAllText(Application.dataPath + "/../../stubs/web/gm.config.example/version/config.hk.android.json"), App.LoadGameConfig);
            bool done = false;
            StartUpCommand.LoadLanguage(() => done = true);
            RunUntil(() => done);
            // A switch is asked for only when the load left another language current.
            if (language != Lang.Language)
            {
                done = false;
                Lang.SetLanguage(language, () => done = true);
                RunUntil(() => done);
            }
            // Holds for any language the config lists; an unlisted one fails here.
            Assert.Equal(language, Lang.Language);
        }

        static T Make<T>(string name, Action<T> set = null) where T : Component
        {
            var go = new GameObject(name);
            // The object stays inactive while the component is added and set, so the component's
            // Awake and OnEnable run only at SetActive(true), after set.
            go.SetActive(false);
            T component = go.AddComponent<T>();
            if (set != null) set(component);
            go.SetActive(true);
            return component;
        }

        [Fact]
        public void SwitchingLanguageGivesTheNewTextsAlignmentAndImages()
        {
            Reset();
            try
            {
                LoadLanguages("en");
                // A language the config does not list is turned away: the language and the texts
                // stay, and the caller goes on.
                bool called = false;
                Lang.SetLanguage("fr", () => called = true);
                // A refused language still calls back, so a caller waiting on it goes on.
                Assert.True(called);
                Assert.Equal("en", Lang.Language);
                Assert.Equal("OK", Lang.Get("Popup.Confirm"));
                // Instantiates a prefab from Resources and returns its root transform.
                Func<string, Transform> open = path => UnityEngine.Object.Instantiate(Resources.Load<GameObject>(path)).transform;
                var logo = open("Built-In/UI/StartUp/StartUpPanel").Find("Logo/Image").GetComponent<LanguageImage>();
                // The logo's sprite arrives over frames, so the test waits for it and runs one
                // more frame before reading its name.
                RunUntil(() => logo.image.sprite != null);
                FrameLoop.RunFrame();
                Assert.Equal("Logo_en", logo.image.sprite.name);
                Assert.Equal(TextAnchor.MiddleLeft, logo.transform.parent.Find("PlayTips").GetComponent<Text>().alignment);

                LoadLanguages("ar");
                Assert.Equal("\u0645\u0648\u0627\u0641\u0642", Lang.Get("Popup.Confirm"));
                // After switching to Arabic, the manager's alignment turns from left to right.
                Assert.Equal(TextAnchor.MiddleRight, Lang.textAlignment);

                // Views opened after the switch: the login entrance's label, the server list's
                // title (its alignment forced), the start-up panel's logo and aligned tips and the
                // Galtenix login's input.
                var label = open("UI/Login/LoginEntrancePanel").Find("BtnGuest/Label").GetComponent<Text>();
                // The label shows the localized string after ArabicFixer.Fix, not the raw string.
                Assert.Equal(ArabicFixer.Fix(Lang.Get("Login.Guest"), true), label.text);
                var title = open("UI/Login/GameEntrancePanel").Find("Title").GetComponent<Text>();
                Assert.Equal(ArabicFixer.Fix(Lang.Get("Login.PickServer"), true), title.text);
                Assert.Equal(TextAnchor.MiddleRight, title.alignment);
                var arLogo = open("Built-In/UI/StartUp/StartUpPanel").Find("Logo/Image").GetComponent<LanguageImage>();
                var input = open("UI/HKGaltenixLoginPanel").Find("InputId").GetComponent<LanguageInput>();
                RunUntil(() => arLogo.image.sprite != null);
                FrameLoop.RunFrame();
                Assert.Equal("Logo_ar", arLogo.image.sprite.name);
                Assert.Equal(TextAnchor.MiddleRight, arLogo.transform.parent.Find("PlayTips").GetComponent<Text>().alignment);

                var field = input.GetComponent<InputField>();
                // Typing is imitated by setting the text and then firing onEndEdit by hand.
                field.text = Salam;
                field.onEndEdit.Invoke(field.text);
                // The LanguageInput keeps the raw typed text, while the field shows the shaped
                // form.
                Assert.Equal(Salam, input.text);
                Assert.Equal("\uFEE1\uFEFC\uFEB3", field.text);

                // Each switch loads its file again, which stays cached only while it is parsed.
                LoadLanguages("en");
                Assert.Equal("OK", Lang.Get("Popup.Confirm"));
                // Once the switch is done, en.json is no longer cached, so the next switch to
                // English reads the file again.
                Assert.False(Singleton<ResourceManager>.Instance.IsCached("Lang/en.json", "TextAsset"));
                LoadLanguages("ar");
                Assert.Equal("\u0645\u0648\u0627\u0641\u0642", Lang.Get("Popup.Confirm"));
            }
            finally
            {
                // Runs even when an assert fails, so Arabic is never left current for other tests.
                LoadLanguages("en");
            }
        }

        [Fact]
        public void ArabicTextJoinsItsLettersAndReadsRightToLeft()
        {
            Reset();
            try
            {
                LoadLanguages("ar");
                var text = Make<Text>("Message");
                text.text = Lang.DealArabic(Salam + "\n" + Kitab, text);
                var latin = Make<Text>("Latin");
                latin.text = Lang.DealArabic("Kick off\nat 9", latin);
                for (int i = 0; i < 5; i++) FrameLoop.RunFrame();

                // The first line stays on top, each line's letters joined and right to left.
                Assert.Equal("\uFEE1\uFEFC\uFEB3\n\uFE8F\uFE8E\uFE98\uFEDB", text.text);
                // Text without Arabic letters comes back unchanged, including its line order.
                Assert.Equal("Kick off\nat 9", latin.text);
            }
            finally
            {
                LoadLanguages("en");
            }
        }

        [Fact]
        public void HotUpdateReloadsTheUpdatedLanguage()
        {
            Reset();
            // The web variable and the streaming path are saved so that finally can put them back.
            string web = Environment.GetEnvironmentVariable("VELBEREX_WEB"), streaming = VersionManager.streamingAssetsPath;
            // A fresh folder for each run, with forward slashes to match the "/"-joined paths
            // below.
            string temp = Path.Combine(Path.GetTempPath(), "VelbeRexLang-" + Guid.NewGuid().ToString("N")).Replace('\\', '/');
            var vm = Singleton<VersionManager>.Instance;
            try
            {
                // Clears the versions left by earlier runs, so the check compares only the files
                // written here.
                vm.ClearResourceVersion();
                vm.ClearLocalVersion();
                vm.ClearRemoteVersion();
                LoadLanguages("en");
                Assert.Equal("Tap to play", Lang.Get("Login.PlayTips"));

                // Bundled: the alert's view. The server: each language's bundle of its file.
                string local = temp + "/streaming/android", remote = temp + "/web/res.test.example/hk/android/Android";
                File.WriteAllText(Write(local + "/VersionCheck.dat"), "1");
                File.WriteAllBytes(Write(local + "/Version.dat"), Versions("ui/popup/alertpanel 1 10"));
                Bundle(local + "/ui/popup/alertpanel.unity3d", "AlertPanel.prefab",
                    "Panel/BtnConfirm ButtonEx\nPanel/BtnConfirm/Label Text\nPanel/BtnClose ButtonEx\nPanel/Title Text\nPanel/Message Text\n");
                // The server's side has a different version check and lists a bundle for each
                // language file.
                File.WriteAllText(Write(remote + "/VersionCheck.dat"), "2");
                File.WriteAllBytes(Write(remote + "/Version.dat"), Versions("android 2 100", "assetbundles/lang_en 2 40",
                    "assetbundles/lang_ar 2 40", "lang/en.json 2 40 assetbundles/lang_en.unity3d", "lang/ar.json 2 40 assetbundles/lang_ar.unity3d"));
                Bundle(remote + "/Android", "AssetBundleManifest", "assetbundles/lang_en.unity3d:\nassetbundles/lang_ar.unity3d:\n");
                Bundle(remote + "/assetbundles/lang_en.unity3d", "en.json.bytes", "{\"login.playtips\": \"Tap to kick off\"}");
                Bundle(remote + "/assetbundles/lang_ar.unity3d", "ar.json.bytes", "{\"login.playtips\": \"-\"}");
                // Points the web root and the streaming path at the temporary folder; finally
                // restores both.
                Environment.SetEnvironmentVariable("VELBEREX_WEB", temp + "/web");
                VersionManager.streamingAssetsPath = temp + "/streaming";
                bool done = false;
                vm.Initialize("android", "http://res.test.example/hk/android/Android", temp + "/persistent", () => done = true);
                RunUntil(() => done);

                done = false;
                // A canvas under the framework's UI root name gives the popups a parent to open
                // under.
                new GameObject(FrameworkConst.UIRootName).AddComponent<Canvas>();
                GameResourceLoader.HotUpdate(() => done = true);
                const string alert = "UICanvas/Layer3/ui/popup/alertpanel/Panel";
                // Returns null until the alert exists, so RunUntil can poll it without throwing.
                Func<string> title = () => Program.Find(alert + "/Title") != null ? Program.Find(alert + "/Title").GetComponent<Text>().text : null;
                RunUntil(() => title() == "Update");
                // The update's callback comes only after the confirm button of the "Update" alert
                // is clicked.
                Assert.True(EventSystem.Click(Program.Find(alert + "/BtnConfirm")));
                RunUntil(() => done);

                // The new English text is in place without another SetLanguage call.
                Assert.Equal("Tap to kick off", Lang.Get("Login.PlayTips"));
                Assert.True(File.Exists(temp + "/persistent/Android/assetbundles/lang_en.unity3d"));
                // Only the current language's bundle is downloaded, even though the server lists
                // both.
                Assert.False(File.Exists(temp + "/persistent/Android/assetbundles/lang_ar.unity3d"));
            }
            finally
            {
                // Removes the popups the update opened, so that later tests do not find them.
                foreach (string name in new[] { "AlertMediator", "ProgressMediator@Built-In/UI/Popup/ProgressPanel" })
                {
                    Singleton<UIManager>.Instance.DestroyMediator(name);
                }
                vm.ClearResourceVersion();
                vm.ClearLocalVersion();
                vm.ClearRemoteVersion();
                var rm = Singleton<ResourceManager>.Instance;
                rm.ClearCache();
                // Unloads the bundles and resets the loader's progress, so later tests start
                // without this test's bundles.
                rm.resourceLoader.UnloadAssetBundles(UnloadFlag.Never);
                rm.resourceLoader.ResetProgress();
                VersionManager.streamingAssetsPath = streaming;
                Environment.SetEnvironmentVariable("VELBEREX_WEB", web);
                // Loads English again from the restored paths before the temporary folder is
                // removed.
                LoadLanguages("en");
                if (Directory.Exists(temp)) Directory.Delete(temp, true);
            }
        }
    }
}
