using System;
using System.Collections.Generic;
using System.Text;

namespace ArabicSupport
{
    /// <summary>
    /// Shapes one line of Arabic text for a left-to-right renderer: each letter takes its
    /// contextual presentation form, lam-alef pairs become one ligature, and the line is reversed
    /// while runs of Latin letters and digits keep their own order.
    /// </summary>
    internal static class ArabicFixerTool
    {
        /// <summary>
        /// If true, tashkeel (harakat U+064B to U+0652) are kept; otherwise they are dropped.
        /// </summary>
        internal static bool showTashkeel = false;

        /// <summary>
        /// If true, the digits 0 to 9 become Arabic-Indic digits U+0660 to U+0669.
        /// </summary>
        internal static bool useHinduNumbers = true;

        /// <summary>
        /// If true (and tashkeel are shown), shadda next to another haraka becomes one combined
        /// sign (U+FC5E to U+FC62).
        /// </summary>
        internal static bool combineTashkeel = false;

        // Each letter and its isolated form. The forms that follow the isolated one in the code
        // charts are final, then initial and medial for letters that join on both sides.
        static readonly ArabicMapping[] mapping =
        {
            new ArabicMapping(0x0621, 0xFE80), new ArabicMapping(0x0622, 0xFE81), new ArabicMapping(0x0623, 0xFE83),
            new ArabicMapping(0x0624, 0xFE85), new ArabicMapping(0x0625, 0xFE87), new ArabicMapping(0x0626, 0xFE89),
            new ArabicMapping(0x0627, 0xFE8D), new ArabicMapping(0x0628, 0xFE8F), new ArabicMapping(0x0629, 0xFE93),
            new ArabicMapping(0x062A, 0xFE95), new ArabicMapping(0x062B, 0xFE99), new ArabicMapping(0x062C, 0xFE9D),
            new ArabicMapping(0x062D, 0xFEA1), new ArabicMapping(0x062E, 0xFEA5), new ArabicMapping(0x062F, 0xFEA9),
            new ArabicMapping(0x0630, 0xFEAB), new ArabicMapping(0x0631, 0xFEAD), new ArabicMapping(0x0632, 0xFEAF),
            new ArabicMapping(0x0633, 0xFEB1), new ArabicMapping(0x0634, 0xFEB5), new ArabicMapping(0x0635, 0xFEB9),
            new ArabicMapping(0x0636, 0xFEBD), new ArabicMapping(0x0637, 0xFEC1), new ArabicMapping(0x0638, 0xFEC5),
            new ArabicMapping(0x0639, 0xFEC9), new ArabicMapping(0x063A, 0xFECD), new ArabicMapping(0x0641, 0xFED1),
            new ArabicMapping(0x0642, 0xFED5), new ArabicMapping(0x0643, 0xFED9), new ArabicMapping(0x0644, 0xFEDD),
            new ArabicMapping(0x0645, 0xFEE1), new ArabicMapping(0x0646, 0xFEE5), new ArabicMapping(0x0647, 0xFEE9),
            new ArabicMapping(0x0648, 0xFEED), new ArabicMapping(0x0649, 0xFEEF), new ArabicMapping(0x064A, 0xFEF1),
            // Persian letters, laid out the same way in Presentation Forms-A.
            new ArabicMapping(0x067E, 0xFB56), new ArabicMapping(0x0686, 0xFB7A), new ArabicMapping(0x0698, 0xFB8A),
            new ArabicMapping(0x06A9, 0xFB8E), new ArabicMapping(0x06AF, 0xFB92), new ArabicMapping(0x06CC, 0xFBFC),
        };

        static readonly Dictionary<char, int> isolated = new Dictionary<char, int>();
        static readonly char[] letters = new char[mapping.Length];

        // Letters that join only to the previous letter (two forms); hamza joins to neither.
        const string rightJoining = "\u0622\u0623\u0624\u0625\u0627\u0629\u062F\u0630\u0631\u0632\u0648\u0649\u0698";
        // Alef variants that follow lam, and the isolated form of each lam-alef ligature.
        const string alefs = "\u0622\u0623\u0625\u0627";
        const string lamAlefs = "\uFEF5\uFEF7\uFEF9\uFEFB";
        const char lam = '\u0644', tatweel = '\u0640', shadda = '\u0651';

        static ArabicFixerTool()
        {
            for (int i = 0; i < mapping.Length; i++)
            {
                letters[i] = (char)mapping[i].from;
                isolated[letters[i]] = mapping[i].to;
            }
        }

