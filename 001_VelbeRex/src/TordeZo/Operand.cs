/*
 * Holds one value of a compiled formula and reads operands out of formula text. FindOperand takes
 * a braced variable or a numeric constant and registers it once in the caller's dictionary, so
 * every occurrence of a name shares one Operand. The data setter later writes values into that
 * object, and operators build new Operands for their results.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace TordeZo
{
    /// <summary>
    /// 操作数
    /// </summary>
    internal class Operand
    {
        /// <summary>
        /// Holds the variable name, "const:" plus the text for a constant, or the joined names for
        /// a result. ToString returns it.
        /// </summary>
        internal string name;
        internal double figure;
        internal bool boolean;
        internal bool isConst;
        internal OperandType type;

        /// <summary>
        /// prt must index the operand's first character. On success it is left on the first
        /// character after the operand, ready for the operator scan. The method returns null when
        /// that character is neither "{" nor a digit.
        /// </summary>
        internal static Operand FindOperand(string exp, ref int prt, Dictionary<string, Operand> parameterList)
        {
            char act = exp[prt];
            double num;
            if (act == '{')
            {
                prt += 1;
                StringBuilder name = Singleton<StringBuilderPool>.Instance.Create();
                // With no closing "}", the loop reaches the end and null is returned.
                while (prt < exp.Length)
                {
                    act = exp[prt++];//变量名不能为{ }
                    if (act == '}')
                    {
                        var n = name.ToString();
                        Singleton<StringBuilderPool>.Instance.Store(name);
                        if (!parameterList.ContainsKey(n))
                        {
                            parameterList.Add(n, new Operand { name = n });
                        }
                        return parameterList[n];
                    }
                    else
                    {
                        name.Append(act);
                    }
                }
            }
            else if (IsNumber(act.ToString(), out num))
            {
                StringBuilder name = Singleton<StringBuilderPool>.Instance.Create();
                // prt was not advanced, so the first digit is read again here. Digits and "." are
                // collected, so "1.2.3" is taken whole, fails IsNumber and throws FormatException
                // in bool.Parse.
                while (prt < exp.Length)
                {
                    act = exp[prt++];
                    if (act != '.' && !IsNumber(act.ToString(), out num))
                    {
                        var n = name.ToString();
                        Singleton<StringBuilderPool>.Instance.Store(name);
                        var constName = "const:" + n;
                        // Constants are keyed by their text: each "2" shares one Operand, while
                        // "2" and "2.0" get two.
                        if (!parameterList.ContainsKey(constName))
                        {
                            var c = new Operand { name = constName, isConst = true };
                            if (!IsNumber(n, out c.figure))
                            {
                                c.boolean = bool.Parse(n);
                                c.type = OperandType.BOOLEAN;
                            }

                            parameterList.Add(constName, c);
                        }
                        // The loop has stepped past the first non-number character, and stepping
                        // back leaves prt on it. For "12+3@", prt ends at 2, on the "+".
                        prt -= 1;
                        return parameterList[constName];
                    }
                    else
                    {
                        name.Append(act);
                    }
                }
            }

            return null;
        }

        private static bool IsNumber(string str, out double v)
        {
            // Invariant, so "1.5" reads the same under every culture.
            return Double.TryParse(str, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out v);
        }

        private static bool IsBoolean(string str, out bool v)
        {
            return Boolean.TryParse(str, out v);
        }

        internal static Operand Create(string n, object v)
        {
            var o = new Operand { name = n };

            // A null v throws on ToString, and text that is neither numeric nor boolean throws
            // FormatException. type is set only for booleans. A number is written invariant, as
            // IsNumber reads it.
            if (!IsNumber(Convert.ToString(v, CultureInfo.InvariantCulture), out o.figure))
            {
                o.boolean = bool.Parse(v.ToString());
                o.type = OperandType.BOOLEAN;
            }

            return o;
        }

        internal object data
        {
            set
            {
                // A non-numeric value leaves figure 0, because TryParse sets it to 0 on failure,
                // and type is not changed. A null value becomes an empty string, which bool.Parse
                // rejects.
                var str = Convert.ToString(value, CultureInfo.InvariantCulture);
                if (!IsNumber(str, out figure))
                {
                    boolean = bool.Parse(str);
                }
            }
        }

        public override string ToString()
        {
            return name;
        }
    }
}
