using System;
using ArabicSupport;
using Xunit;

namespace VelbeRex.Tests
{
    public class ArabicFixerTests
    {
        [Fact]
        public void FixJoinsLettersAndReversesArabicButLeavesLatinAlone()
        {
            // سلام: seen initial, lam-alef final ligature, meem isolated (alef does not join on).
            Assert.Equal("\uFEE1\uFEFC\uFEB3", ArabicFixer.Fix("\u0633\u0644\u0627\u0645", true));
            // مدرسة: meem initial, dal final, reh isolated, seen initial, teh marbuta final.
            Assert.Equal("\uFE94\uFEB3\uFEAD\uFEAA\uFEE3", ArabicFixer.Fix("\u0645\u062F\u0631\u0633\u0629", true));
            Assert.Equal("Hello 123 (ok)", ArabicFixer.Fix("Hello 123 (ok)", true));
            Assert.Equal("Hello  World ", ArabicFixer.Fix("Hello  World", false));
        }

        [Fact]
        public void JoiningLigaturesDigitsEmbeddedLatinAndLines()
        {
            // كتاب: kaf initial, teh medial, alef final, then beh isolated after the alef.
            const string kitab = "\u0643\u062A\u0627\u0628", kitabShown = "\uFE8F\uFE8E\uFE98\uFEDB";
            Assert.Equal(kitabShown, ArabicFixer.Fix(kitab));
            // لا alone is the isolated ligature; harakat are dropped by default.
            Assert.Equal("\uFEFB", ArabicFixer.Fix("\u0644\u064E\u0627"));
            Assert.Equal("\u0662\u0660\u0662\u0665 " + kitabShown, ArabicFixer.Fix(kitab + " 2025"));
            Assert.Equal("2025 " + kitabShown, ArabicFixer.Fix(kitab + " 2025", false, false));
            Assert.Equal("Hello World " + kitabShown, ArabicFixer.Fix(kitab + " Hello World"));
            Assert.Equal(kitabShown + Environment.NewLine + "\uFEE1\uFEFC\uFEB3", ArabicFixer.Fix("\u0633\u0644\u0627\u0645\n" + kitab));
        }
    }
}
