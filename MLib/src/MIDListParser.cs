/*
 * Converts ID list strings such as "0 1 2", "0 to 5" and "0 to 5 by 2" into lists of uint, and
 * back. Parsing runs one combined regular expression over the string token by token. It expands
 * each number or range into a temporary list, with ranges clamped to the minimum and maximum of
 * the given IDs, and hands that list with the IDs to MArrayUtil.IntersectUINT. Formatting prepares
 * the list with MArrayUtil.RemoveDup or an in-place sort, collapses consecutive runs into NtoN
 * objects and then evenly spaced runs into NtoNbyN objects, and joins their text with the primary
 * delimiter. Every setting, pattern string and error flag is static and shared, so changing
 * Delimiter, To or By alters every later call. ErrorOccured and ErrorMessage are reset at the
 * start of each parse or format.
 */
using System.Text.RegularExpressions;
using System.Collections.Generic;
using System;
using System.Linq;
using System.Text;
namespace MLib {

    /// <summary>
    /// IDのリスト（文字列）をパースして必要な計算をします。
    /// ありえる文字列としては
    /// "0 1 2 3 4 5"
    /// "0 to 5"
    /// "0 to 5 by 2"
    /// </summary>
    public static class MIDListParser {
        #region フィールド
        #region Parse系
        /// <summary>
        /// 連続したものをtoでまとめる際の、要素の最小数の最小値
        /// </summary>
        private static readonly int MinOfMinContinueNtoN = 3;
        /// <summary>
        /// 連続したものをbyでまとめる際の、要素の最小数の最小値
        /// </summary>
        private static readonly int MinOfMinContinueNtoNbyN = 3;
        /// <summary>デリミタ用文字列</summary>
        private static readonly string _strD = "D";
        /// <summary>デリミタ除去用文字列</summary>
        private static readonly string _strN = "N";
        /// <summary>toを含む文字列の場合に使用する文字列</summary>
        private static readonly string _strNtoN = "NtoN";
        /// <summary>byを含む文字列の場合に使用する文字列</summary>
        private static readonly string _strNtoNbyN = "NtoNbyN";
        /// <summary>連続したものをtoでまとめる際の、要素の最小数</summary>
        private static int _nMinContinueNtoN = MinOfMinContinueNtoN;
        /// <summary>連続したものをbyでまとめる際の、要素の最小数</summary>
        private static int _nMinContinueNtoNbyN = 4;
        #endregion
        #region OpString系フィールド
        /// <summary>デリミタ</summary>
        private static char[] _aDelimiter = null;
        /// <summary>デリミタ</summary>
        private static char _cPrimaryDelimiter = ' ';
        /// <summary>デリミタ文字列</summary>
        private static string _strDelimiter = " ,";
        /// <summary>"to"を表す文字列</summary>
        private static string _strTo = "to";
        /// <summary>"by"を表す文字列</summary>
        private static string _strBy = "by";
        /// <summary>デリミタ用正規表現パターン</summary>
        private static string _ptnD = string.Format("(?<{0}>[ ,]+|$)", _strD, _strDelimiter);
        /// <summary>デリミタ除去用正規表現パターン</summary>
        private static string _ptnN = string.Format("(?<{0}>[+-]?[0-9]+)", _strN);
        /// <summary>"to"の正規表現パターン</summary>
        private static string _ptnTo = string.Format(@"([ ]*{0}[ ]*)", _strTo);
        /// <summary>"by"の正規表現パターン</summary>
        private static string _ptnBy = string.Format(@"([ ]*{0}[ ]*)", _strBy);
        /// <summary>"to"の正規表現パターン</summary>
        private static string _ptnNtoN = string.Format(@"(?<{0}>{1}{2}{1})", _strNtoN, _ptnN, _ptnTo);
        /// <summary>"by"の正規表現パターン</summary>
        private static string _ptnNtoNbyN = string.Format(@"(?<{0}>{1}{2}{1}{3}{1})", _strNtoNbyN, _ptnN, _ptnTo, _ptnBy);
        /// <summary>正規表現パターン</summary>
        private static string _ptn = string.Format("{0}|{1}|{2}|{3}", _ptnNtoNbyN, _ptnNtoN, _ptnN, _ptnD);
        #endregion
        #region エラー
        /// <summary>パースエラーが発生したかどうか</summary>
        private static bool _errorOccured = false;
        /// <summary>パースエラーメッセージ</summary>
        private static string _strErrorMessage = string.Empty;
        #endregion
        #endregion
        #region プロパティ
        #region 変換系
        /// <summary>デリミタ文字列</summary>
        public static string Delimiter {
            get { return _strDelimiter; }
            // The primary delimiter is kept if the new set still contains it; otherwise the first
            // character takes over, e.g. ";|" makes ';' primary.
            set {
                // Null or empty input leaves every delimiter setting unchanged.
                if (value == null || value.Length < 1) {
                    return;
                }
                _strDelimiter = value;
                if (!_strDelimiter.Contains(_cPrimaryDelimiter.ToString())) {
                    _cPrimaryDelimiter = _strDelimiter[0];
                }
                // Kept as an array for the Trim call at the start of StringToIntList.
                _aDelimiter = _strDelimiter.ToCharArray();
                PtnD = string.Format("(?<{0}>[{1}]+|$)", _strD, string.Concat(_aDelimiter.Select(c => string.Format("\\u{0:X4}", (int)c))));
            }
        }
        /// <summary>プライマリデリミタ（区切りの特殊な無意味文字のデフォルトのデリミタ）</summary>
        public static char PrimaryDelimiter {
            get { return _cPrimaryDelimiter; }
            // A character outside Delimiter is ignored, because output joined with it would not
            // match the parser's delimiter pattern.
            set {
                if (_strDelimiter.Contains(value.ToString())) {
                    _cPrimaryDelimiter = value;
                }
            }
        }
        /// <summary>連続したものをtoでまとめる際の、要素の最小数</summary>
        public static int MinContinueNtoN {
            get { return _nMinContinueNtoN; }
            // Values below 3 are raised to 3, e.g. 1 becomes 3. FindNtoN groups a run only when it
            // has at least this many numbers.
            set {
                _nMinContinueNtoN = value > MinOfMinContinueNtoN ? value : MinOfMinContinueNtoN;
            }
        }
        /// <summary>連続したものをbyでまとめる際の、要素の最小数</summary>
        public static int MinContinueNtoNbyN {
            get { return _nMinContinueNtoNbyN; }
            // Also clamped to at least 3. FindNtoNbyN sizes its refDelete buffer as this value
            // minus 3, so the clamp keeps that size from going negative.
            set {
                _nMinContinueNtoNbyN = value > MinOfMinContinueNtoNbyN ? value : MinOfMinContinueNtoNbyN;
            }
        }
        /// <summary>NtoNの場合に使用する文字列 デフォルト "to"</summary>
        public static string To {
            get { return _strTo; }
            // The text goes into the pattern unescaped, between optional spaces, so it is read as
            // regex syntax. NtoN.ToString writes the current value, so the parser and the
            // formatter use the same word.
            set {
                _strTo = value;
                PtnTo = string.Format(@"([ ]*{0}[ ]*)", _strTo);
            }
        }
        /// <summary>NtoNbyNの場合に使用する文字列 デフォルト "by"</summary>
        public static string By {
            get { return _strBy; }
            // Like To, the text goes in unescaped. The PtnBy chain rebuilds the three-number
            // pattern and the combined pattern.
            set {
                _strBy = value;
                PtnBy = string.Format(@"([ ]*{0}[ ]*)", _strBy);
            }
        }
        #endregion
        #region エラー
        /// <summary>エラーが起こっているかどうか</summary>
        public static bool ErrorOccured {
            get { return _errorOccured; }
            // Setting false also clears ErrorMessage, so an operation starts without a stale
            // message. Setting true leaves the message to the caller.
            private set {
                _errorOccured = value;
                if (!_errorOccured) {
                    _strErrorMessage = string.Empty;
                }
            }
        }
        /// <summary>エラーメッセージ</summary>
        public static string ErrorMessage {
            get { return _strErrorMessage; }
            private set { _strErrorMessage = value; }
        }
        #endregion
        #region プロパティ
        /// <summary>デリミタ用正規表現パターン ※Set時にPtn変更</summary>
        private static string PtnD {
            set {
                _ptnD = value;
                Ptn = string.Format("{0}|{1}|{2}|{3}", _ptnNtoNbyN, _ptnNtoN, _ptnN, _ptnD);
            }
        }
        /// <summary>"to"の正規表現パターン ※Set時にPtnNtoN, PtnNtoNbyN変更</summary>
        private static string PtnTo {
            // Both range patterns contain the to pattern, so both are rebuilt. PtnNtoN rebuilds
            // Ptn with the old three-number pattern, and the PtnNtoNbyN assignment right after
            // rebuilds it again with both new parts, so this order leaves Ptn consistent.
            set {
                _ptnTo = value;
                PtnNtoN = string.Format(@"(?<{0}>{1}{2}{1})", _strNtoN, _ptnN, _ptnTo);
                PtnNtoNbyN = string.Format(@"(?<{0}>{1}{2}{1}{3}{1})", _strNtoNbyN, _ptnN, _ptnTo, _ptnBy);
            }
        }
        /// <summary>"by"の正規表現パターン ※Set時にPtnNtoNbyN変更</summary>
        private static string PtnBy {
            // Only the three-number pattern contains by, so only it and Ptn are rebuilt.
            set {
                _ptnBy = value;
                PtnNtoNbyN = string.Format(@"(?<{0}>{1}{2}{1}{3}{1})", _strNtoNbyN, _ptnN, _ptnTo, _ptnBy);
            }
        }
        /// <summary>デリミタ除去用正規表現パターン ※Set時にPtnNtoN, PtnNtoNbyN, Ptn変更</summary>
        private static string PtnN {
            // Every other pattern embeds the number pattern, so all are rebuilt, and Ptn is
            // assembled last from the new parts.
            set {
                _ptnN = value;
                PtnNtoN = string.Format(@"(?<{0}>{1}{2}{1})", _strNtoN, _ptnN, _ptnTo);
                PtnNtoNbyN = string.Format(@"(?<{0}>{1}{2}{1}{3}{1})", _strNtoNbyN, _ptnN, _ptnTo, _ptnBy);
                Ptn = string.Format("{0}|{1}|{2}|{3}", _ptnNtoNbyN, _ptnNtoN, _ptnN, _ptnD);
            }
        }
        /// <summary>"to"の正規表現パターン ※Set時にPtn変更</summary>
        private static string PtnNtoN {
            set {
                _ptnNtoN = value;
                Ptn = string.Format("{0}|{1}|{2}|{3}", _ptnNtoNbyN, _ptnNtoN, _ptnN, _ptnD);
            }
        }
        /// <summary>"by"の正規表現パターン ※Set時にPtn変更</summary>
        private static string PtnNtoNbyN {
            set {
                _ptnNtoNbyN = value;
                Ptn = string.Format("{0}|{1}|{2}|{3}", _ptnNtoNbyN, _ptnNtoN, _ptnN, _ptnD);
            }
        }
        /// <summary>正規表現パターン</summary>
        private static string Ptn {
            // Plain store: each part setter above assembles the full alternation itself before
            // assigning here.
            set { _ptn = value; }
        }
        #endregion
        #endregion
        #region パブリックメソッド
        /// <summary>
        /// IDリストを偏り無しでパースする
        /// </summary>
        public static bool StringToIntList(string str, List<uint> lstID, List<uint> lstResult) {
            return StringToIntList(str, lstID, false, lstResult);
        }

