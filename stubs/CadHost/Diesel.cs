// Stand-in for the CAD host (README, "Stand-ins"): the DIESEL string-expression language that the
// host evaluates for menus, tooltips and the status line ($(if,$(getvar,snapmode),On,Off)).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using Autodesk.AutoCAD.Runtime;
using CoreApplication = Autodesk.AutoCAD.ApplicationServices.Core.Application;

namespace CadHost
{
    /// <summary>
    /// Evaluates DIESEL: text outside $(...) stays as it is; $(function,argument,...) is replaced by
    /// its result, arguments evaluated first. Errors show in the result as the host shows them: $?
    /// for a syntax error, $(function,??) for wrong arguments, $(function)?? for an unknown function.
    /// </summary>
    internal static class Diesel
    {
        internal static string Evaluate(string expression)
        {
            if (expression == null)
                return null;
            int position = 0;
            return Text(expression, ref position, false);
        }

        /// <summary>Text up to the end, or up to an argument's end (an unquoted comma or closing parenthesis).</summary>
        private static string Text(string source, ref int position, bool inArgument)
        {
            var result = new StringBuilder();
            while (position < source.Length)
            {
                char c = source[position];
                if (inArgument && (c == ',' || c == ')'))
                    break;
                if (c == '$' && position + 1 < source.Length && source[position + 1] == '(')
                {
                    position += 2;
                    result.Append(Call(source, ref position));
                    continue;
                }
                if (inArgument && c == '"')
                {
                    // A quoted argument keeps commas and parentheses; "" stands for one quote.
                    position++;
                    while (position < source.Length)
                    {
                        if (source[position] == '"')
                        {
                            if (position + 1 < source.Length && source[position + 1] == '"')
                            {
                                result.Append('"');
                                position += 2;
                                continue;
                            }
                            position++;
                            break;
                        }
                        result.Append(source[position++]);
                    }
                    continue;
                }
                result.Append(c);
                position++;
            }
            return result.ToString();
        }

        /// <summary>A call after its "$(": its arguments up to the closing parenthesis, then the function.</summary>
        private static string Call(string source, ref int position)
        {
            var arguments = new List<string>();
            while (true)
            {
                arguments.Add(Text(source, ref position, true));
                if (position >= source.Length)
                    return "$?";
                if (source[position++] == ')')
                    break;
            }
            string name = arguments[0].Trim().ToLowerInvariant();
            arguments.RemoveAt(0);
            string value;
            try
            {
                value = Function(name, arguments);
            }
            catch (System.Exception e) when (e is FormatException || e is ArgumentException || e is IndexOutOfRangeException || e is OverflowException || e is Autodesk.AutoCAD.Runtime.Exception)
            {
                value = null;
            }
            return value ?? (IsKnown(name) ? "$(" + name + ",??)" : "$(" + name + ")??");
        }

        /// <summary>
        /// edtime and getenv are not in this set and are not handled below, so in this stub they
        /// come out as unknown functions, such as $(edtime)??, whereas the host evaluates them.
        /// </summary>
        private static readonly HashSet<string> s_functions = new HashSet<string>
        {
            "+", "-", "*", "/", "=", "<", ">", "!=", "<=", ">=", "and", "or", "xor", "eq", "if",
            "getvar", "index", "nth", "strlen", "substr", "upper", "fix", "eval", "angtos", "rtos",
        };

        private static bool IsKnown(string name) => s_functions.Contains(name);

