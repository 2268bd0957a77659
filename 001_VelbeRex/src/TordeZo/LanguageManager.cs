/*
 * Loads per-language string tables and formats localized text for Unity UI. Initialize stores the
 * folder and the allowed languages. SetLanguage then loads "<LanguagePath>/<language>.json"
 * through ResourceManager, swaps in the returned Data and derives textAlignment from its
 * "TextAlignment" entry. Get lowercases keys and fills placeholders through Format, while
 * DealArabic and ResetText rework text shown with right alignment.
 */
using System.Text;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using ArabicSupport;
using System.Collections.Generic;
using System;
using System.Linq;

namespace TordeZo
{
    public class LanguageManager : Manager<LanguageManager>
    {
        private const int ParamsLimit = 10;

        private static Dictionary<string, int> fs;
        public IList<string> languages = new List<string>();

        public LanguageManager()
        {
            Strings = new Data();
        }

        public string LanguagePath { get; private set; }

        public TextAnchor textAlignment { get; private set; }

        public Data Strings { get; set; }

        public bool isInited { get; private set; }

        public string Language { get; private set; }

        private bool HasLanguage(string language)
        {
            return languages.Contains(language);
        }

        /// <summary>
        /// The list replaces any earlier one. Without a defaultLanguage nothing is loaded, and
        /// isInited stays false until a SetLanguage load returns data.
        /// </summary>
        public void Initialize(string languagePath, string[] languageList, string defaultLanguage = null, Action callback = null)
        {
            LanguagePath = languagePath;
            languages = languageList.ToList();
            if (!string.IsNullOrEmpty(defaultLanguage))
            {
                SetLanguage(defaultLanguage, callback, true);
            }
        }

        public void SetLanguage(string language, Action callback = null, bool forceReload = false)
        {
            // An unlisted language, or the current one without forceReload, only runs the
            // callback, so the callback still fires when nothing is loaded.
            if (!HasLanguage(language) || (Language == language && forceReload == false))
            {
                if (callback != null)
                {
                    callback();
                }
                return;
            }

            // Language changes before the asset arrives, so a second request for the same language
            // during loading returns early.
            Language = language;

            var jsonFile = string.Format("{0}/{1}.json", LanguagePath, Language);

            Singleton<ResourceManager>.Instance.LoadJsonAsset(jsonFile, (jsonData) =>
            {
                // A null result keeps the previous Strings and isInited, but alignment is still
                // recomputed and the callback still runs.
                if (jsonData != null)
                {
                    ReadLanguageText(jsonData);
                }

                SetTextAlignment();

                if (callback != null)
                {
                    callback();
                }
            }, false);
        }

        void SetTextAlignment()
        {
            // Get lowercases the key, so the table entry must be "textalignment"; any value not
            // matched below falls to MiddleLeft.
            switch (Get("TextAlignment"))
            {
                case "LowerCenter":
                    textAlignment = TextAnchor.LowerCenter;
                    break;
                case "LowerLeft":
                    textAlignment = TextAnchor.LowerLeft;
                    break;
                case "LowerRight":
                    textAlignment = TextAnchor.LowerRight;
                    break;
                case "MiddleCenter":
                    textAlignment = TextAnchor.MiddleCenter;
                    break;
                case "MiddleRight":
                    textAlignment = TextAnchor.MiddleRight;
                    break;
                case "UpperCenter":
                    textAlignment = TextAnchor.UpperCenter;
                    break;
                case "UpperLeft":
                    textAlignment = TextAnchor.UpperLeft;
                    break;
                case "UpperRight":
                    textAlignment = TextAnchor.UpperRight;
                    break;
                default:
                    textAlignment = TextAnchor.MiddleLeft;
                    break;
            }
        }

        public void Reset()
        {
        }

        public bool IsExists(string key)
        {
            // Keys are lowercased before lookup, so only lowercase entries in the loaded table can
            // match.
            return Strings.Keys.Contains(key.ToLower());
        }