        /// <summary>
        /// IDリストを偏り有りでパースする
        /// リストsに重複がない場合は、偏り有りの方を使用することにより、パース速度が向上する。
        /// </summary>
        public static bool StringToIntList(string str, List<uint> lstID, bool isListSorted, List<uint> lstResult) {
            // Resetting also clears ErrorMessage. A number that AddIntList fails to parse sets the
            // error again, but the token loop goes on.
            ErrorOccured = false;
            List<uint> lstIndexTemp = new List<uint>();
            // Leading and trailing delimiter characters are removed so the loop starts at a
            // number. While _aDelimiter is still null, Trim removes white space only.
            str = str.Trim(_aDelimiter);
            //区間展開はIDリストに存在しうる範囲に限定する
            uint lower = uint.MinValue;
            uint upper = uint.MaxValue;
            // With no ID list the full uint range is allowed. An empty ID list gives lower 1 and
            // upper 0, an empty range, so ranges expand to nothing while single numbers are still
            // added. With IDs 3, 10 and 7 the range is 3 to 10, so "0 to 1000000" adds only 3
            // through 10.
            if (lstID != null) {
                if (lstID.Count > 0) {
                    lower = lstID.Min();
                    upper = lstID.Max();
                } else {
                    lower = 1;
                    upper = 0;
                }
            }
            //文字列処理 空文字列判定が不要
            Regex ptnRegex = new Regex(_ptn, RegexOptions.IgnoreCase | RegexOptions.ExplicitCapture);
            // An empty string yields only the zero-length $ match at index 0, which equals
            // str.Length, so it returns true with an empty temporary list.
            Match m = ptnRegex.Match(str);
            // nIndex is the end of the text consumed so far, and each next match must start
            // exactly there. For "1 x", the gap before the final $ match makes the parse fail with
            // "Parse Error : x".
            int nIndex = m.Length;
            while (m.Success) {
                // The N group succeeds inside both range forms too, so the range checks must come
                // before the plain N check.
                if (m.Groups[_strNtoNbyN].Success) {
                    //NtoNbyN 最優先。toの次のbyをパースに使ってしまうので。
                    CaptureCollection cc = m.Groups[_strN].Captures;
                    // Captures 0, 1 and 2 are start, end and interval, in text order. The interval
                    // is parsed as int, so "10 to 1 by -3" gives a descending range.
                    AddIntList(lstIndexTemp, cc[0].Value, cc[1].Value, cc[2].Value, lower, upper);
                } else if (m.Groups[_strNtoN].Success) {
                    //NtoN
                    CaptureCollection cc = m.Groups[_strN].Captures;
                    AddIntList(lstIndexTemp, cc[0].Value, cc[1].Value, lower, upper);
                } else if (m.Groups[_strN].Success) {
                    //N
                    AddIntList(lstIndexTemp, m.Groups[_strN].Captures[0].Value);
                } else if (m.Groups[_strD].Success && nIndex == str.Length) {
                    //D
                    MArrayUtil u = new MArrayUtil();
                    // Only a delimiter match that reaches the end of the string ends the parse:
                    // the zero-length $ or a trailing delimiter run that trimming left. The
                    // collected numbers, unsorted and possibly repeated, go with lstID to
                    // IntersectUINT, which fills lstResult.
                    u.IntersectUINT(lstID, isListSorted, lstIndexTemp, false, lstResult);
                    return true;
                }
                // NextMatch resumes after the current match. A gap between nIndex and the next
                // match's Index means unmatched text, which is reported from nIndex onward.
                m = m.NextMatch();
                if (nIndex != m.Index) {
                    ErrorOccured = true;
                    ErrorMessage = string.Format("Parse Error : {0}", str.Substring(nIndex));
                    return false;
                }
                nIndex += m.Length;
            }
            // Reached when matching stops without a delimiter match at the end of the string; the
            // whole string is reported.
            ErrorOccured = true;
            ErrorMessage = string.Format("Parse Error : {0}", str);
            return false;
        }
        /// <summary>
        /// IDリストを偏り無しでパースして、新しいリストを返す
        /// </summary>
        public static List<uint> StringToIntList(string str, List<uint> lstID) {
            return StringToIntList(str, lstID, false);
        }
        /// <summary>
        /// IDリストを偏り有りでパースして、新しいリストを返す
        /// </summary>
        public static List<uint> StringToIntList(string str, List<uint> lstID, bool isListSorted) {
            List<uint> lsttemp = new List<uint>();
            // lsttemp is filled only on success, so a parse failure returns an empty list, and
            // only ErrorOccured tells it from an empty result.
            StringToIntList(str, lstID, isListSorted, lsttemp);
            return lsttemp;
        }
        /// <summary>
        /// IDリストを文字列にする
        /// 連続した場合はtoのパターンでパースを行う。連続した場合もIDの数は多くなるが詳しくは書く
        /// </summary>
        public static string IntListToOpString(List<uint> lstInt) {
            return IntListToOpString(lstInt, false, false);
        }
        /// <summary>
        /// IDリストを文字列にする 重複無し、ソート有りのリストを入力とする
        /// 連続した場合はtoのパターンでパースを行う。連続した場合もIDの数は多くなるが詳しくは書く
        /// </summary>
        public static string IntListToOpString(List<uint> lstInt, bool isListSorted, bool isListNoDupl) {
            ErrorOccured = false;
            // RemoveDup receives the list by ref, with !isListSorted. A list known to be free of
            // duplicates but unsorted is sorted in place, which reorders the caller's list. Both
            // grouping passes below expect ascending order without duplicates.
            if (!isListNoDupl) {
                //リストが重複無しならばここで抜けられる。
                //重複があるリストと重複の無いリストは
                //はじめから別々の操作にすべきなので
                //この部分は避けて通れない
                MArrayUtil u = new MArrayUtil();
                u.RemoveDup(ref lstInt, !isListSorted);
            } else if (!isListSorted) {
                //Sort
                lstInt.Sort();
            }
            //文字列処理 空文字ありえない→Delimiterではじめからわけられている。
            StringBuilder ret = new StringBuilder();
            //1 to 5のような、連続するケースに対して操作を行う。
            List<object> lst = ListIntToListObject(lstInt);
            // Consecutive runs are collapsed first, then evenly spaced numbers among the remaining
            // uints. With the default minimums, 1 2 3 4 7 becomes "1to4 7 ".
            lst = FindNtoN(lst);
            lst = FindNtoNbyN(lst);
            // Every item is followed by the primary delimiter, so the result ends with one. The
            // parser accepts that, because a delimiter run reaching the end ends a parse. An empty
            // item list gives an empty string.
            foreach (object o in lst) {
                ret.Append(o);
                ret.Append(_cPrimaryDelimiter);
            }
            return ret.ToString();
        }
        /// <summary>
        /// IDリストを偏り無しでパースして、IDリストを文字列にして返す
        /// </summary>
        public static string StringToOpString(string str, List<uint> lstID) {
            return StringToOpString(str, lstID, false);
        }
        /// <summary>
        /// IDリストを偏り有りでパースして、IDリストを文字列にして返す
        /// </summary>
        public static string StringToOpString(string str, List<uint> lstID, bool isListSorted) {
            List<uint> lst = new List<uint>();
            // An unparseable string gives an empty string, the same as an empty parse result; only
            // ErrorOccured tells them apart.
            bool ret = StringToIntList(str, lstID, isListSorted, lst);
            if (!ret) {
                return string.Empty;
            }
            //文字列処理 ここでは重複の可能性のある文字列のためisListSorted==false
            return IntListToOpString(lst);
        }
        public static string StringToInversedOpString(string str, List<uint> lstID) {
            return StringToInversedOpString(str, lstID, false);
        }
        public static string StringToInversedOpString(string str, List<uint> lstID, bool isListSorted) {
            List<uint> lst = new List<uint>();
            bool ret = StringToIntList(str, lstID, isListSorted, lst);
            if (!ret) {
                return string.Empty;
            }
            List<uint> ans = new List<uint>();
            //文字列処理
            MArrayUtil u = new MArrayUtil();
            // The parsed list and lstID go to MArrayUtil.SubtractUINT, and its output ans is
            // formatted through IntListToOpString with both flags false.
            u.SubtractUINT(lstID, isListSorted, lst, true, ans);
            return IntListToOpString(ans);
        }
        #endregion
        #region プライベートメソッド
        /// <summary>
        /// 数字nをリストに追加
        /// </summary>
        private static void AddIntList(List<uint> lstInt, string n) {
            // A value that does not fit uint, such as "-5", which the number pattern accepts, is
            // not added. The exception text goes to ErrorMessage.
            try {
                uint start = uint.Parse(n);
                lstInt.Add(start);
            } catch (FormatException fe) {
                ErrorOccured = true;
                ErrorMessage = fe.Message;
            } catch (OverflowException oe) {
                ErrorOccured = true;
                ErrorMessage = oe.Message;
            }
        }

