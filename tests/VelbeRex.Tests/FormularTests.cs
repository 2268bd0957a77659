using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using TordeZo;
using Xunit;

namespace VelbeRex.Tests
{
    // Formulas are cached by their text and share operands, so each test uses its own texts.
    public class FormularTests
    {
        // The game passes a TordeZo.Data here; a dictionary stands in for it.
        private class DictRetriever : IFormularDataRetriever
        {
            private readonly Dictionary<string, object> _values;
            public DictRetriever(Dictionary<string, object> values) { _values = values; }
            public object Get(string name) { return _values[name]; }
        }

        [Fact]
        public void Formula_with_numbers_variables_and_functions_evaluates()
        {
            Assert.Equal(7.0, Formular.Caculate("1 + 2 * 3"));
            Assert.Equal(9.0, Formular.Caculate("(1 + 2) * 3"));
            var args = new Dictionary<string, object> { { "a", 1.5 }, { "b", "4.7" } };
            Assert.Equal(7.0, Formular.Caculate("max({a}, floor({b})) + round(2.6)", args));
            var data = new DictRetriever(new Dictionary<string, object> { { "hp", 6 }, { "atk", 12 } });
            Assert.Equal(2.0, Formular.Caculate("{hp} * 2 - min({atk}, 10)", data));
            Assert.Equal(120.0, Formular.Caculate(string.Join("+", Enumerable.Repeat(1, 120))));
            // Literals and values read the same where the culture writes a decimal comma.
            var culture = CultureInfo.CurrentCulture;
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                Assert.Equal(3.5, Formular.Caculate("{x} * 2 + 0.5", new Dictionary<string, object> { { "x", 1.5 } }));
            }
            finally
            {
                CultureInfo.CurrentCulture = culture;
            }
            for (int i = 0; i < 20; i++)
            {
                var roll = (double)Formular.Caculate("floor(random() * 6)");
                Assert.InRange(roll, 0, 5);
            }
        }

        [Fact]
        public void Comparisons_and_logic_give_booleans()
        {
            var x = new Dictionary<string, object> { { "x", 3 } };
            Assert.Equal(true, Formular.Caculate("{x} >= 2 and {x} < 5", x));
            Assert.Equal(false, Formular.Caculate("1 + 1 != 2 or 3 <= 2"));
            // Two BOOLEAN results compare as booleans, not by their figures.
            Assert.Equal(false, Formular.Caculate("1 < 2 == 3 > 4"));
            // && binds tighter than ||.
            Assert.Equal(true, Formular.Caculate("1 || 0 && 0"));
            // A variable given true keeps figure 0 but is truthy.
            var flag = new Dictionary<string, object> { { "flag", true } };
            Assert.Equal(true, Formular.Caculate("0 || {flag}", flag));
        }

        [Fact]
        public void Shifts_and_bitwise_operators_work_on_ints()
        {
            Assert.Equal(4.0, Formular.Caculate("1 << 3 >> 1"));
            Assert.Equal(-4.0, Formular.Caculate("-8 >> 1"));
            // & binds tighter than |.
            Assert.Equal(10.0, Formular.Caculate("6 & 3 | 8"));
            // Shifts bind tighter than comparisons.
            Assert.Equal(true, Formular.Caculate("1 << 2 == 4"));
        }

        [Fact]
        public void Ternary_picks_a_branch()
        {
            Assert.Equal(10.0, Formular.Caculate("{a} > 1 ? 10 : 20", new Dictionary<string, object> { { "a", 2 } }));
            Assert.Equal(20.0, Formular.Caculate("{a} > 1 ? 10 : 20", new Dictionary<string, object> { { "a", 0 } }));
            // ":" closes the middle branch; the last branch runs to the end.
            Assert.Equal(true, Formular.Caculate("1 ? 0 || 1 : 0"));
            Assert.Equal(5.0, Formular.Caculate("0 ? 1 : 2 + 3"));
            Assert.Equal(5.0, Formular.Caculate("max(1 > 0 ? 5 : 6, 2)"));
            // Chained ternaries group left to right unless bracketed.
            Assert.Equal(3.0, Formular.Caculate("1 ? 2 : 0 ? 3 : 4"));
            Assert.Equal(2.0, Formular.Caculate("1 ? 2 : (0 ? 3 : 4)"));
        }

        [Fact]
        public void Sign_follows_an_operator_but_not_a_bracket()
        {
            Assert.Equal(-6.0, Formular.Caculate("2*-3"));
            Assert.Equal(-1.0, Formular.Caculate("(1)-2"));
        }

        [Fact]
        public void Malformed_formula_throws()
        {
            var unpaired = Assert.Throws<FormatException>(() => Formular.Caculate("(1+2))"));
            Assert.Equal("() is not pair", unpaired.Message);
            var empty = Assert.Throws<Exception>(() => Formular.Caculate(" "));
            Assert.Equal("Formular compile error", empty.Message);
            var unknown = Assert.Throws<Exception>(() => Formular.Caculate("1+2$3"));
            Assert.Equal("Formular compile error", unknown.Message);
        }
    }
}