        public string Get(string key, params object[] argvs)
        {
            return Format(Strings.GetString(key.ToLower()), argvs);
        }

        public string Get(string key)
        {
            return this.Get(key, new object[0]);
        }

        public string Format(string format, params object[] argvs)
        {
            // Arguments are padded to exactly ParamsLimit (10) values with empty strings, so
            // Format("{0} of {1}", 3) gives "3 of ". With no arguments the string comes back
            // untouched, braces included. Arguments past the tenth are dropped, and a placeholder
            // index of 10 or more makes string.Format throw.
            var result = format;
            var argLen = argvs.Length;

            if (argLen > 0)
            {
                var items = Singleton<ListPool<object>>.Instance.Create();
                for (var i = 0; i < ParamsLimit; i++)
                {
                    items.Add(i < argLen ? argvs[i] : string.Empty);
                }

                result = string.Format(result, items.ToArray());
                Singleton<ListPool<object>>.Instance.Store(items);
            }

            return result;
        }

        private void ReadLanguageText(Data jsonData)
        {
            Strings = jsonData;
            isInited = true;
        }

        public string DealArabic(string text, Text textComponent)
        {
            if (text != null)
            {
                // Only right-aligned languages are reshaped; other alignments pass text through
                // unchanged.
                if (textAlignment == TextAnchor.MiddleRight || textAlignment == TextAnchor.LowerRight ||
                    textAlignment == TextAnchor.UpperRight)
                {
                    //文字重新排序
                    text = ArabicFixer.Fix(text, true);
                    //重置
                    if (textComponent != null && SingletonMono<CoroutineProvider>.Instance != null)
                    {
                        // ResetText runs 0.05 s later against the component itself, so it sees
                        // whatever text was assigned by then, such as the value UpdateText stores
                        // from this call's return.
                        SingletonMono<CoroutineProvider>.Instance.CallLater(() => { ResetText(textComponent); }, 0.05f);
                    }
                }
            }
            return text;
        }

        public void SetTextComponentAlignment(Text textComponent)
        {
            textComponent.alignment = textAlignment;
        }


        public void UpdateText(GameObject textObj, string key, params object[] argvs)
        {
            var textComponent = textObj.transform.GetComponent<Text>();
            textComponent.text = DealArabic(Get(key, argvs), textComponent);
        }

        /// <summary>
        /// Reverses the order of the wrapped lines reported by the Text's text generator, putting
        /// the last line first. For example, "ab cd" wrapped at index 3 becomes "cd", a newline,
        /// then "ab ", since only CR and LF are trimmed. Single-line, empty or inactive text is
        /// left alone.
        /// </summary>
        static void ResetText(UnityEngine.UI.Text comp)
        {
            if (comp == null)
            {
                return;
            }
            string text = comp.text;
            if (string.IsNullOrEmpty(text))
            {
                return;
            }

            if (!comp.gameObject.activeInHierarchy)
                return;

            UILineInfo[] lines = comp.cachedTextGenerator.GetLinesArray();
            int line = lines.Length - 1;

            if (line == 0)
                return;
            //有时候会，不知道为什么?所以先延迟一会儿
            if (line < 0)
            {
                // An empty line array schedules another try 0.2 s later, and this repeats while it
                // stays empty.
                SingletonMono<CoroutineProvider>.Instance.CallLater(() =>
                {
                    ResetText(comp);
                }, 0.2f);
                return;
            }


            int length = text.Length;
            StringBuilder sb = new StringBuilder();
            while (line >= 0)
            {
                UILineInfo info = lines[line];
                int start = info.startCharIdx;
                // length marks where the previous, lower line began, so each substring is exactly
                // one line; a start outside the text stops the walk early.
                if (start < 0 || length <= start)
                    break;
                string txt = text.Substring(start, length - start);
                length = start;
                sb.Append(txt.Trim('\n').Trim('\r'));
                if (line > 0)
                    sb.Append('\n');
                line--;
            }
            comp.text = sb.ToString();
        }
    }
}