        /// <summary>
        /// start, end, intervalを指定して、区間のリストをリストに追加
        /// </summary>
        private static void AddIntList(List<uint> lstInt, string start, string end, string interval) {
            AddIntList(lstInt, start, end, interval, uint.MinValue, uint.MaxValue);
        }

        /// <summary>
        /// start, end, intervalを指定して、lower～upperに収まる区間のリストをリストに追加
        /// </summary>
        private static void AddIntList(List<uint> lstInt, string start, string end, string interval, uint lower, uint upper) {
            // Only the interval is parsed as int, so only it may be negative. If any part fails to
            // parse, nothing is added and the error is recorded.
            try {
                uint istart = uint.Parse(start);
                uint iend = uint.Parse(end);
                int iinterval = int.Parse(interval);
                AddIntList(lstInt, istart, iend, iinterval, lower, upper);
            } catch (FormatException fe) {
                ErrorOccured = true;
                ErrorMessage = fe.Message;
            } catch (OverflowException oe) {
                ErrorOccured = true;
                ErrorMessage = oe.Message;
            }
        }

        /// <summary>
        /// start, end を指定して、区間のリストをリストに追加
        /// </summary>
        private static void AddIntList(List<uint> lstInt, string start, string end) {
            AddIntList(lstInt, start, end, uint.MinValue, uint.MaxValue);
        }

