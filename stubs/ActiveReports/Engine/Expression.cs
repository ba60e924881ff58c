// Stand-in for GrapeCity ActiveReports (not served by any registry; see README):
// a short evaluator for calculated-field formulas and "=..." data fields, as the reports write them:
// field names, string and number literals, null/true/false, + - * / %, comparisons (= == != <> < > <= >=), && || !,
// c ? a : b (also c ? a, b), .ToString(fmt), .Length, .Trim(), Left(s, n) and double/int/decimal.Parse(s).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace GrapeCity.ActiveReports.Engine
{
    internal class ExpressionException : Exception
    {
        public ExpressionException(string pMessage) : base(pMessage)
        {
        }
    }

    internal static class Expression
    {
        /// <summary>Looks a name up; false when there is no such field.</summary>
        public delegate bool Lookup(string pName, out object pValue);

        private delegate object Node(Lookup pLookup);

        private sealed class TypeName
        {
            public string Name;
        }

        private static readonly Dictionary<string, Node> sCache = new Dictionary<string, Node>();

        /// <summary>Evaluates a formula (a leading "=" is dropped).</summary>
        public static object Evaluate(string pFormula, Lookup pLookup)
        {
            string lText = (pFormula ?? "").Trim();
            if (lText.StartsWith("=")) lText = lText.Substring(1);
            Node lNode;
            lock (sCache)
            {
                if (!sCache.TryGetValue(lText, out lNode))
                {
                    Parser lParser = new Parser(lText);
                    lNode = lParser.ParseAll();
                    sCache[lText] = lNode;
                }
            }
            object lValue = lNode(pLookup);
            if (lValue is TypeName) throw new ExpressionException("Unknown name: " + ((TypeName)lValue).Name);
            return lValue;
        }

        #region Values

        private static bool IsNull(object pValue)
        {
            return pValue == null || pValue is DBNull;
        }

        private static bool IsNumber(object pValue)
        {
            return pValue is double || pValue is float || pValue is decimal || pValue is int || pValue is long
                || pValue is short || pValue is byte || pValue is uint || pValue is ulong || pValue is ushort || pValue is sbyte;
        }

        private static double ToNumber(object pValue)
        {
            if (IsNull(pValue)) return 0;
            if (IsNumber(pValue)) return Convert.ToDouble(pValue);
            if (pValue is bool) return (bool)pValue ? 1 : 0;
            string lText = Convert.ToString(pValue, CultureInfo.CurrentCulture).Trim();
            if (double.TryParse(lText, NumberStyles.Float, CultureInfo.CurrentCulture, out double lValue)) return lValue;
            if (double.TryParse(lText, NumberStyles.Float, CultureInfo.InvariantCulture, out lValue)) return lValue;
            throw new ExpressionException("Not a number: " + lText);
        }

        private static string ToText(object pValue)
        {
            return IsNull(pValue) ? "" : Convert.ToString(pValue, CultureInfo.CurrentCulture);
        }

        private static bool ToBool(object pValue)
        {
            if (IsNull(pValue)) return false;
            if (pValue is bool) return (bool)pValue;
            if (IsNumber(pValue)) return Convert.ToDouble(pValue) != 0;
            return bool.TryParse(Convert.ToString(pValue), out bool lValue) && lValue;
        }

        private static bool AreEqual(object pLeft, object pRight)
        {
            if (IsNull(pLeft) || IsNull(pRight)) return IsNull(pLeft) && IsNull(pRight);
            if (IsNumber(pLeft) && IsNumber(pRight)) return Convert.ToDouble(pLeft) == Convert.ToDouble(pRight);
            if (pLeft is bool || pRight is bool) return ToBool(pLeft) == ToBool(pRight);
            if (pLeft is DateTime && pRight is DateTime) return (DateTime)pLeft == (DateTime)pRight;
            return string.Equals(ToText(pLeft), ToText(pRight), StringComparison.Ordinal);
        }

        private static int Compare(object pLeft, object pRight)
        {
            if (pLeft is DateTime && pRight is DateTime) return ((DateTime)pLeft).CompareTo((DateTime)pRight);
            if (pLeft is string && pRight is string) return string.CompareOrdinal((string)pLeft, (string)pRight);
            return ToNumber(pLeft).CompareTo(ToNumber(pRight));
        }

        private static object Add(object pLeft, object pRight)
        {
            if (pLeft is string || pRight is string || pLeft is char || pRight is char) return ToText(pLeft) + ToText(pRight);
            if (IsNull(pLeft) && IsNull(pRight)) return null;
            if (IsNull(pLeft)) return pRight;
            if (IsNull(pRight)) return pLeft;
            if (pLeft is DateTime || pRight is DateTime) return ToText(pLeft) + ToText(pRight);
            return ToNumber(pLeft) + ToNumber(pRight);
        }

        private static object CallMember(object pTarget, string pName, List<object> pArgs)
        {
            if (pTarget is TypeName)
            {
                string lType = ((TypeName)pTarget).Name;
                if (pName == "Parse" && pArgs != null && pArgs.Count == 1)
                {
                    string lText = ToText(pArgs[0]).Trim();
                    switch (lType)
                    {
                        case "double": return double.Parse(lText, NumberStyles.Float, CultureInfo.CurrentCulture);
                        case "decimal": return decimal.Parse(lText, NumberStyles.Number, CultureInfo.CurrentCulture);
                        case "int": return int.Parse(lText, NumberStyles.Integer, CultureInfo.CurrentCulture);
                    }
                }
                throw new ExpressionException("Unknown name: " + lType + "." + pName);
            }
            switch (pName)
            {
                case "ToString":
                    if (pArgs != null && pArgs.Count == 1 && pTarget is IFormattable)
                    {
                        return ((IFormattable)pTarget).ToString(ToText(pArgs[0]), CultureInfo.CurrentCulture);
                    }
                    return ToText(pTarget);
                case "Length":
                    return ToText(pTarget).Length;
                case "Trim":
                    return ToText(pTarget).Trim();
            }
            throw new ExpressionException("Unknown member: " + pName);
        }

        private static object CallFunction(string pName, List<object> pArgs)
        {
            if (pName == "Left" && pArgs.Count == 2)
            {
                string lText = ToText(pArgs[0]);
                int lCount = Math.Max(0, Math.Min(lText.Length, (int)ToNumber(pArgs[1])));
                return lText.Substring(0, lCount);
            }
            throw new ExpressionException("Unknown function: " + pName);
        }

        #endregion

        #region Parser

        private enum TokenKind
        {
            End,
            Number,
            Text,
            Name,
            Symbol
        }

        private struct Token
        {
            public TokenKind Kind;
            public string Text;
            public object Value;
        }

        private class Parser
        {
            private readonly List<Token> mTokens = new List<Token>();
            private int mPos;

            public Parser(string pText)
            {
                Tokenize(pText);
            }

            private void Tokenize(string pText)
            {
                int i = 0;
                while (i < pText.Length)
                {
                    char c = pText[i];
                    if (char.IsWhiteSpace(c))
                    {
                        i++;
                    }
                    else if (char.IsDigit(c) || (c == '.' && i + 1 < pText.Length && char.IsDigit(pText[i + 1])))
                    {
                        int lStart = i;
                        while (i < pText.Length && (char.IsDigit(pText[i]) || pText[i] == '.')) i++;
                        string lNumber = pText.Substring(lStart, i - lStart);
                        mTokens.Add(new Token { Kind = TokenKind.Number, Text = lNumber, Value = double.Parse(lNumber, CultureInfo.InvariantCulture) });
                    }
                    else if (c == '"')
                    {
                        StringBuilder lText = new StringBuilder();
                        i++;
                        while (i < pText.Length && pText[i] != '"')
                        {
                            if (pText[i] == '\\' && i + 1 < pText.Length && (pText[i + 1] == '"' || pText[i + 1] == '\\')) i++;
                            lText.Append(pText[i]);
                            i++;
                        }
                        if (i >= pText.Length) throw new ExpressionException("Unclosed string");
                        i++;
                        mTokens.Add(new Token { Kind = TokenKind.Text, Text = lText.ToString(), Value = lText.ToString() });
                    }
                    else if (c == '{')
                    {
                        // an untranslated {lblKey::default} placeholder stands for its default text
                        int lEnd = pText.IndexOf('}', i);
                        if (lEnd < 0) throw new ExpressionException("Unclosed placeholder");
                        string lInner = pText.Substring(i + 1, lEnd - i - 1);
                        int lSep = lInner.LastIndexOf("::", StringComparison.Ordinal);
                        string lDefault = lSep >= 0 ? lInner.Substring(lSep + 2) : lInner;
                        mTokens.Add(new Token { Kind = TokenKind.Text, Text = lDefault, Value = lDefault });
                        i = lEnd + 1;
                    }
                    else if (char.IsLetter(c) || c == '_')
                    {
                        int lStart = i;
                        while (i < pText.Length && (char.IsLetterOrDigit(pText[i]) || pText[i] == '_')) i++;
                        mTokens.Add(new Token { Kind = TokenKind.Name, Text = pText.Substring(lStart, i - lStart) });
                    }
                    else
                    {
                        string lTwo = i + 1 < pText.Length ? pText.Substring(i, 2) : "";
                        if (lTwo == "==" || lTwo == "!=" || lTwo == "<>" || lTwo == "<=" || lTwo == ">=" || lTwo == "&&" || lTwo == "||")
                        {
                            mTokens.Add(new Token { Kind = TokenKind.Symbol, Text = lTwo });
                            i += 2;
                        }
                        else if ("+-*/%()?:,.<>=!&".IndexOf(c) >= 0)
                        {
                            mTokens.Add(new Token { Kind = TokenKind.Symbol, Text = c.ToString() });
                            i++;
                        }
                        else
                        {
                            throw new ExpressionException("Unexpected character: " + c);
                        }
                    }
                }
                mTokens.Add(new Token { Kind = TokenKind.End, Text = "" });
            }

            private Token Peek => mTokens[mPos];

            private bool Accept(string pSymbol)
            {
                if (Peek.Kind == TokenKind.Symbol && Peek.Text == pSymbol)
                {
                    mPos++;
                    return true;
                }
                return false;
            }

            private void Expect(string pSymbol)
            {
                if (!Accept(pSymbol)) throw new ExpressionException("Expected '" + pSymbol + "' at '" + Peek.Text + "'");
            }

            public Node ParseAll()
            {
                Node lNode = ParseConditional();
                if (Peek.Kind != TokenKind.End) throw new ExpressionException("Unexpected '" + Peek.Text + "'");
                return lNode;
            }

            private Node ParseConditional()
            {
                Node lCondition = ParseOr();
                if (!Accept("?")) return lCondition;
                Node lThen = ParseConditional();
                if (!Accept(":")) Expect(",");
                Node lElse = ParseConditional();
                return l => ToBool(lCondition(l)) ? lThen(l) : lElse(l);
            }

            private Node ParseOr()
            {
                Node lLeft = ParseAnd();
                while (Accept("||"))
                {
                    Node a = lLeft, b = ParseAnd();
                    lLeft = l => ToBool(a(l)) || ToBool(b(l));
                }
                return lLeft;
            }

            private Node ParseAnd()
            {
                Node lLeft = ParseEquality();
                while (Accept("&&"))
                {
                    Node a = lLeft, b = ParseEquality();
                    lLeft = l => ToBool(a(l)) && ToBool(b(l));
                }
                return lLeft;
            }

            private Node ParseEquality()
            {
                Node lLeft = ParseRelational();
                while (true)
                {
                    Node a = lLeft;
                    if (Accept("==") || Accept("="))
                    {
                        Node b = ParseRelational();
                        lLeft = l => AreEqual(a(l), b(l));
                    }
                    else if (Accept("!=") || Accept("<>"))
                    {
                        Node b = ParseRelational();
                        lLeft = l => !AreEqual(a(l), b(l));
                    }
                    else
                    {
                        return lLeft;
                    }
                }
            }

            private Node ParseRelational()
            {
                Node lLeft = ParseAdditive();
                while (true)
                {
                    Node a = lLeft;
                    if (Accept("<=")) { Node b = ParseAdditive(); lLeft = l => Compare(a(l), b(l)) <= 0; }
                    else if (Accept(">=")) { Node b = ParseAdditive(); lLeft = l => Compare(a(l), b(l)) >= 0; }
                    else if (Accept("<")) { Node b = ParseAdditive(); lLeft = l => Compare(a(l), b(l)) < 0; }
                    else if (Accept(">")) { Node b = ParseAdditive(); lLeft = l => Compare(a(l), b(l)) > 0; }
                    else return lLeft;
                }
            }

            private Node ParseAdditive()
            {
                Node lLeft = ParseMultiplicative();
                while (true)
                {
                    Node a = lLeft;
                    if (Accept("+")) { Node b = ParseMultiplicative(); lLeft = l => Add(a(l), b(l)); }
                    else if (Accept("-")) { Node b = ParseMultiplicative(); lLeft = l => ToNumber(a(l)) - ToNumber(b(l)); }
                    else return lLeft;
                }
            }

            private Node ParseMultiplicative()
            {
                Node lLeft = ParseUnary();
                while (true)
                {
                    Node a = lLeft;
                    if (Accept("*")) { Node b = ParseUnary(); lLeft = l => ToNumber(a(l)) * ToNumber(b(l)); }
                    else if (Accept("/")) { Node b = ParseUnary(); lLeft = l => ToNumber(a(l)) / ToNumber(b(l)); }
                    else if (Accept("%")) { Node b = ParseUnary(); lLeft = l => ToNumber(a(l)) % ToNumber(b(l)); }
                    else return lLeft;
                }
            }

            private Node ParseUnary()
            {
                if (Accept("-"))
                {
                    Node a = ParseUnary();
                    return l => -ToNumber(a(l));
                }
                if (Accept("!"))
                {
                    Node a = ParseUnary();
                    return l => !ToBool(a(l));
                }
                return ParsePostfix();
            }

            private List<Node> ParseArguments()
            {
                List<Node> lArgs = new List<Node>();
                if (Accept(")")) return lArgs;
                do
                {
                    lArgs.Add(ParseConditional());
                }
                while (Accept(","));
                Expect(")");
                return lArgs;
            }

            private static List<object> EvaluateAll(List<Node> pNodes, Lookup pLookup)
            {
                if (pNodes == null) return null;
                List<object> lValues = new List<object>();
                foreach (Node lNode in pNodes) lValues.Add(lNode(pLookup));
                return lValues;
            }

            private Node ParsePostfix()
            {
                Node lNode = ParsePrimary();
                while (Accept("."))
                {
                    if (Peek.Kind != TokenKind.Name) throw new ExpressionException("Expected a member name");
                    string lMember = Peek.Text;
                    mPos++;
                    List<Node> lArgs = Accept("(") ? ParseArguments() : null;
                    Node lTarget = lNode;
                    lNode = l => CallMember(lTarget(l), lMember, EvaluateAll(lArgs, l));
                }
                return lNode;
            }

            private Node ParsePrimary()
            {
                Token lToken = Peek;
                mPos++;
                switch (lToken.Kind)
                {
                    case TokenKind.Number:
                    case TokenKind.Text:
                        object lValue = lToken.Value;
                        return l => lValue;
                    case TokenKind.Name:
                        string lName = lToken.Text;
                        if (lName == "null") return l => null;
                        if (lName == "true") return l => true;
                        if (lName == "false") return l => false;
                        if (Accept("("))
                        {
                            List<Node> lArgs = ParseArguments();
                            return l => CallFunction(lName, EvaluateAll(lArgs, l));
                        }
                        return l =>
                        {
                            if (l(lName, out object lFieldValue)) return lFieldValue is DBNull ? null : lFieldValue;
                            if (lName == "double" || lName == "int" || lName == "decimal") return new TypeName { Name = lName };
                            throw new ExpressionException("Unknown field: " + lName);
                        };
                    case TokenKind.Symbol:
                        if (lToken.Text == "(")
                        {
                            Node lInner = ParseConditional();
                            Expect(")");
                            return lInner;
                        }
                        break;
                }
                throw new ExpressionException("Unexpected '" + lToken.Text + "'");
            }
        }

        #endregion
    }
}
