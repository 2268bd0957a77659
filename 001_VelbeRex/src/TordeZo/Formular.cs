/*
 * Compiles an infix formula once into postfix tokens and evaluates it against variable values.
 * Caculate gets the instance through Find, which keeps one per expression text in _cache. Compile
 * normalizes the text, checks pairing with CheckExpression, then runs a shunting-yard pass: each
 * round it reads one operand and one operator off the front of the text and orders operators by
 * priorty, where a lower number binds tighter. Evaluate writes values into the Operand objects in
 * _operandCollection, and DoCaculate walks _token with the _opds stack. Those objects and their
 * values stay with the cached instance between calls.
 */
using System.Collections.Generic;
using System;
using System.Linq;
using UnityEngine;
namespace TordeZo
{
    /// <summary>
    /// 公式类
    /// </summary>
    public class Formular
    {
        /// <summary>
        /// 表达式
        /// </summary>
        private string _expression;
        /// <summary>
        /// token列表
        /// </summary>
        private Stack<object> _token = new Stack<object>();
        /// <summary>
        /// 操作数列表
        /// </summary>
        private Dictionary<string, Operand> _operandCollection = new Dictionary<string, Operand>();
        /// <summary>
        /// 逆波兰运算栈
        /// </summary>
        Stack<Operand> _opds = new Stack<Operand>();

        #region static
        /// <summary>
        /// 缓存
        /// </summary>
        private static Dictionary<string, Formular> _cache = new Dictionary<string, Formular>();
        /// <summary>
        /// Delimiters for variable names in incoming text. Compile rewrites them to "{" and "}",
        /// the only ones Operand.FindOperand reads.
        /// </summary>
        private static string _leftbrace = "{";
        private static string _rightbrace = "}";
        /// <summary>
        /// Applies only to formulas compiled later; cached entries keep the rewrite done with the
        /// earlier delimiters.
        /// </summary>
        public static void SetBrace(string left, string right)
        {
            _leftbrace = left;
            _rightbrace = right;
        }
        /// <summary>
        /// Keys not found in _operandCollection are ignored. A variable left out keeps its value
        /// from an earlier call on the same cached formula.
        /// </summary>
        public static object Caculate(string expression, Dictionary<string, object> arguments)
        {
            return Find(expression).Evaluate(arguments);
        }
        public static object Caculate(string expression, IFormularDataRetriever retriver = null)
        {
            return Find(expression).Evaluate(retriver);
        }
        /// <summary>
        /// Keyed by the raw text, so "1+2" and "1 + 2" compile separately. A FormatException from
        /// CheckExpression passes straight out, and a false from Compile becomes the generic
        /// Exception. Neither case is cached.
        /// </summary>
        private static Formular Find(string expression)
        {
            if (!_cache.ContainsKey(expression))
            {
                var formular = new Formular();
                formular._expression = expression;
                if (formular.Compile())
                {
                    _cache.Add(expression, formular);
                }
                else
                {
                    throw new Exception("Formular compile error");
                }
            }
            return _cache[expression];
        }
        #endregion