        /// <summary>
        /// start, end を指定して、lower～upperに収まる区間のリストをリストに追加
        /// </summary>
        private static void AddIntList(List<uint> lstInt, string start, string end, uint lower, uint upper) {
            // Plain ranges use interval 1, so an end below the start adds nothing, e.g. "5 to 2"
            // is empty.
            try {
                uint istart = uint.Parse(start);
                uint iend = uint.Parse(end);
                AddIntList(lstInt, istart, iend, 1, lower, upper);
            } catch (FormatException fe) {
                ErrorOccured = true;
                ErrorMessage = fe.Message;
            } catch (OverflowException oe) {
                ErrorOccured = true;
                ErrorMessage = oe.Message;
            }
        }
        /// <summary>
        /// start, end, intervalを指定して、区間のリストをリストに追加
        /// </summary>
        private static void AddIntList(List<uint> lstInt, uint start, uint end, int interval) {
            AddIntList(lstInt, start, end, interval, uint.MinValue, uint.MaxValue);
        }
        /// <summary>
        /// start, end, intervalを指定して、lower～upperに収まる区間のリストをリストに追加
        /// </summary>
        private static void AddIntList(List<uint> lstInt, uint start, uint end, int interval, uint lower, uint upper) {
            // A zero interval, or an empty bound range such as one from an empty ID list, adds
            // nothing.
            if (interval == 0 || lower > upper) {
                return;
            }
            uint useInterval = 0;
            // The interval's sign must match the direction. Ascending needs a positive interval
            // and descending a negative one; anything else adds nothing.
            if (start < end) {
                if (interval < 0) {
                    //start<endでintervalが負ならやらない。
                    return;
                }
                useInterval = (uint)interval;
            } else if (start > end) {
                if (interval > 0) {
                    //start>endでintervalが正ならやらない。
                    return;
                }
                //逆順なのでstart, endの入れ替え(ポインタ操作が楽) interval... interval*(-1)
                uint temp = start;
                start = end;
                end = temp;
                // Abs is taken on long, so int.MinValue does not overflow. Example "10 to 2 by
                // -3": start 2, end 10, step 3, and the low end becomes 10 - 8 / 3 * 3 = 4. That
                // gives 4 7 10, the same numbers as 10 7 4.
                useInterval = (uint)Math.Abs((long)interval);
                // Aligns the low end with the requested start so the same progression is produced.
                start = end - (end - start) / useInterval * useInterval;
            } else {
                // start equals end: a single number, whatever the interval's sign.
                useInterval = 1;
            }
            // Clamping only moves the loop's stop, so the progression anchored at start is kept.
            if (end > upper) {
                end = upper;
            }
            // first and i are ulong, so the rounding and i += step cannot wrap. In uint, a step
            // past uint.MaxValue would wrap to a small value and the loop would not end.
            ulong first = start;
            // Rounds up to the first term not below lower: start 1, step 3 and lower 5 give 1 + (5
            // - 1 + 2) / 3 * 3 = 7.
            if (first < lower) {
                first += ((ulong)lower - first + useInterval - 1) / useInterval * useInterval;
            }
            for (ulong i = first; i <= end; i += useInterval) {
                lstInt.Add((uint)i);
            }
        }
        /// <summary>
        /// List<uint>をList<object>に変換 オーバーロードがうまく判別できないから。
        /// </summary>
        private static List<object> ListIntToListObject(List<uint> lstInt) {
            // Boxing each uint lets the grouping passes mix plain numbers with NtoN and NtoNbyN
            // objects in one list.
            List<object> lst = new List<object>(lstInt.Count);
            foreach (uint n in lstInt) {
                lst.Add(n);
            }
            return lst;
        }
        /// <summary>
        /// NtoNのパターンがあったら検出
        /// object型はNtoN型のオブジェクト、またはuint
        /// </summary>
        private static List<object> FindNtoN(List<object> lst) {
            //連続した最小数以上の要素をまとめて追加
            List<object> lsttemp = new List<object>();
            //1 to 5 から
            uint start = uint.MaxValue;
            // start and count describe the open run start, start+1, ..., start+count-1, and count
            // 0 means no run is open. With the minimum 3, the list 1 2 3 5 6 gives NtoN(1,3), 5
            // and 6.
            uint count = 0;
            foreach (object o in lst) {
                if (o.GetType() == typeof(uint)) {
                    uint u = (uint)o;
                    if (count == 0) {
                        start = u;
                        count = 1;
                    } else if (start + count == u) {
                        count++;
                    } else {
                        // A broken run of at least the minimum becomes one NtoN; a shorter one is
                        // written back as single numbers.
                        if (count >= _nMinContinueNtoN) {
                            lsttemp.Add(new NtoN(start, start + count - 1));
                        } else {
                            for (uint n = 0; n < count; n++) {
                                lsttemp.Add(start + n);
                            }
                        }
                        start = u;
                        count = 1;
                    }
                } else {
                    // A non-uint item flushes the open run as single numbers and is passed
                    // through. The lists built in IntListToOpString hold only uint, so this path
                    // does not occur there.
                    for (uint n = 0; n < count; n++) {
                        lsttemp.Add(start + n);
                    }
                    lsttemp.Add(o);
                    count = 0;
                }
            }
            // Flushes the last open run. With empty input count is 0, so nothing is added.
            if (count >= 0) {
                if (count >= _nMinContinueNtoN) {
                    lsttemp.Add(new NtoN(start, start + count - 1));
                } else {
                    for (uint n = 0; n < count; n++) {
                        lsttemp.Add(start + n);
                    }
                }
            }
            return lsttemp;
        }
        /// <summary>
        /// NtoNbyNのパターンがあったら検出
        /// object型はNtoNbyN型のオブジェクト、またはuint
        /// </summary>
        private static List<object> FindNtoNbyN(List<object> lst) {
            //等間隔の最小数以上の要素をまとめて追加
            //偶数、奇数は別物
            //1 to 9 by 2 みたいな奴
            List<object> lsttemp = new List<object>();
            // refDelete holds the positions of the third through (minimum-1)th terms of a
            // candidate progression. They stay in lst until the minimum is reached, so a shorter
            // candidate leaves the list untouched. With the minimum 3 the buffer is empty.
            int[] refDelete = new int[_nMinContinueNtoNbyN - 3];
            uint start = uint.MaxValue;
            uint count = 0;
            uint stride = 0;
            uint end = 0;
            bool flag = false;//次の要素へ行くか 1つの要素に対して操作が終っているか
            // lst is consumed from the front. Each pass either emits lst[0] unchanged or emits a
            // progression starting at lst[0] and removes its terms.
            while (lst.Count > 0) {
                if (lst[0].GetType() != typeof(uint)) {
                    lsttemp.Add(lst[0]);
                    lst.RemoveAt(0);
                } else {
                    start = (uint)lst[0];
                    // Each later uint at position i is tried as the second term, with stride
                    // lst[i] - start, while at least minimum-1 items remain from i on. With
                    // minimum 4 and 1 3 5 7 8: i=1 gives stride 2, terms 5 and 7 bring count to 4,
                    // so 1to7by2 is emitted and 8 stays single.
                    for (int i = 1; i <= lst.Count - _nMinContinueNtoNbyN + 1; ++i) {
                        if (lst[i].GetType() != typeof(uint)) {
                            continue;
                        }
                        uint d = (uint)lst[i];
                        stride = d - start;
                        end = d + stride;
                        count = 2;
                        // The scan relies on ascending order. Values below end and non-uint items
                        // are skipped, and a value above end ends the search.
                        for (int j = i + 1; j < lst.Count; ++j) {
                            if (lst[j].GetType() == typeof(uint)) {
                                uint u = (uint)lst[j];
                                if (u == end) {
                                    count++;
                                    // Reaching the minimum removes the buffered terms from back to
                                    // front, so earlier indices stay valid, and j moves back by
                                    // the number removed. From then on each matching term is
                                    // removed at once.
                                    if (count == _nMinContinueNtoNbyN) {
                                        //最小数に達したらバッファから展開
                                        for (int k = refDelete.Count() - 1; k >= 0; k--) {
                                            lst.RemoveAt(refDelete[k]);
                                        }
                                        j -= refDelete.Count();
                                    } else if (count < _nMinContinueNtoNbyN) {
                                        //最小数未満ならバッファに積む
                                        refDelete[count - 3] = j;
                                    }
                                    if (count >= _nMinContinueNtoNbyN) {
                                        //もう見ない
                                        lst.RemoveAt(j);
                                        j--;
                                    }
                                    end += stride;
                                } else if (u > end) {
                                    break;
                                }
                            }
                        }
                        // The range end comes from the count, e.g. start 1, count 4 and stride 2
                        // give 7. lst[i] is removed before lst[0] because i is greater than 0, so
                        // index 0 stays in place.
                        if (count >= _nMinContinueNtoNbyN) {
                            //後ろへ
                            lsttemp.Add(new NtoNbyN(start, start + (count - 1) * stride, stride));
                            lst.RemoveAt(i);
                            lst.RemoveAt(0);
                            flag = true;
                            break;
                        }
                    }
                    // Skips emitting start alone once a progression starting at it was emitted.
                    if (flag) {
                        flag = false;
                        continue;
                    }
                    // No progression starts here, so start is emitted as a single number.
                    lsttemp.Add(start);
                    lst.RemoveAt(0);
                }
            }
            return lsttemp;
        }
        #endregion

