using System.IO;
using TordeZo;
using UnityEngine;
using Xunit;

namespace VelbeRex.Tests
{
    public class LanguageManagerTests
    {
        static readonly string Folder = Application.dataPath + "/Resources/VelbeRexTests/Lang";

        static void LoadLanguage(System.Action<System.Action> load)
        {
            bool done = false;
            load(() => done = true);
            for (int i = 0; i < 100 && !done; i++) FrameLoop.RunFrame();
            Assert.True(done);
        }

        [Fact]
        public void LanguagesLoadFormatSwitchAndDealWithArabic()
        {
            FrameLoop.Reset();
            Directory.CreateDirectory(Folder);
            try
            {
                File.WriteAllText(Folder + "/en.json", "{\"popup.confirm\": \"OK\", \"greeting\": \"Hello {0}, {1}\"}");
                File.WriteAllText(Folder + "/ar.json", "{\"popup.confirm\": \"\u0633\u0644\u0627\u0645\", \"textalignment\": \"MiddleRight\"}");
                var languages = Singleton<LanguageManager>.Instance;

                LoadLanguage(done => languages.Initialize("VelbeRexTests/Lang", new[] { "en", "ar" }, "en", done));
                Assert.Equal("en", languages.Language);
                Assert.Equal("OK", languages.Get("Popup.Confirm"));
                Assert.Equal("Hello Ann, ", languages.Get("Greeting", "Ann"));
                Assert.Equal("", languages.Get("Login.Missing"));
                Assert.Equal(TextAnchor.MiddleLeft, languages.textAlignment);
                Assert.Equal("Hello", languages.DealArabic("Hello", null));

                LoadLanguage(done => languages.SetLanguage("ar", done));
                Assert.Equal(TextAnchor.MiddleRight, languages.textAlignment);
                Assert.Equal("\uFEE1\uFEFC\uFEB3", languages.DealArabic(languages.Get("Popup.Confirm"), null));
            }
            finally
            {
                Directory.Delete(Folder, true);
            }
        }
    }
}