        #region expression parse
        private Formular()
        {
        }
        /// <summary>
        /// 编译
        /// </summary>
        private bool Compile()
        {
            _token.Clear();
            _expression = _expression.Replace(" ", string.Empty);
            // The rewrites come before CheckExpression, so it pairs the normalized "{" and "}".
            _expression = _expression.Replace(_leftbrace, "{");
            _expression = _expression.Replace(_rightbrace, "}");
            if (string.IsNullOrEmpty(_expression))
            {
                return false;
            }

            if (!CheckExpression(_expression))
            {
                return false;
            }

            Stack<object> compileStack = new Stack<object>();
            Stack<Operator> operatorStack = new Stack<Operator>();
            int offset;
            Operand operand;
            Operator theOperator;
            // The "@" sentinel is the END operator. It stops the loop and makes sure a number scan
            // meets a non-digit before the text runs out.
            string expression = _expression + "@";
            int run = 0;
            // True at the start and after "(" or any operator but ")". In those places a "+" or
            // "-" with no operand before it is a sign.
            bool isHead = true;
            while (true)
            {
                // Every pass that finds an operator consumes at least one character, so more passes
                // than characters means a character matched no operator and the text stopped
                // shrinking; the formula does not compile.
                if (run++ > _expression.Length)
                {
                    return false;
                }
                offset = 0;
                // Reads a braced variable or a numeric constant at the front and moves offset past
                // it. It gives null at an operator or "(".
                operand = Operand.FindOperand(expression, ref offset, _operandCollection);
                if (operand != null)
                {
                    compileStack.Push(operand);
                }
                // Takes the longest operator name at offset, so ">=" wins over ">". With no match,
                // expression is not cut and passes repeat until the guard fails the compile.
                theOperator = OperatorFactory.GetOpertate(expression, ref offset);
                if (theOperator != null)
                {
                    if (theOperator.type == OperatorType.END)
                    {
                        // Text after an "@" is never read, so "1+2@3" compiles as 1+2.
                        break;
                    }

                    if (isHead)
                    {
                        // Example "-3+2": the first pass finds no operand and a "-", which becomes
                        // "ng". The output 3 ng 2 + gives -1. After ")" isHead is false, so
                        // "(1)-2" stays a subtraction.
                        if (operand == null && theOperator.type == OperatorType.SUBSTRACT)
                        {
                            theOperator = OperatorFactory.GetOperatorByName("ng");
                        }
                        if (operand == null && theOperator.type == OperatorType.ADD)
                        {
                            theOperator = OperatorFactory.GetOperatorByName("pg");
                        }
                    }

                    switch (theOperator.type)
                    {
                        case OperatorType.LEFT_BRACKET:
                            // A "(" is stacked at once and isHead stays true, so the "-" in "(-1)"
                            // is read as a sign.
                            operatorStack.Push(theOperator);
                            expression = expression.Substring(offset).Trim();
                            isHead = true;
                            continue;
                        case OperatorType.RIGHT_BRACKET:
                            // Outputs operators down to the matching "(", which is dropped. For
                            // "max(1,2)" the comma is output and "max" stays stacked.
                            while (operatorStack.Count > 0)
                            {
                                Operator op = operatorStack.Peek();
                                if (op.type != OperatorType.LEFT_BRACKET)
                                {
                                    compileStack.Push(operatorStack.Pop());
                                }
                                else
                                {
                                    operatorStack.Pop();
                                    break;
                                }
                            }
                            expression = expression.Substring(offset).Trim();
                            isHead = false;
                            continue;
                        default:
                            {
                                // The operator is stacked directly when the stack is empty, when a
                                // "(" is on top, or when it binds tighter than the top.
                                if (operatorStack.Count == 0)
                                {
                                    operatorStack.Push(theOperator);
                                }
                                else if (operatorStack.Peek().type == OperatorType.LEFT_BRACKET)
                                {
                                    operatorStack.Push(theOperator);
                                }
                                else if (theOperator.priorty < operatorStack.Peek().priorty)
                                {
                                    operatorStack.Push(theOperator);
                                }
                                else
                                {
                                    // Otherwise stacked operators with priorty up to the new one's
                                    // are output first, equal ones included, so "8-3-2" becomes 8
                                    // 3 - 2 - and gives 3. The new operator is stacked once a "("
                                    // or a looser operator is on top, or the stack is empty.
                                    while (operatorStack.Count > 0)
                                    {
                                        if (theOperator.priorty >= operatorStack.Peek().priorty && operatorStack.Peek().type != OperatorType.LEFT_BRACKET)
                                        {
                                            compileStack.Push(operatorStack.Pop());
                                            if (operatorStack.Count == 0)
                                            {
                                                operatorStack.Push(theOperator);
                                                break;
                                            }
                                        }
                                        else
                                        {
                                            operatorStack.Push(theOperator);
                                            break;
                                        }
                                    }
                                }
                            }
                            break;
                    }

                    expression = expression.Substring(offset).Trim();
                    isHead = true;
                }
            }

            // Remaining operators leave top first, so "1+2*3" ends as 1 2 3 * +.
            while (operatorStack.Count > 0)
            {
                compileStack.Push(operatorStack.Pop());
            }

            // compileStack has the last token on top. Popping into _token puts the first token on
            // top, and a Stack enumerates from top to bottom, so DoCaculate reads the postfix in
            // order.
            while (compileStack.Count > 0)
            {
                _token.Push(compileStack.Pop());
            }

            return true;
        }