        /// <summary>
        /// Shape and reorder one line. A line with no Arabic letter comes back unchanged.
        /// </summary>
        /// <param name="str">line to fix, in logical order</param>
        /// <returns>the line in display order for a left-to-right renderer</returns>
        internal static string FixLine(string str)
        {
            if (String.IsNullOrEmpty(str) || str.IndexOfAny(letters) < 0)
                return str;
            StringBuilder text = new StringBuilder();
            foreach (char c in str)
            {
                if (IsHaraka(c) && !showTashkeel)
                    continue;
                // With shadda on one side, "other" is the haraka on the other side of the pair.
                char last = text.Length > 0 ? text[text.Length - 1] : '\0';
                int other = c == shadda ? last : last == shadda ? c : 0;
                if (combineTashkeel && other >= 0x064C && other <= 0x0650)
                    text[text.Length - 1] = (char)(0xFC5E + other - 0x064C);
                else
                    text.Append(useHinduNumbers && c >= '0' && c <= '9' ? (char)(c - '0' + 0x0660) : c);
            }
            return Reorder(Shape(text.ToString()));
        }

        static bool IsHaraka(char c)
        {
            return (c >= '\u064B' && c <= '\u0652') || (c >= '\uFC5E' && c <= '\uFC62');
        }

        // Number of presentation forms: 0 for a non-letter, 1 for hamza, 2 or 4 otherwise.
        static int Forms(char c)
        {
            if (!isolated.ContainsKey(c))
                return 0;
            return c == '\u0621' ? 1 : rightJoining.IndexOf(c) >= 0 ? 2 : 4;
        }

        // The index of the nearest character that is not a haraka, stepping by -1 or +1.
        static int Neighbour(string s, int i, int step)
        {
            for (i += step; i >= 0 && i < s.Length; i += step)
                if (!IsHaraka(s[i]))
                    return i;
            return -1;
        }

        static string Shape(string s)
        {
            StringBuilder b = new StringBuilder();
            for (int i = 0; i < s.Length; i++)
            {
                char c = s[i];
                int forms = Forms(c);
                if (forms == 0)
                {
                    b.Append(c);
                    continue;
                }
                int p = Neighbour(s, i, -1), n = Neighbour(s, i, 1);
                bool joinsPrev = forms > 1 && p >= 0 && (Forms(s[p]) == 4 || s[p] == tatweel);
                bool joinsNext = forms == 4 && n >= 0 && (Forms(s[n]) > 1 || s[n] == tatweel);
                if (c == lam && n >= 0 && alefs.IndexOf(s[n]) >= 0)
                {
                    // Lam and alef become one ligature; harakat between them go after it.
                    b.Append((char)(lamAlefs[alefs.IndexOf(s[n])] + (joinsPrev ? 1 : 0)));
                    b.Append(s, i + 1, n - i - 1);
                    i = n;
                    continue;
                }
                int form = joinsPrev ? (joinsNext ? 3 : 1) : (joinsNext ? 2 : 0);
                b.Append((char)(isolated[c] + form));
            }
            return b.ToString();
        }

        // Arabic letters and signs, in the Arabic block or the presentation forms.
        static bool IsArabic(char c)
        {
            return (c >= '\u0600' && c <= '\u06FF' && !IsLeftToRight(c)) || (c >= '\uFB50' && c <= '\uFEFC');
        }

        // Latin (and other non-Arabic) letters and digits, and Arabic-Indic digits.
        static bool IsLeftToRight(char c)
        {
            return (c >= '\u0660' && c <= '\u0669')
                || (Char.IsLetterOrDigit(c) && (c < '\u0600' || c > '\u06FF') && (c < '\uFB50' || c > '\uFEFC'));
        }

        static char Mirror(char c)
        {
            const string pairs = "()[]{}<>";
            int k = pairs.IndexOf(c);
            return k < 0 ? c : pairs[k ^ 1];
        }

        // Reverses the line by clusters (a character and the harakat after it), keeping each run
        // of left-to-right characters, with the spaces and signs between them, in its own order.
        static string Reorder(string s)
        {
            List<string> clusters = new List<string>();
            for (int i = 0; i < s.Length; i++)
            {
                if (IsHaraka(s[i]) && clusters.Count > 0)
                    clusters[clusters.Count - 1] += s[i];
                else
                    clusters.Add(s[i].ToString());
            }
            StringBuilder b = new StringBuilder();
            for (int j = clusters.Count - 1; j >= 0; j--)
            {
                if (!IsLeftToRight(clusters[j][0]))
                {
                    b.Append(Mirror(clusters[j][0])).Append(clusters[j], 1, clusters[j].Length - 1);
                    continue;
                }
                int start = j;
                for (int k = j - 1; k >= 0 && !IsArabic(clusters[k][0]); k--)
                    if (IsLeftToRight(clusters[k][0]))
                        start = k;
                for (int k = start; k <= j; k++)
                    b.Append(clusters[k]);
                j = start;
            }
            return b.ToString();
        }
    }
}