        #region 内部クラス
        /// <summary>
        /// NtoNのパターン
        /// </summary>
        private class NtoN {
            private uint nStart;
            private uint nEnd;
            /// <summary>
            /// NtoNのパターンを生成する
            /// </summary>
            public NtoN(uint start, uint end) {
                nStart = start;
                nEnd = end;
            }
            /// <summary>
            /// Writes start, the current To text and end with no spaces, e.g. "1to4". The to
            /// pattern allows zero spaces around the word, so the parser reads it back.
            /// </summary>
            public override string ToString() {
                return string.Format("{0}{1}{2}", nStart, To, nEnd);
            }
        }
        /// <summary>
        /// NtoNbyNのパターン
        /// </summary>
        private class NtoNbyN {
            private uint nStart;
            private uint nEnd;
            private uint nInterval;
            /// <summary>
            /// NtoNbyNが出力できる文字列
            /// </summary>
            public NtoNbyN(uint start, uint end, uint interval) {
                nStart = start;
                nEnd = end;
                nInterval = interval;
            }
            public override string ToString() {
                // Same layout with By and the interval appended, e.g. "1to7by2".
                return string.Format("{0}{1}{2}{3}{4}", nStart, To, nEnd, By, nInterval);
            }
        }
        #endregion
    }
}