        /// <summary>
        /// 检查表达式
        /// </summary>
        private bool CheckExpression(string exp)
        {
            string openers = string.Empty;
            // openers holds pending openers of all three kinds, and ":" counts as the closer of "?".
            // Only a closer that arrives with no opener of its kind pending returns true. Openers
            // still pending at the end do not throw.
            var check = new Func<string, string, bool>((brace, c) =>
            {
                var lf = brace.Substring(0, 1);
                var rf = brace.Substring(1, 1);
                if (brace.Contains(c))
                {
                    if (c == lf)
                    {
                        openers += c;
                    }
                    else if (c == rf)
                    {
                        if (openers.Contains(lf))
                        {
                            openers = openers.Remove(openers.IndexOf(lf), 1);
                        }
                        else
                        {
                            return true;
                        }
                    }
                }

                return false;
            });
            // Each character goes through all three checks, and only its own pair reacts. ")("
            // throws at once, while "(1" and "1?2" pass.
            for (int i = 0, l = exp.Length; i < l; i++)
            {
                var act = exp.Substring(i, 1);
                if (check("()", act))
                {
                    throw new FormatException("() is not pair");
                }
                if (check("{}", act))
                {
                    throw new FormatException("{} is not pair");
                }
                if (check("?:", act))
                {
                    throw new FormatException("?: is not pair");
                }
            }

            return true;
        }

        /// <summary>
        /// 塞值计算
        /// </summary>
        private object Evaluate(Dictionary<string, object> param)
        {
            // "()" compiles to no tokens, so its value is null.
            if (_token.Count == 0)
            {
                return null;
            }

            // A value that is neither numeric nor boolean text makes the data setter throw in
            // bool.Parse.
            foreach (var p in param)
            {
                if (_operandCollection.ContainsKey(p.Key))
                {
                    _operandCollection[p.Key].data = p.Value;
                }
            }
            return DoCaculate();
        }

        /// <summary>
        /// 塞值计算
        /// </summary>
        private object Evaluate(IFormularDataRetriever data)
        {
            if (_token.Count == 0)
            {
                return null;
            }
            if (data != null)
            {
                foreach (var r in _operandCollection.Values)//只找变量
                {
                    if (!r.isConst)
                    {
                        // Get is asked for every variable on each call. A null answer reaches
                        // bool.Parse through the data setter and throws.
                        r.data = data.Get(r.name);
                    }
                }
            }

            return DoCaculate();
        }

        /// <summary>
        /// 计算
        /// </summary>
        private object DoCaculate()
        {
            object ret = null;

            // Operands are pushed. Each operator pops as many operands as it takes and pushes the
            // Operand it returns. Operators that derive straight from Operator, such as "," and
            // ":", match no branch and are skipped.
            foreach (var it in _token)
            {
                if (it is Operand)
                {
                    _opds.Push(it as Operand);
                }
                else
                {
                    Operator op = it as Operator;
                    if (op is Opt_Trianry)
                    {
                        // Popped in reverse: for "1?2:3", whose postfix is 1 2 3 : ?, c is 3, b is
                        // 2 and a is 1.
                        Operand c = _opds.Pop();
                        Operand b = _opds.Pop();
                        Operand a = _opds.Pop();
                        Operand value = (op as Opt_Trianry).caculate(a, b, c);
                        _opds.Push(value);
                    }
                    else if (op is Opt_Binary)
                    {
                        // For "5-2", b is 2 and a is 5. Too few operands makes Pop throw
                        // InvalidOperationException.
                        Operand b = _opds.Pop();
                        Operand a = _opds.Pop();
                        Operand value = (op as Opt_Binary).caculate(a, b);
                        _opds.Push(value);
                    }
                    else if (op is Opt_Unary)
                    {
                        Operand a = _opds.Pop();
                        Operand value = (op as Opt_Unary).caculate(a);
                        _opds.Push(value);
                    }
                    else if (op is Opt_Zero)
                    {
                        Operand value = (op as Opt_Zero).caculate();
                        _opds.Push(value);
                    }
                }
            }

            // Any other count gives null: "1,2" leaves two operands, because the comma does
            // nothing here.
            if (_opds.Count == 1)
            {
                Operand result = _opds.Pop();
                if (result.type == OperandType.NUMBER)
                {
                    ret = result.figure;
                }
                else
                {
                    ret = result.boolean;
                }
            }
            // Leaves _opds empty for the next call on this cached instance.
            _opds.Clear();
            return ret;
        }

        /// <summary>
        /// 打印
        /// </summary>
        private void Print()
        {
            // Logs the normalized formula, then its postfix tokens as operand names and operator
            // symbols.
            Debug.Log("mid=> " + _expression);
            Debug.Log("compile=> " + string.Join(" ", _token.Select(Convert.ToString).ToArray()));
        }
        #endregion
    }
}
