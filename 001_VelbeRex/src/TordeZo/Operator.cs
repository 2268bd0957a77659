/*
 * Defines the operators a formula can use and the pool that maps their text to instances.
 * Subclasses of Opt_Zero, Opt_Unary, Opt_Binary and Opt_Trianry build a new Operand from zero to
 * three operands. Classes that derive straight from Operator, such as the brackets, "@", "," and
 * ":", only steer Formular.Compile and are skipped at evaluation. OperatorFactory creates one
 * instance per key up front, returns those same instances, and picks the longest key at a text
 * position. Each class fixes a priorty, where a lower number binds tighter; arithmetic, ordering
 * and bitwise operators read only an operand's figure.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace TordeZo
{
    /// <summary>
    /// 符号基类
    /// </summary>
    internal abstract class Operator
    {
        /// <summary>
        /// This is added into the names of results. As built in InitPool it is empty, so "{a}+{b}"
        /// yields a result named "ab".
        /// </summary>
        internal string name = string.Empty;
        /// <summary>
        /// Set on the first ToString and reused after that.
        /// </summary>
        private string _symbol;
        /// <summary>
        /// Read by Formular.Compile. A lower number binds tighter, and an arriving operator with an
        /// equal number pops the stacked one, so equal levels group left to right.
        /// </summary>
        internal abstract int priorty { get; }
        /// <summary>
        /// Returns a fresh instance of the same class, unlike the factory, which returns its pooled
        /// ones.
        /// </summary>
        internal abstract Operator Create();
        internal abstract OperatorType type { get; }

        /// <summary>
        /// Operators stored under two keys, such as "&amp;&amp;" and "and", print whichever key
        /// First meets for their type.
        /// </summary>
        public override string ToString()
        {
            if (string.IsNullOrEmpty(_symbol))
            {
                _symbol = OperatorFactory.GetOperatorName(type);
            }
            return _symbol;
        }
    }

    /// <summary>
    /// 0元操作符
    /// </summary>
    internal abstract class Opt_Zero : Operator
    {
        /// <summary>
        /// Takes no operands; DoCaculate pushes the result without popping.
        /// </summary>
        internal abstract Operand caculate();
    }

    /// <summary>
    /// 1元操作符
    /// </summary>
    internal abstract class Opt_Unary : Operator
    {
        /// <summary>
        /// DoCaculate pops one operand for a and pushes the result.
        /// </summary>
        internal abstract Operand caculate(Operand a);
    }

    /// <summary>
    /// 2元操作符
    /// </summary>
    internal abstract class Opt_Binary : Operator
    {
        /// <summary>
        /// a is the left operand and b the right one; DoCaculate pops b first.
        /// </summary>
        internal abstract Operand caculate(Operand a, Operand b);
    }

    /// <summary>
    /// 三元操作符
    /// </summary>
    internal abstract class Opt_Trianry : Operator
    {
        /// <summary>
        /// a, b and c are the operands in source order; DoCaculate pops c first.
        /// </summary>
        internal abstract Operand caculate(Operand a, Operand b, Operand c);
    }

    /// <summary>
    /// 操作符池
    /// </summary>
    internal class OperatorFactory
    {
        /// <summary>
        /// Maps lowercase operator text to one shared instance, so every formula that uses "+" gets
        /// the same Opt_Add.
        /// </summary>
        private static Dictionary<string, Operator> _factory;
        /// <summary>
        /// InitPool must run before the scan so that maxRange covers the longest key. The scan
        /// never lowers it below 5.
        /// </summary>
        static OperatorFactory()
        {
            _factory = new Dictionary<string, Operator>();
            maxRange = 5;
            InitPool();
            foreach (var key in _factory.Keys)
            {
                if (key.Length > maxRange)
                {
                    maxRange = key.Length;
                }
            }
        }

        /// <summary>
        /// With useBinary false, a "+" or "-" at prt becomes the sign operator "pg" or "ng" and prt
        /// moves one place. Any other text, and all text when useBinary is true, goes to the
        /// longest-match lookup.
        /// </summary>
        internal static Operator GetOpertate(string expression, ref int prt, bool useBinary)
        {
            if (!useBinary)
            {
                string act = expression.Substring(prt, 1);
                switch (act)
                {
                    case "+":
                        prt += 1;
                        return _factory["pg"];//positive
                    case "-":
                        prt += 1;
                        return _factory["ng"];//negative
                }
            }

            // prt is still unchanged here when the character was not a sign.
            return GetOpertate(expression, ref prt);
        }

        /// <summary>
        /// Throws KeyNotFoundException for a name not in the pool.
        /// </summary>
        internal static Operator GetOperatorByName(string operatorName)
        {
            return _factory[operatorName];
        }

        /// <summary>
        /// Tries the longest slice first and shortens it one character at a time, so at "&gt;=3" it
        /// takes "&gt;=" and at "&lt;&lt;2" it takes "&lt;&lt;". Slices are lowercased, so "MAX"
        /// finds "max". It returns null and leaves prt alone when nothing matches, including at or
        /// past the end of the text.
        /// </summary>
        internal static Operator GetOpertate(string expression, ref int prt)
        {
            int range = maxRange;
            // Near the end the slice is clipped to the characters left, so Substring stays in
            // range.
            if (prt + range > expression.Length)
            {
                range = expression.Length - prt;
            }

            for (var i = range; i > 0; i--)
            {
                var act = expression.Substring(prt, i).ToLower();
                if (_factory.ContainsKey(act))
                {
                    prt += i;
                    return _factory[act];
                }
            }
            return null;
        }

        /// <summary>
        /// First throws InvalidOperationException if no pooled operator has that type.
        /// </summary>
        internal static string GetOperatorName(OperatorType type)
        {
            return _factory.Where(o => o.Value.type == type).First().Key;
        }

        /// <summary>
        /// A key with uppercase letters could never match, since lookups lowercase the slice first.
        /// A class listed under two keys, such as Opt_Pow for "pow" and "^", gets a separate
        /// instance for each.
        /// </summary>
        private static void InitPool()
        {
            // The sentinel that Compile appends to every formula. An "@" written in a formula also
            // ends compilation.
            _factory.Add("@", new Opt_End());
            _factory.Add("(", new Opt_LeftBracket());
            _factory.Add(")", new Opt_RightBracket());
            _factory.Add("{", new Opt_LeftBrace());
            _factory.Add("}", new Opt_RightBrace());
            _factory.Add("!=", new Opt_NotEqual());
            _factory.Add("==", new Opt_Equal());
            _factory.Add(">=", new Opt_GreaterEqual());
            _factory.Add(">", new Opt_Greater());
            _factory.Add("<=", new Opt_LessEqual());
            _factory.Add("<", new Opt_Less());
            _factory.Add("&&", new Opt_And());
            _factory.Add("and", new Opt_And());
            _factory.Add("||", new Opt_Or());
            _factory.Add("or", new Opt_Or());

            // Compile puts these in place of a "-" or "+" that has no operand before it. As keys
            // they also match the text "ng" and "pg" written directly.
            _factory.Add("ng", new Opt_Negative());
            _factory.Add("pg", new Opt_Positive());
            _factory.Add("+", new Opt_Add());
            _factory.Add("-", new Opt_Substract());
            _factory.Add("*", new Opt_Multiply());
            _factory.Add("/", new Opt_Divide());
            _factory.Add("%", new Opt_Mod());
            _factory.Add("pow", new Opt_Pow());
            _factory.Add("^", new Opt_Pow());
            _factory.Add("sqrt", new Opt_Sqrt());
            _factory.Add("max", new Opt_Max());
            _factory.Add("min", new Opt_Min());
            _factory.Add("floor", new Opt_Floor());
            _factory.Add("ceil", new Opt_Ceil());
            _factory.Add("round", new Opt_Round());
            _factory.Add("abs", new Opt_Abs());
            // "random" is the longest key, so maxRange ends at 6.
            _factory.Add("random", new Opt_Random());

            _factory.Add("sin", new Opt_Sin());
            _factory.Add("cos", new Opt_Cos());
            _factory.Add("tan", new Opt_Tan());
            _factory.Add("atan", new Opt_Atan());

            _factory.Add("<<", new Opt_LeftShift());
            _factory.Add(">>", new Opt_RightShift());
            _factory.Add("&", new Opt_Product());
            _factory.Add("|", new Opt_Eithert());

            // The comma and colon only steer compilation; "?" is the one that computes.
            _factory.Add(",", new Opt_Comma());
            _factory.Add(":", new Opt_Colon());
            _factory.Add("?", new Opt_Quest());
        }

        /// <summary>
        /// Length of the longest key; GetOpertate never tries a slice longer than this.
        /// </summary>
        static int maxRange;
    }

    /// <summary>
    /// 控制符
    /// </summary>
    internal class Opt_LeftBracket : Operator
    {
        /// <summary>
        /// Compile stacks "(" in its own switch case. With one on top it stacks the next operator
        /// whatever the numbers, so this value never decides when "(" is stacked or popped.
        /// </summary>
        internal override int priorty
        {
            get { return 3; }
        }
        internal override Operator Create()
        {
            return new Opt_LeftBracket();
        }

        internal override OperatorType type
        {
            get { return OperatorType.LEFT_BRACKET; }
        }
    }

    /// <summary>
    /// 控制符
    /// </summary>
    internal class Opt_RightBracket : Operator
    {
        /// <summary>
        /// A ")" is never stacked. Compile handles it on arrival by outputting operators down to
        /// the matching "(".
        /// </summary>
        internal override int priorty
        {
            get { return 3; }
        }
        internal override Operator Create()
        {
            return new Opt_RightBracket();
        }

        internal override OperatorType type
        {
            get { return OperatorType.RIGHT_BRACKET; }
        }
    }

    /// <summary>
    /// 控制符
    /// </summary>
    internal class Opt_LeftBrace : Operator
    {
        /// <summary>
        /// A "{" at the front of the text is taken by Operand.FindOperand as the start of a
        /// variable before the operator scan sees it.
        /// </summary>
        internal override int priorty
        {
            get { return 3; }
        }
        internal override Operator Create()
        {
            return new Opt_LeftBrace();
        }

        internal override OperatorType type
        {
            get { return OperatorType.LEFT_BRACE; }
        }
    }

    /// <summary>
    /// 控制符
    /// </summary>
    internal class Opt_RightBrace : Operator
    {
        /// <summary>
        /// A "}" that closes a variable name is taken together with the name by
        /// Operand.FindOperand.
        /// </summary>
        internal override int priorty
        {
            get { return 3; }
        }
        internal override Operator Create()
        {
            return new Opt_RightBrace();
        }

        internal override OperatorType type
        {
            get { return OperatorType.RIGHT_BRACE; }
        }
    }

    /// <summary>
    /// 控制符
    /// </summary>
    internal class Opt_End : Operator
    {
        /// <summary>
        /// Compile stops as soon as it reads END, before this value is compared.
        /// </summary>
        internal override int priorty
        {
            get { return 3; }
        }
        internal override Operator Create()
        {
            return new Opt_End();
        }

        internal override OperatorType type
        {
            get { return OperatorType.END; }
        }
    }

    /// <summary>
    /// pow数
    /// </summary>
    internal class Opt_Pow : Opt_Binary
    {
        /// <summary>
        /// Pow and the named functions share level 15, looser than the signs and tighter than "*".
        /// So "2*3^2" is 18, and "2^3^2" groups as (2^3)^2 = 64.
        /// </summary>
        internal override int priorty
        {
            get { return 15; }
        }
        internal override Operator Create()
        {
            return new Opt_Pow();
        }

        /// <summary>
        /// Applies Math.Pow to the figures: "2^0.5" is about 1.414, and a negative base with a
        /// fractional exponent gives NaN without an exception.
        /// </summary>
        internal override Operand caculate(Operand a, Operand b)
        {
            return new Operand { name = a.name + this.name + b.name, type = OperandType.NUMBER, figure = Math.Pow(a.figure, b.figure) };
        }

        internal override OperatorType type
        {
            get { return OperatorType.POW; }
        }
    }

    /// <summary>
    /// sqrt数
    /// </summary>
    internal class Opt_Sqrt : Opt_Unary
    {
        /// <summary>
        /// Level 15 is tighter than "+", so a function applies to the operand right after it: "sqrt
        /// 4+1" is sqrt(4)+1 = 3.
        /// </summary>
        internal override int priorty
        {
            get { return 15; }
        }
        internal override Operator Create()
        {
            return new Opt_Sqrt();
        }

        /// <summary>
        /// Math.Sqrt of a negative figure is NaN, not an exception.
        /// </summary>
        internal override Operand caculate(Operand a)
        {
            return new Operand { name = a.name + this.name, type = OperandType.NUMBER, figure = Math.Sqrt(a.figure) };
        }

        internal override OperatorType type
        {
            get { return OperatorType.SQRT; }
        }
    }

    /// <summary>
    /// max数
    /// </summary>
    internal class Opt_Max : Opt_Binary
    {
        /// <summary>
        /// In "max(1,2)+1", the "+" arriving after ")" outputs max first, so the result is 3.
        /// </summary>
        internal override int priorty
        {
            get { return 15; }
        }
        internal override Operator Create()
        {
            return new Opt_Max();
        }

        /// <summary>
        /// Reached as "max(a,b)": the comma between the arguments is skipped at evaluation, which
        /// leaves the two argument values for this call.
        /// </summary>
        internal override Operand caculate(Operand a, Operand b)
        {
            return new Operand { name = a.name + this.name + b.name, type = OperandType.NUMBER, figure = Math.Max(a.figure, b.figure) };
        }

        internal override OperatorType type
        {
            get { return OperatorType.MAX; }
        }
    }

    /// <summary>
    /// min数
    /// </summary>
    internal class Opt_Min : Opt_Binary
    {
        internal override int priorty
        {
            get { return 15; }
        }
        internal override Operator Create()
        {
            return new Opt_Min();
        }

        /// <summary>
        /// If either figure is NaN the result is NaN.
        /// </summary>
        internal override Operand caculate(Operand a, Operand b)
        {
            return new Operand { name = a.name + this.name + b.name, type = OperandType.NUMBER, figure = Math.Min(a.figure, b.figure) };
        }

        internal override OperatorType type
        {
            get { return OperatorType.MIN; }
        }
    }

    /// <summary>
    /// floor数
    /// </summary>
    internal class Opt_Floor : Opt_Unary
    {
        internal override int priorty
        {
            get { return 15; }
        }
        internal override Operator Create()
        {
            return new Opt_Floor();
        }

        /// <summary>
        /// Rounds toward negative infinity: floor(-1.5) is -2.
        /// </summary>
        internal override Operand caculate(Operand a)
        {
            return new Operand { name = a.name + this.name, type = OperandType.NUMBER, figure = Math.Floor(a.figure) };
        }

        internal override OperatorType type
        {
            get { return OperatorType.FLOOR; }
        }
    }

    /// <summary>
    /// round数
    /// </summary>
    internal class Opt_Round : Opt_Unary
    {
        internal override int priorty
        {
            get { return 15; }
        }
        internal override Operator Create()
        {
            return new Opt_Round();
        }

        /// <summary>
        /// Math.Round without a mode rounds a midpoint to the even neighbour: round(2.5) is 2 and
        /// round(3.5) is 4.
        /// </summary>
        internal override Operand caculate(Operand a)
        {
            return new Operand { name = a.name + this.name, type = OperandType.NUMBER, figure = Math.Round(a.figure) };
        }

        internal override OperatorType type
        {
            get { return OperatorType.ROUND; }
        }
    }

    /// <summary>
    /// ceil数
    /// </summary>
    internal class Opt_Ceil : Opt_Unary
    {
        internal override int priorty
        {
            get { return 15; }
        }
        internal override Operator Create()
        {
            return new Opt_Ceil();
        }

        /// <summary>
        /// Rounds toward positive infinity: ceil(-1.5) is -1.
        /// </summary>
        internal override Operand caculate(Operand a)
        {
            return new Operand { name = a.name + this.name, type = OperandType.NUMBER, figure = Math.Ceiling(a.figure) };
        }

        internal override OperatorType type
        {
            get { return OperatorType.CEIL; }
        }
    }

    /// <summary>
    /// abs数
    /// </summary>
    internal class Opt_Abs : Opt_Unary
    {
        internal override int priorty
        {
            get { return 15; }
        }
        internal override Operator Create()
        {
            return new Opt_Abs();
        }

        /// <summary>
        /// A boolean produced by a comparison has figure 0, so "abs(1&lt;2)" gives 0.
        /// </summary>
        internal override Operand caculate(Operand a)
        {
            return new Operand { name = a.name + this.name, type = OperandType.NUMBER, figure = Math.Abs(a.figure) };
        }

        internal override OperatorType type
        {
            get { return OperatorType.ABS; }
        }
    }

    /// <summary>
    /// random数
    /// </summary>
    internal class Opt_Random : Opt_Zero
    {
        /// <summary>
        /// Level 15 like the other functions, so in "random()*10" random is output before "*" is
        /// stacked.
        /// </summary>
        internal override int priorty
        {
            get { return 15; }
        }
        /// <summary>
        /// Each instance has its own Random. The pool holds a single Opt_Random, so formulas that
        /// read "random" from the pool draw from one sequence.
        /// </summary>
        private Random _r = new Random();
        internal override Operator Create()
        {
            return new Opt_Random();
        }

        /// <summary>
        /// Gives a new value in [0, 1) on each evaluation. Write "random()": after ")" a "+" is
        /// binary, so "random()+1" adds 1. In "random+1" the "+" is read as a sign, which leaves
        /// two values and gives null.
        /// </summary>
        internal override Operand caculate()
        {
            return new Operand { name = "Random", type = OperandType.NUMBER, figure = _r.NextDouble() };
        }

        internal override OperatorType type
        {
            get { return OperatorType.RANDOM; }
        }
    }
    /// <summary>
    /// 逗号
    /// </summary>
    internal class Opt_Comma : Operator
    {
        /// <summary>
        /// The loosest level, so an arriving comma outputs every operator back to the nearest "(".
        /// "max(1+2,3)" compiles to 1 2 + 3 , max and gives 3.
        /// </summary>
        internal override int priorty
        {
            get { return 100; }
        }
        internal override Operator Create()
        {
            return new Opt_Comma();
        }

        internal override OperatorType type
        {
            get { return OperatorType.COMMA; }
        }
    }

    /// <summary>
    /// sin
    /// </summary>
    internal class Opt_Sin : Opt_Unary
    {
        internal override int priorty
        {
            get { return 15; }
        }
        internal override Operator Create()
        {
            return new Opt_Sin();
        }

        internal override OperatorType type
        {
            get { return OperatorType.SIN; }
        }

        /// <summary>
        /// Figures are taken as radians, so sin(0) is 0.
        /// </summary>
        internal override Operand caculate(Operand a)
        {
            return new Operand { name = a.name + this.name, type = OperandType.NUMBER, figure = Math.Sin(a.figure) };
        }
    }

    /// <summary>
    /// cos
    /// </summary>
    internal class Opt_Cos : Opt_Unary
    {
        internal override int priorty
        {
            get { return 15; }
        }
        internal override Operator Create()
        {
            return new Opt_Cos();
        }

        /// <summary>
        /// Radians, as for sin: cos(0) is 1.
        /// </summary>
        internal override Operand caculate(Operand a)
        {
            return new Operand { name = a.name + this.name, type = OperandType.NUMBER, figure = Math.Cos(a.figure) };
        }

        internal override OperatorType type
        {
            get { return OperatorType.COS; }
        }
    }

    /// <summary>
    /// tan
    /// </summary>
    internal class Opt_Tan : Opt_Unary
    {
        internal override int priorty
        {
            get { return 15; }
        }
        internal override Operator Create()
        {
            return new Opt_Tan();
        }

        /// <summary>
        /// Radians. Near odd multiples of pi/2, Math.Tan returns very large values rather than
        /// throwing.
        /// </summary>
        internal override Operand caculate(Operand a)
        {
            return new Operand { name = a.name + this.name, type = OperandType.NUMBER, figure = Math.Tan(a.figure) };
        }

        internal override OperatorType type
        {
            get { return OperatorType.TAN; }
        }
    }

    /// <summary>
    /// atan
    /// </summary>
    internal class Opt_Atan : Opt_Unary
    {
        internal override int priorty
        {
            get { return 15; }
        }
        internal override Operator Create()
        {
            return new Opt_Atan();
        }

        /// <summary>
        /// Returns radians between -pi/2 and pi/2: atan(1) is about 0.785.
        /// </summary>
        internal override Operand caculate(Operand a)
        {
            return new Operand { name = a.name + this.name, type = OperandType.NUMBER, figure = Math.Atan(a.figure) };
        }

        internal override OperatorType type
        {
            get { return OperatorType.ATAN; }
        }
    }

    /// <summary>
    /// add数
    /// </summary>
    internal class Opt_Add : Opt_Binary
    {
        /// <summary>
        /// "+" and "-" share level 25, looser than "*", so "2+3*4" gives 14.
        /// </summary>
        internal override int priorty
        {
            get { return 25; }
        }
        internal override Operator Create()
        {
            return new Opt_Add();
        }
        internal override OperatorType type
        {
            get { return OperatorType.ADD; }
        }

        /// <summary>
        /// A "+" with no operand before it, at the start, after "(" or after another operator,
        /// compiles as "pg" instead.
        /// </summary>
        internal override Operand caculate(Operand a, Operand b)
        {
            return new Operand { name = a.name + this.name + b.name, type = OperandType.NUMBER, figure = a.figure + b.figure };
        }
    }

    /// <summary>
    /// Substract数
    /// </summary>
    internal class Opt_Substract : Opt_Binary
    {
        internal override int priorty
        {
            get { return 25; }
        }
        internal override Operator Create()
        {
            return new Opt_Substract();
        }

        /// <summary>
        /// The second "-" in "1--2" has no operand before it and compiles as "ng", so the result is
        /// 1-(-2) = 3.
        /// </summary>
        internal override Operand caculate(Operand a, Operand b)
        {
            return new Operand { name = a.name + this.name + b.name, type = OperandType.NUMBER, figure = a.figure - b.figure };
        }

        internal override OperatorType type
        {
            get { return OperatorType.SUBSTRACT; }
        }
    }

    /// <summary>
    /// Multiply数
    /// </summary>
    internal class Opt_Multiply : Opt_Binary
    {
        /// <summary>
        /// "*", "/" and "%" share level 20 and group left to right: "8/4*2" is 4 and "7%4*2" is 6.
        /// </summary>
        internal override int priorty
        {
            get { return 20; }
        }
        internal override Operator Create()
        {
            return new Opt_Multiply();
        }

        internal override Operand caculate(Operand a, Operand b)
        {
            return new Operand { name = a.name + this.name + b.name, type = OperandType.NUMBER, figure = a.figure * b.figure };
        }

        internal override OperatorType type
        {
            get { return OperatorType.MULIPLY; }
        }
    }

    /// <summary>
    /// Divide数
    /// </summary>
    internal class Opt_Divide : Opt_Binary
    {
        internal override int priorty
        {
            get { return 20; }
        }
        internal override Operator Create()
        {
            return new Opt_Divide();
        }

        internal override Operand caculate(Operand a, Operand b)
        {
            // Double division: x/0 gives Infinity or -Infinity and 0/0 gives NaN, never an
            // exception.
            return new Operand { name = a.name + this.name + b.name, type = OperandType.NUMBER, figure = a.figure / b.figure };
        }

        internal override OperatorType type
        {
            get { return OperatorType.DIVIDE; }
        }
    }

    /// <summary>
    /// Mod数
    /// </summary>
    internal class Opt_Mod : Opt_Binary
    {
        internal override int priorty
        {
            get { return 20; }
        }
        internal override Operator Create()
        {
            return new Opt_Mod();
        }

        internal override Operand caculate(Operand a, Operand b)
        {
            // The double remainder takes the sign of the left side: "-7%3" is -1 and "7.5%2" is
            // 1.5. A right side of 0 gives NaN.
            return new Operand { name = a.name + this.name + b.name, type = OperandType.NUMBER, figure = a.figure % b.figure };
        }

        internal override OperatorType type
        {
            get { return OperatorType.MOD; }
        }
    }

    /// <summary>
    /// Negative数
    /// </summary>
    internal class Opt_Negative : Opt_Unary
    {
        /// <summary>
        /// Level 10 is the tightest, so a sign applies before any other operator: "-2^2" is (-2)^2
        /// = 4 and "2*-3" is -6.
        /// </summary>
        internal override int priorty
        {
            get { return 10; }
        }
        internal override Operator Create()
        {
            return new Opt_Negative();
        }

        /// <summary>
        /// Negates the figure and returns a NUMBER; a boolean operand counts as its figure.
        /// </summary>
        internal override Operand caculate(Operand a)
        {
            return new Operand
            {
                name = a.name + this.name,
                type = OperandType.NUMBER,
                figure = -a.figure
            };
        }

        internal override OperatorType type
        {
            get { return OperatorType.NEGATIVE; }
        }
    }

    /// <summary>
    /// Positive数
    /// </summary>
    internal class Opt_Positive : Opt_Unary
    {
        internal override int priorty
        {
            get { return 10; }
        }
        internal override Operator Create()
        {
            return new Opt_Positive();
        }

        /// <summary>
        /// Copies the figure into a NUMBER, so "+(1&lt;2)" turns a comparison's true into its
        /// figure, 0.
        /// </summary>
        internal override Operand caculate(Operand a)
        {
            return new Operand { name = a.name + this.name, type = OperandType.NUMBER, figure = a.figure };
        }

        internal override OperatorType type
        {
            get { return OperatorType.POSITIVE; }
        }
    }

    /// <summary>
    /// LeftShift数
    /// </summary>
    internal class Opt_LeftShift : Opt_Binary
    {
        /// <summary>
        /// Level 28 is looser than "+", so "1&lt;&lt;2+1" is 1&lt;&lt;3 = 8.
        /// </summary>
        internal override int priorty
        {
            get { return 28; }
        }
        internal override Operator Create()
        {
            return new Opt_LeftShift();
        }

        /// <summary>
        /// Both sides are truncated to int, and C# uses only the low five bits of the count, so
        /// "1&lt;&lt;33" gives 2.
        /// </summary>
        internal override Operand caculate(Operand a, Operand b)
        {
            return new Operand { name = a.name + this.name + b.name, type = OperandType.NUMBER, figure = (int)a.figure << (int)b.figure };
        }

        internal override OperatorType type
        {
            get { return OperatorType.LEFT_SHIFT; }
        }
    }

    /// <summary>
    /// RightShift数
    /// </summary>
    internal class Opt_RightShift : Opt_Binary
    {
        internal override int priorty
        {
            // Same level as "<<", so shifts group left to right.
            get { return 28; }
        }
        internal override Operator Create()
        {
            return new Opt_RightShift();
        }

        internal override Operand caculate(Operand a, Operand b)
        {
            // Both sides are truncated to int first, as for "<<". The shift is arithmetic, so
            // -8>>1 is -4.
            return new Operand { name = a.name + this.name + b.name, type = OperandType.NUMBER, figure = (int)a.figure >> (int)b.figure };
        }

        internal override OperatorType type
        {
            get { return OperatorType.RIGHT_SHIFT; }
        }
    }

    /// <summary>
    /// Less数
    /// </summary>
    internal class Opt_Less : Opt_Binary
    {
        internal override int priorty
        {
            // < <= > >= share level 30, looser than shifts, so "1<<2<5" is (1<<2)<5.
            get { return 30; }
        }
        internal override Operator Create()
        {
            return new Opt_Less();
        }

        /// <summary>
        /// Compares figures only, so a boolean from an earlier comparison counts as 0:
        /// "(1&lt;2)&lt;1" is true.
        /// </summary>
        internal override Operand caculate(Operand a, Operand b)
        {
            return new Operand { name = a.name + this.name + b.name, type = OperandType.BOOLEAN, boolean = a.figure < b.figure };
        }

        internal override OperatorType type
        {
            get { return OperatorType.LESS; }
        }
    }

    /// <summary>
    /// LessEqual数
    /// </summary>
    internal class Opt_LessEqual : Opt_Binary
    {
        internal override int priorty
        {
            get { return 30; }
        }
        internal override Operator Create()
        {
            return new Opt_LessEqual();
        }

        /// <summary>
        /// NaN compares false either way, so "0/0&lt;=1" and "0/0&gt;1" are both false.
        /// </summary>
        internal override Operand caculate(Operand a, Operand b)
        {
            return new Operand { name = a.name + this.name + b.name, type = OperandType.BOOLEAN, boolean = a.figure <= b.figure };
        }

        internal override OperatorType type
        {
            get { return OperatorType.LESS_EQUAL; }
        }
    }

    /// <summary>
    /// Greater数
    /// </summary>
    internal class Opt_Greater : Opt_Binary
    {
        internal override int priorty
        {
            get { return 30; }
        }
        internal override Operator Create()
        {
            return new Opt_Greater();
        }

        /// <summary>
        /// Compares figures only: a variable given true has figure 0, so "{a}&gt;0" is false for
        /// it.
        /// </summary>
        internal override Operand caculate(Operand a, Operand b)
        {
            return new Operand { name = a.name + this.name + b.name, type = OperandType.BOOLEAN, boolean = a.figure > b.figure };
        }

        internal override OperatorType type
        {
            get { return OperatorType.GREATER; }
        }
    }

    /// <summary>
    /// GreaterEqual数
    /// </summary>
    internal class Opt_GreaterEqual : Opt_Binary
    {
        internal override int priorty
        {
            get { return 30; }
        }
        internal override Operator Create()
        {
            return new Opt_GreaterEqual();
        }

        /// <summary>
        /// Arithmetic binds tighter, so "1+1&gt;=2" adds first and is true.
        /// </summary>
        internal override Operand caculate(Operand a, Operand b)
        {
            return new Operand { name = a.name + this.name + b.name, type = OperandType.BOOLEAN, boolean = a.figure >= b.figure };
        }

        internal override OperatorType type
        {
            get { return OperatorType.GREATER_EQUAL; }
        }
    }

    /// <summary>
    /// Equal数
    /// </summary>
    internal class Opt_Equal : Opt_Binary
    {
        internal override int priorty
        {
            // == and != share level 32, looser than < and >, so "1<2==2<3" is (1<2)==(2<3).
            get { return 32; }
        }
        internal override Operator Create()
        {
            return new Opt_Equal();
        }

        internal override Operand caculate(Operand a, Operand b)
        {
            // Two BOOLEAN operands compare their booleans, since their figures are both 0. Any
            // other pair compares figures.
            bool same = a.type == OperandType.BOOLEAN && b.type == OperandType.BOOLEAN ? a.boolean == b.boolean : a.figure == b.figure;
            return new Operand { name = a.name + this.name + b.name, type = OperandType.BOOLEAN, boolean = same };
        }

        internal override OperatorType type
        {
            get { return OperatorType.EQUAL; }
        }
    }

    /// <summary>
    /// NotEqual数
    /// </summary>
    internal class Opt_NotEqual : Opt_Binary
    {
        /// <summary>
        /// Same level as "==", so a chain such as "1==1!=0" groups left to right as (1==1)!=0.
        /// </summary>
        internal override int priorty
        {
            get { return 32; }
        }
        internal override Operator Create()
        {
            return new Opt_NotEqual();
        }

        internal override Operand caculate(Operand a, Operand b)
        {
            // Compares as "==" does and negates.
            bool same = a.type == OperandType.BOOLEAN && b.type == OperandType.BOOLEAN ? a.boolean == b.boolean : a.figure == b.figure;
            return new Operand { name = a.name + this.name + b.name, type = OperandType.BOOLEAN, boolean = !same };
        }

        internal override OperatorType type
        {
            get { return OperatorType.NOT_EQUAL; }
        }
    }

    /// <summary>
    /// Product数
    /// </summary>
    internal class Opt_Product : Opt_Binary
    {
        internal override int priorty
        {
            // Bitwise "&" is level 34, between "==" and "|".
            get { return 34; }
        }
        internal override Operator Create()
        {
            return new Opt_Product();
        }

        internal override Operand caculate(Operand a, Operand b)
        {
            // Both sides are truncated to int first, so 7.9&2.5 is 2.
            return new Operand { name = a.name + this.name + b.name, type = OperandType.NUMBER, figure = (int)a.figure & (int)b.figure };
        }

        internal override OperatorType type
        {
            get { return OperatorType.PRODUCT; }
        }
    }

    /// <summary>
    /// Eithert数
    /// </summary>
    internal class Opt_Eithert : Opt_Binary
    {
        internal override int priorty
        {
            // Bitwise "|" is level 36, looser than "&".
            get { return 36; }
        }
        internal override Operator Create()
        {
            return new Opt_Eithert();
        }

        /// <summary>
        /// Both sides are truncated to int, so "5|2.9" is 7.
        /// </summary>
        internal override Operand caculate(Operand a, Operand b)
        {
            return new Operand { name = a.name + this.name + b.name, type = OperandType.NUMBER, figure = (int)a.figure | (int)b.figure };
        }

        internal override OperatorType type
        {
            get { return OperatorType.EITHER; }
        }
    }

    /// <summary>
    /// And数
    /// </summary>
    internal class Opt_And : Opt_Binary
    {
        /// <summary>
        /// Level 40 is looser than every comparison and bitwise operator, so
        /// "1&lt;2&amp;&amp;3&lt;4" compares first. "and" is a second key for this class.
        /// </summary>
        internal override int priorty
        {
            get { return 40; }
        }
        internal override Operator Create()
        {
            return new Opt_And();
        }

        internal override Operand caculate(Operand a, Operand b)
        {
            // An operand is true when its boolean is set or its figure is not 0; a variable given
            // true keeps figure 0 and type NUMBER. Both sides are always evaluated.
            return new Operand { name = a.name + this.name + b.name, type = OperandType.BOOLEAN, boolean = (a.boolean || a.figure != 0) && (b.boolean || b.figure != 0) };
        }

        internal override OperatorType type
        {
            get { return OperatorType.AND; }
        }
    }

    /// <summary>
    /// Or数
    /// </summary>
    internal class Opt_Or : Opt_Binary
    {
        internal override int priorty
        {
            // Looser than "&&", so "1||0&&0" is 1||(0&&0).
            get { return 42; }
        }
        internal override Operator Create()
        {
            return new Opt_Or();
        }

        /// <summary>
        /// The result is a BOOLEAN with figure 0, so "(0||1)+1" gives 1.
        /// </summary>
        internal override Operand caculate(Operand a, Operand b)
        {
            return new Operand { name = a.name + this.name + b.name, type = OperandType.BOOLEAN, boolean = (a.boolean || a.figure != 0) || (b.boolean || b.figure != 0) };
        }

        internal override OperatorType type
        {
            get { return OperatorType.OR; }
        }
    }

    /// <summary>
    /// 冒号
    /// </summary>
    internal class Opt_Colon : Operator
    {
        internal override int priorty
        {
            // Looser than every binary operator, so it pops the middle branch, but tighter than
            // "?", so the "?" stays stacked until the third operand is out. As a plain Operator
            // it is skipped at evaluation.
            get { return 50; }
        }
        internal override Operator Create()
        {
            return new Opt_Colon();
        }

        internal override OperatorType type
        {
            get { return OperatorType.COLON; }
        }
    }

    /// <summary>
    /// 问号
    /// </summary>
    internal class Opt_Quest : Opt_Trianry
    {
        internal override int priorty
        {
            // Above ":" and below the comma. Equal priorty pops, so a "?" in the third operand
            // pops the earlier ":" and "?": "1?2:0?3:4" groups as (1?2:0)?3:4 and gives 3.
            // Bracket the nested part to group it the other way.
            get { return 55; }
        }
        internal override Operator Create()
        {
            return new Opt_Quest();
        }

        internal override Operand caculate(Operand a, Operand b, Operand c)
        {
            // a is true when its boolean is set or its figure is not 0. The chosen branch keeps
            // its type.
            Operand r = (a.boolean || a.figure != 0) ? b : c;
            return new Operand { name = a.name + this.name + b.name + c.name, type = r.type, figure = r.figure, boolean = r.boolean };
        }

        internal override OperatorType type
        {
            get { return OperatorType.QUEST; }
        }
    }
}
