using System;
using System.Text;

namespace ArabicSupport
{
    /// <summary>
    /// Entry points for shaping Arabic text. The overloads set static options on ArabicFixerTool,
    /// so these options carry over to later calls.
    /// </summary>
    public class ArabicFixer
    {
        /// <summary>
        /// Fix the text
        /// </summary>
        /// <param name="str">string to fix</param>
        /// <returns>fixed string</returns>
        public static string Fix(String str) {
            // Defaults: no tashkeel, and Hindu numbers turned on.
            return Fix(str, false, true);
        }

        /// <summary>
        /// Fix the text
        /// </summary>
        /// <param name="str">string to fix</param>
        /// <param name="rtl">true if it is RTL text</param>
        /// <returns>fixed string</returns>
        public static string Fix(String str, Boolean rtl)
        {
            if (rtl)
                return Fix(str);
            else
            {
                // Splits on spaces. A word whose middle character is lowercase after ToLower
                // counts as left-to-right and is kept as is; each run of other words is fixed as
                // one block. Empty words from double spaces go with the block.
                String[] words = str.Split(' ');
                String retWords = String.Empty;
                String tempWords = String.Empty;
                foreach (String w in words)
                {

                    bool isLower = w.Length > 0 && Char.IsLower(w.ToLower()[w.Length / 2]);

                    if (isLower)
                    {
                        // A trailing space is appended after each word, so the result can end with
                        // a space.
                        retWords += Fix(tempWords) + w + " ";
                        tempWords = String.Empty;
                        continue;
                    }

                    tempWords = tempWords + w + " ";
                }

                if (tempWords != String.Empty)
                    retWords += Fix(tempWords);

                return retWords;
            }
        }

        /// <summary>
        /// Fix the text
        /// </summary>
        /// <param name="str">string to fix</param>
        /// <param name="showTashkeel">if true, the tashkeel like FATHAH(َ) or KASRAH(ِ) will be shown.</param>
        /// <param name="useHinduNumbers">if true, the numbers in the result will be shown like 0123456789(arabic-europe numbers) else ٠١٢٣٤٥٦٧٨٩(arabic numbers).</param>
        /// <returns>fixed string</returns>
        public static string Fix(String str, Boolean showTashkeel, Boolean useHinduNumbers)
        {
            if (String.IsNullOrEmpty(str))
                return String.Empty;
            ArabicFixerTool.showTashkeel = showTashkeel;
            ArabicFixerTool.useHinduNumbers = useHinduNumbers;
            // Bare "\n" is turned into the platform newline before splitting. On Windows an
            // existing "\r\n" becomes "\r\r\n".
            if (str.Contains("\n"))
                str = str.Replace("\n", Environment.NewLine);

            if (str.Contains(Environment.NewLine))
            {
                string[] separator = { Environment.NewLine };
                string[] lines = str.Split(separator, StringSplitOptions.None);
                if (lines.Length == 0)
                    return ArabicFixerTool.FixLine(str);
                else if (lines.Length == 1)
                    return ArabicFixerTool.FixLine(str);
                else
                {
                    StringBuilder b = new StringBuilder();
                    // Lines are emitted in reverse order, each fixed on its own.
                    for (int i = lines.Length - 1; i >= 0; i--)
                    {
                        b.Append(ArabicFixerTool.FixLine(lines[i]));
                        if (i > 0)
                            b.Append(Environment.NewLine);
                    }
                    return b.ToString();
                }
            }
            else
                return ArabicFixerTool.FixLine(str);
        }

        /// <summary>
        /// Fix the text
        /// </summary>
        /// <param name="str">string to fix</param>
        /// <param name="showTashkeel">if true, the tashkeel like FATHAH(َ) or KASRAH(ِ) will be shown.</param>
        /// <param name="combineTashkeel">if true, tashkeels will be combined like shad and damma will be : (ﱡ) else shad a damma will be : (ّ ُ).</param>
        /// <param name="useHinduNumbers">if true, the numbers in the result will be shown like 0123456789(arabic-europe numbers) else ٠١٢٣٤٥٦٧٨٩(arabic numbers).</param>
        /// <returns>fixed string</returns>
        public static string Fix(String str, Boolean showTashkeel, Boolean combineTashkeel, Boolean useHinduNumbers)
        {
            // Sets the combine option as a static before passing the other settings through, so it
            // persists for later calls.
            ArabicFixerTool.combineTashkeel = combineTashkeel;
            return Fix(str, showTashkeel, useHinduNumbers);
        }
    }
}
