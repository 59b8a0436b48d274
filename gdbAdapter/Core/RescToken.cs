using System;
using System.Collections.Generic;
using System.Globalization;

namespace gdbAdapter
{
    /// <summary>
    /// Token of a result calculation expression: numbers, symbols "[A]", the operators + - * / ^,
    /// parentheses and the functions SQRT SIN COS TAN ASIN ACOS ATAN SINH COSH TANH COTAN LN LOG ABS.
    /// Parse checks an expression; Evaluate computes a parsed one with the symbols' values.
    /// </summary>
    public class RescToken
    {
        public enum ErrorCode
        {
            kEC_None = 0,
            kEC_ExpressionEmpty,
            kEC_UnknownToken,
            kEC_UnknownSymbol,
            kEC_MismatchedParen,
            kEC_MissingOperand,
        }

        public enum TokenKind { Value, Symbol, Operator, Function, LeftParen, RightParen }

        /// <summary>
        /// Names are matched after ToUpperInvariant, so "sqrt" works too. The trigonometric
        /// functions take radians.
        /// </summary>
        private static readonly Dictionary<string, Func<double, double>> Functions = new Dictionary<string, Func<double, double>>
        {
            { "SQRT", Math.Sqrt }, { "SIN", Math.Sin }, { "COS", Math.Cos }, { "TAN", Math.Tan },
            { "ASIN", Math.Asin }, { "ACOS", Math.Acos }, { "ATAN", Math.Atan }, { "SINH", Math.Sinh },
            { "COSH", Math.Cosh }, { "TANH", Math.Tanh }, { "COTAN", Math.Tanh }, { "LN", Math.Log }, { "LOG", Math.Log10 }, { "ABS", Math.Abs },
        };

        public TokenKind Kind;
        /// <summary>Text of the token; a symbol's name without its brackets.</summary>
        public string Text = "";
        public double Value;
        public int Index;
        public int Length;

        public bool IsFunction() => Kind == TokenKind.Function;
        public bool IsOperator() => Kind == TokenKind.Operator;
        public bool IsParen() => Kind == TokenKind.LeftParen || Kind == TokenKind.RightParen;
        public bool IsSymbol() => Kind == TokenKind.Symbol;
        public bool IsValue() => Kind == TokenKind.Value;