        /// <summary>The result of a function; null for wrong arguments or an unknown function.</summary>
        private static string Function(string name, List<string> a)
        {
            switch (name)
            {
                case "+": return a.Count < 1 ? null : Number(Fold(a, (x, y) => x + y));
                case "-": return a.Count < 1 ? null : Number(Fold(a, (x, y) => x - y));
                case "*": return a.Count < 1 ? null : Number(Fold(a, (x, y) => x * y));
                case "/": return a.Count < 1 ? null : Number(Fold(a, (x, y) => y == 0 ? throw new ArgumentException() : x / y));
                case "=": return Compare(a, c => c == 0);
                case "<": return Compare(a, c => c < 0);
                case ">": return Compare(a, c => c > 0);
                case "!=": return Compare(a, c => c != 0);
                case "<=": return Compare(a, c => c <= 0);
                case ">=": return Compare(a, c => c >= 0);
                case "and": return a.Count < 1 ? null : Bits(a, (x, y) => x & y);
                case "or": return a.Count < 1 ? null : Bits(a, (x, y) => x | y);
                case "xor": return a.Count < 1 ? null : Bits(a, (x, y) => x ^ y);
                case "eq": return a.Count != 2 ? null : a[0] == a[1] ? "1" : "0";
                case "if":
                    if (a.Count < 2 || a.Count > 3)
                        return null;
                    return Real(a[0]) != 0 ? a[1] : a.Count == 3 ? a[2] : string.Empty;
                case "getvar": return a.Count != 1 ? null : VariableText(CoreApplication.GetSystemVariable(a[0].Trim()));
                case "index":
                {
                    if (a.Count != 2)
                        return null;
                    string[] items = a[1].Split(',');
                    int i = (int)Real(a[0]);
                    return i >= 0 && i < items.Length ? items[i] : string.Empty;
                }
                case "nth":
                {
                    if (a.Count < 2)
                        return null;
                    int i = (int)Real(a[0]);
                    return i >= 0 && i < a.Count - 1 ? a[i + 1] : string.Empty;
                }
                case "strlen": return a.Count != 1 ? null : a[0].Length.ToString(CultureInfo.InvariantCulture);
                case "substr":
                {
                    if (a.Count < 2 || a.Count > 3)
                        return null;
                    int start = Math.Max(1, (int)Real(a[1])) - 1;
                    if (start >= a[0].Length)
                        return string.Empty;
                    int length = a.Count == 3 ? Math.Max(0, (int)Real(a[2])) : a[0].Length - start;
                    return a[0].Substring(start, Math.Min(length, a[0].Length - start));
                }
                case "upper": return a.Count != 1 ? null : a[0].ToUpperInvariant();
                case "fix": return a.Count != 1 ? null : Number(Math.Truncate(Real(a[0])));
                case "eval": return a.Count != 1 ? null : Evaluate(a[0]);
                case "angtos":
                {
                    if (a.Count < 1 || a.Count > 3)
                        return null;
                    var format = a.Count > 1 ? (AngularUnitFormat)(int)Real(a[1]) : AngularUnitFormat.Current;
                    int precision = a.Count > 2 ? (int)Real(a[2]) : -1;
                    return Converter.AngleToString(Real(a[0]), format, precision);
                }
                case "rtos":
                {
                    // Decimal units only: the value with the precision given (LUPREC-like default 4).
                    if (a.Count < 1 || a.Count > 3)
                        return null;
                    // Nothing reads the second argument, the units mode, so every value here comes
                    // out as a decimal number; the host's rtos formats the value in the mode
                    // given, with LUNITS and LUPREC as its defaults.
                    int precision = a.Count > 2 ? (int)Real(a[2]) : 4;
                    return Real(a[0]).ToString("F" + Math.Max(0, Math.Min(precision, 15)), CultureInfo.InvariantCulture);
                }
                default:
                    return null;
            }
        }

        /// <summary>The number at the start of the text, 0 for none (as the host reads numbers).</summary>
        private static double Real(string text)
        {
            text = text.Trim();
            int end = 0;
            while (end < text.Length && (char.IsDigit(text[end]) || text[end] == '.' || (end == 0 && (text[end] == '-' || text[end] == '+')) || ((text[end] == 'e' || text[end] == 'E') && end > 0)))
                end++;
            for (; end > 0; end--)
            {
                double value;
                if (double.TryParse(text.Substring(0, end), NumberStyles.Float, CultureInfo.InvariantCulture, out value))
                    return value;
            }
            return 0;
        }

        private static double Fold(List<string> arguments, Func<double, double, double> operation)
        {
            double result = Real(arguments[0]);
            for (int i = 1; i < arguments.Count; i++)
                result = operation(result, Real(arguments[i]));
            return result;
        }

        /// <summary>"1" when the first argument compares with the second as asked, else "0".</summary>
        private static string Compare(List<string> arguments, Func<int, bool> test)
        {
            if (arguments.Count != 2)
                return null;
            return test(Real(arguments[0]).CompareTo(Real(arguments[1]))) ? "1" : "0";
        }

        private static string Bits(List<string> arguments, Func<long, long, long> operation)
        {
            long result = (long)Real(arguments[0]);
            for (int i = 1; i < arguments.Count; i++)
                result = operation(result, (long)Real(arguments[i]));
            return result.ToString(CultureInfo.InvariantCulture);
        }

        private static string Number(double value) => value.ToString("0.######", CultureInfo.InvariantCulture);

        private static string VariableText(object value)
        {
            if (value is double)
                return Number((double)value);
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }
    }
}