        /// <summary>
        /// Splits <paramref name="expr"/> into <paramref name="tokens"/> and checks its syntax; symbols must be
        /// keys of <paramref name="vars"/> (when given). On failure the error and the text span it concerns.
        /// </summary>
        public static bool Parse(string expr, ICollection<string> vars, List<RescToken> tokens, ref ErrorCode err, ref int errPos, ref int errLen)
        {
            tokens.Clear();
            err = ErrorCode.kEC_None;
            // Null or whitespace-only input fails here with errPos and errLen left as the caller
            // passed them.
            if (string.IsNullOrWhiteSpace(expr))
            {
                err = ErrorCode.kEC_ExpressionEmpty;
                return false;
            }
            int i = 0;
            while (i < expr.Length)
            {
                char c = expr[i];
                if (char.IsWhiteSpace(c)) { i++; continue; }
                var t = new RescToken { Index = i };
                // A number is a run of digits and dots. "1.2.3" becomes one token that TryParse
                // rejects, and the error span covers the whole run.
                if (char.IsDigit(c) || c == '.')
                {
                    int s = i;
                    while (i < expr.Length && (char.IsDigit(expr[i]) || expr[i] == '.')) i++;
                    // The exponent is taken only when digits follow its optional sign: "1.5E+2" is
                    // 150. Otherwise the 'e' starts the next token, so "2e" fails as an unknown
                    // name.
                    if (i < expr.Length && (expr[i] == 'e' || expr[i] == 'E'))
                    {
                        int e = i + 1;
                        if (e < expr.Length && (expr[e] == '+' || expr[e] == '-')) e++;
                        if (e < expr.Length && char.IsDigit(expr[e]))
                        {
                            i = e;
                            while (i < expr.Length && char.IsDigit(expr[i])) i++;
                        }
                    }
                    t.Kind = TokenKind.Value;
                    t.Text = expr.Substring(s, i - s);
                    // The invariant culture means "," is never a decimal separator. A lone "."
                    // fails here.
                    if (!double.TryParse(t.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out t.Value))
                        return Fail(ErrorCode.kEC_UnknownToken, s, i - s, ref err, ref errPos, ref errLen);
                }
                else if (c == '[')
                {
                    // Symbols do not nest. The name is the text up to the first ']', spaces
                    // included, and is empty for "[]".
                    int close = expr.IndexOf(']', i);
                    if (close < 0) return Fail(ErrorCode.kEC_MismatchedParen, i, expr.Length - i, ref err, ref errPos, ref errLen);
                    t.Kind = TokenKind.Symbol;
                    t.Text = expr.Substring(i + 1, close - i - 1);
                    i = close + 1;
                    // With vars null, any symbol name is accepted.
                    if (vars != null && !vars.Contains(t.Text))
                        return Fail(ErrorCode.kEC_UnknownSymbol, t.Index, i - t.Index, ref err, ref errPos, ref errLen);
                }
                else if ("+-*/^".IndexOf(c) >= 0) { t.Kind = TokenKind.Operator; t.Text = c.ToString(); i++; }
                else if (c == '(') { t.Kind = TokenKind.LeftParen; t.Text = "("; i++; }
                else if (c == ')') { t.Kind = TokenKind.RightParen; t.Text = ")"; i++; }
                else if (char.IsLetter(c))
                {
                    int s = i;
                    while (i < expr.Length && char.IsLetter(expr[i])) i++;
                    t.Kind = TokenKind.Function;
                    t.Text = expr.Substring(s, i - s).ToUpperInvariant();
                    if (!Functions.ContainsKey(t.Text))
                        return Fail(ErrorCode.kEC_UnknownToken, s, i - s, ref err, ref errPos, ref errLen);
                }
                else return Fail(ErrorCode.kEC_UnknownToken, i, 1, ref err, ref errPos, ref errLen);
                // Length covers the source text: 4 for "[AB]", whose Text is "AB".
                t.Length = i - t.Index;
                tokens.Add(t);
            }
            // The syntax pass runs the same grammar with no symbol function. Symbols count as 0
            // and no function is applied, so "SQRT(-1)" or "1/0" never fails here.
            int pos = 0;
            double dummy;
            // A pos short of the end catches trailing tokens, as in "1 2" or "(1))".
            if (!Expression(tokens, ref pos, null, out dummy, ref err) || pos < tokens.Count)
            {
                // Only a missing ')' sets an error inside the grammar. Otherwise the error comes
                // from the token where parsing stopped, clamped to the last one: "1 +" points at
                // "+", and "(1))" at the last ")".
                if (err == ErrorCode.kEC_None)
                    err = tokens[Math.Min(pos, tokens.Count - 1)].Kind == TokenKind.RightParen ? ErrorCode.kEC_MismatchedParen : ErrorCode.kEC_MissingOperand;
                RescToken at = tokens[Math.Min(pos, tokens.Count - 1)];
                errPos = at.Index;
                errLen = at.Length;
                return false;
            }
            return true;
        }

        /// <summary>Value of parsed tokens, each symbol taking <paramref name="symbol"/>(name).</summary>
        public static double Evaluate(List<RescToken> tokens, Func<string, double> symbol)
        {
            int pos = 0;
            double v;
            ErrorCode err = ErrorCode.kEC_None;
            // Syntax is not checked again, and tokens that fail the grammar give NaN. Double
            // arithmetic applies: "1/0" gives Infinity and "SQRT(-1)" gives NaN, with no
            // exception.
            return Expression(tokens, ref pos, symbol ?? (s => 0), out v, ref err) ? v : double.NaN;
        }

        private static bool Fail(ErrorCode code, int pos, int len, ref ErrorCode err, ref int errPos, ref int errLen)
        {
            err = code;
            errPos = pos;
            errLen = len;
            return false;
        }

        // expression := term (('+' | '-') term)*; with symbol == null only the syntax is checked.
        private static bool Expression(List<RescToken> t, ref int pos, Func<string, double> symbol, out double v, ref ErrorCode err)
        {
            if (!Term(t, ref pos, symbol, out v, ref err)) return false;
            // Left associative: "8-3-2" is 3.
            while (pos < t.Count && t[pos].Kind == TokenKind.Operator && (t[pos].Text == "+" || t[pos].Text == "-"))
            {
                string op = t[pos++].Text;
                double r;
                if (!Term(t, ref pos, symbol, out r, ref err)) return false;
                v = op == "+" ? v + r : v - r;
            }
            return true;
        }

        // term := power (('*' | '/') power)*
        private static bool Term(List<RescToken> t, ref int pos, Func<string, double> symbol, out double v, ref ErrorCode err)
        {
            if (!Power(t, ref pos, symbol, out v, ref err)) return false;
            while (pos < t.Count && t[pos].Kind == TokenKind.Operator && (t[pos].Text == "*" || t[pos].Text == "/"))
            {
                string op = t[pos++].Text;
                double r;
                if (!Power(t, ref pos, symbol, out r, ref err)) return false;
                v = op == "*" ? v * r : v / r;
            }
            return true;
        }

        // power := unary ('^' power)?
        private static bool Power(List<RescToken> t, ref int pos, Func<string, double> symbol, out double v, ref ErrorCode err)
        {
            if (!Unary(t, ref pos, symbol, out v, ref err)) return false;
            // Right associative, and a leading sign binds first: "2^3^2" is 512, "-2^2" is 4,
            // "2^-1" is 0.5.
            if (pos < t.Count && t[pos].Kind == TokenKind.Operator && t[pos].Text == "^")
            {
                pos++;
                double r;
                if (!Power(t, ref pos, symbol, out r, ref err)) return false;
                v = Math.Pow(v, r);
            }
            return true;
        }

        // unary := ('-' | '+') unary | value | symbol | function '(' expression ')' | '(' expression ')'
        private static bool Unary(List<RescToken> t, ref int pos, Func<string, double> symbol, out double v, ref ErrorCode err)
        {
            v = 0;
            // Running out of tokens where an operand is due fails with err unset, so Parse reports
            // kEC_MissingOperand.
            if (pos >= t.Count) return false;
            RescToken k = t[pos];
            if (k.Kind == TokenKind.Operator && (k.Text == "-" || k.Text == "+"))
            {
                pos++;
                if (!Unary(t, ref pos, symbol, out v, ref err)) return false;
                if (k.Text == "-") v = -v;
                return true;
            }
            if (k.Kind == TokenKind.Value) { pos++; v = k.Value; return true; }
            if (k.Kind == TokenKind.Symbol) { pos++; v = symbol == null ? 0 : symbol(k.Text); return true; }
            bool func = k.Kind == TokenKind.Function;
            if (func) pos++;
            // A function name must be followed by '('. Any other token reaching here, such as ')'
            // or '*', fails with err unset.
            if (pos >= t.Count || t[pos].Kind != TokenKind.LeftParen) return false;
            pos++;
            if (!Expression(t, ref pos, symbol, out v, ref err)) return false;
            if (pos >= t.Count || t[pos].Kind != TokenKind.RightParen)
            {
                err = ErrorCode.kEC_MismatchedParen;
                return false;
            }
            pos++;
            // Functions are applied only when evaluating, never in the syntax pass.
            if (func && symbol != null) v = Functions[k.Text](v);
            return true;
        }
    }
}
