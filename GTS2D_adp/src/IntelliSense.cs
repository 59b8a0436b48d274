using System;
using System.Collections.Generic;

namespace GTS2D_adp
{
    /// <summary>
    /// 키워드 인터페이스 클래스
    /// </summary>
    public class IntelliSense
    {
        /// <summary>
        /// 찾기 방법
        /// </summary>
        public enum FindMethod
        {
            Contains = 0,
            StartWith = 1,
        }

        #region Constructor
        /// <summary>
        /// 생성자
        /// </summary>
        public IntelliSense()
            : this(true, FindMethod.Contains)
        {
        }

        /// <summary>
        /// 생성자
        /// </summary>
        /// <param name="ignoreCase">대소문자 구분 여부</param>
        /// <param name="method">찾기 방법</param>
        public IntelliSense(bool ignoreCase, FindMethod method)
        {
            this.lstKeyWord = new List<KeyWord>();
            this.setSeparator = new HashSet<char>(); // 기본적으로 구분자를 스페이스와 탭으로 설정한다.
            this.setSeparator.Add(' ');
            this.setSeparator.Add('\t');
            this.ignoreCase = ignoreCase;
            this.method = method;
        }
        #endregion

        #region Fields
        // 키워드 목록
        private List<KeyWord> lstKeyWord;
        // 구분자 목록
        private HashSet<char> setSeparator;

        private bool ignoreCase;
        private FindMethod method;
        #endregion

        #region Properties
        /// <summary>
        /// 대소문자 무시 여부
        /// </summary>
        public bool IgnoreCase
        {
            
            get { return ignoreCase; }
        }

        /// <summary>
        /// 검색 시 사용자 검색 문자열 비교 방식
        /// </summary>
        public FindMethod Method
        {
            get { return this.method; }
        }
        #endregion

        #region KeyWord Related Methods

        /// <summary>
        /// 리스트에 있는 키워드들을 키워드 목록에 추가한다.
        /// </summary>
        public void AddKeyWords(List<KeyWord> lstKeyWord)
        {
            this.lstKeyWord.AddRange(lstKeyWord);
            // The binary search in FindKeyWords_BinarySearch relies on this order. Every change to
            // the list re-sorts it with the same comparer.
            this.lstKeyWord.Sort(new KeyWord.Comparer());
        }

        /// <summary>
        /// 키워드를 키워드 목록에 추가한다.
        /// </summary>
        public void AddKeyWord(KeyWord word)
        {
            // Duplicates are not rejected, so the same keyword can appear more than once and is
            // then found more than once.
            lstKeyWord.Add(word);
            lstKeyWord.Sort(new KeyWord.Comparer());
        }

        /// <summary>
        /// 리스트에 있는 키워드들을 키워드 목록에서 제거한다.
        /// </summary>
        public void DelKeyWords(List<KeyWord> lstKeyWord)
        {
            foreach (KeyWord item in lstKeyWord)
            {
                // List.Remove uses the Equals override, so only the first entry with the same
                // ToString is removed for each item.
                this.lstKeyWord.Remove(item);
            }
            this.lstKeyWord.Sort(new KeyWord.Comparer());
        }

        /// <summary>
        /// 동일한 키워드를 키워드 목록에서 제거한다.
        /// </summary>
        public void DelKeyWord(KeyWord word)
        {
            // Nothing was removed, so the order is unchanged and the sort is skipped.
            if (!lstKeyWord.Remove(word))
            {
                return;
            }

            lstKeyWord.Sort(new KeyWord.Comparer());
        }

        /// <summary>
        /// 지정된 술어에 지정된 조건이 참인 키워드를 키워드 목록에서 제거한다.
        /// </summary>
        public void DelKeyWords(Predicate<KeyWord> match)
        {
            lstKeyWord.RemoveAll(match);
            lstKeyWord.Sort(new KeyWord.Comparer());
        }

        /// <summary>
        /// 지정한 찾기 방법에 따라서 키워드를 제거한다.
        /// </summary>
        /// <param name="text">제거할 키워드 문자열</param>
        public void DelKeyWords_ByMethod(string text)
        {
            switch (this.Method)
            {
                case FindMethod.Contains:
                    DelKeyWords_Contains(text);
                    break;
                case FindMethod.StartWith:
                    DelKeyWords_StartsWith(text);
                    break;
            }
        }

        /// <summary>
        /// 지정된 문자열 시작과 일치하는 키워드를 키워드 목록에서 제거한다.
        /// </summary>
        public void DelKeyWords_StartsWith(string text)
        {
            // Deletion by prefix scans the whole list with a predicate instead of using the binary
            // search, so an empty text removes every keyword.
            KeyWord.PredicatorStartsWith pred = new KeyWord.PredicatorStartsWith(text, IgnoreCase);
            DelKeyWords(pred.GetPredicate());
        }

        /// <summary>
        /// 지정된 문자열을 포함하고 있는 키워드를 키워드 목록에서 제거한다.
        /// </summary>
        public void DelKeyWords_Contains(string text)
        {
            KeyWord.PredicatorContains pred = new KeyWord.PredicatorContains(text, IgnoreCase);
            DelKeyWords(pred.GetPredicate());
        }

        /// <summary>
        /// 키워드 목록 내부 요소를 순회하는 열거자를 반환한다.
        /// </summary>
        /// <returns>키워드 목록 내부 요소를 순회하는 열거자</returns>
        public IEnumerator<KeyWord> GetKeyWordEnumerator()
        {
            // Hands out the live list's enumerator. Adding or removing a keyword while it is in
            // use makes the next MoveNext throw.
            return lstKeyWord.GetEnumerator();
        }
        #endregion

        #region Separator Related Methods

        /// <summary>
        /// 지정된 문자를 구분자 목록에 추가한다.
        /// </summary>
        /// <param name="c">추가할 문자</param>
        public bool AddSeparator(char c)
        {
            return setSeparator.Add(c);
        }

        /// <summary>
        /// 지정된 문자를 구분자 목록에서 삭제한다.
        /// </summary>
        /// <param name="c">삭제할 문자</param>
        public bool DelSeparator(char c)
        {
            return setSeparator.Remove(c);
        }

        /// <summary>
        /// 지정된 문자가 구분자인지 확인한다.
        /// </summary>
        /// <param name="c">검색할 문자</param>
        public bool IsSeparator(char c)
        {
            return setSeparator.Contains(c);
        }

        /// <summary>
        /// 구분자 목록 내부 요소를 순회하는 열거자를 반환하는.
        /// </summary>
        /// <returns>구분자 목록 내부 요소를 순회하는 열거자</returns>
        public IEnumerator<char> GetSeparatorEnumerator()
        {
            return setSeparator.GetEnumerator();
        }
        #endregion

        #region Text Methods

        /// <summary>
        /// 텍스트 편집 컨트랠에 편집하고 있는 텍스트를 Intellisense 메뉴에서 선택한 키워드와 치환한다.
        /// </summary>
        /// <param name="text">편집하고 있는 텍스트</param>
        /// <param name="caret">현재 텍스트 커서의 위치</param>
        /// <param name="selected">치환할 키워드</param>
        /// <param name="newCaret">새로운 텍스트 커서의 위치</param>
        /// <returns>치환된 텍스트</returns>
        public string IntellisenseText(string text, int caret, KeyWord selected, ref int newCaret)
        {
            // Intellisense에 사용되는 텍스트를 찾는다.
            string ToReplace = GetTextForIntellisense(text, caret);
            // Intellisense에 사용되는 텍스트가 없으면 새로운 텍스트 커서 위치는 기존과 같고
            // 텍스트는 Intellisense를 수행하기 이전의 상태와 같다.
            if (ToReplace == String.Empty)
            {
                newCaret = caret;
                return text;
            }
            // 텍스트에 치환할 부분에 선택된 키워드를 삽입한다.
            int TempCaret = caret - ToReplace.Length;
            // The word ends exactly at the caret, so it starts at caret - length. With "ab cd|"
            // and caret 5, "cd" is replaced starting at 3.
            text = text.Remove(TempCaret, ToReplace.Length);
            text = text.Insert(TempCaret, selected.ToString());
            // 새로운 텍스트 커서 위치를 키워드의 대체값을 고려해서 구한다.
            newCaret = TempCaret + selected.ToString().Length + selected.AdjustCaret;
            return text;
        }

        /// <summary>
        /// Intellisense에 사용할 텍스트를 취득한다.
        /// </summary>
        /// <param name="text">텍스트</param>
        /// <param name="caret">현재 텍스트 커서의 위치</param>
        /// <returns>Intellisense에 사용할 텍스트</returns>
        public string GetTextForIntellisense(string text, int caret)
        {
            int end = caret;
            int start;
            // Scans left from the caret to the nearest separator or the start of the text. The
            // caret must be between 0 and text.Length, or the indexing throws.
            for (start = end; start > 0; start--)
            {
                if (setSeparator.Contains(text[start - 1]))
                {
                    break;
                }
            }
            // The caret sits right after a separator or at position 0, so there is no word to
            // complete.
            if (start == end)
            {
                return String.Empty;
            }
            return text.Substring(start, end - start);
        }

        #endregion

        #region Find Methods

        /// <summary>
        /// 지정한 찾기 방법과 입력으로 키워드 목록을 검색한다.
        /// </summary>
        /// <param name="input">입력</param>
        /// <returns>키워드 리스트</returns>
        public List<KeyWord> FindKeyWords_ByMethod(string input)
        {
            switch (Method)
            {
                case FindMethod.Contains:
                    return FindKeyWords_Contains(input);
                case FindMethod.StartWith:
                    return FindKeyWords_StartsWith(input);
                default:
                    // Only reached for a value that is not in the enum, which the constructor does
                    // not check.
                    return null;
            }
        }

        /// <summary>
        /// 지정한 찾기 방법과 입력으로 키워드 목록을 검색한 뒤, 입력에 가장 가까운 키워드 인덱스를 구한다.
        /// </summary>
        /// <param name="input">입력</param>
        /// <param name="nearestItemIndex">입력에 가장 가까운 키워드 인덱스를 담을 변수</param>
        /// <returns>키워드 리스트</returns>
        public List<KeyWord> FindKeyWords_ByMethod(string input, ref int nearestItemIndex)
        {
            switch (Method)
            {
                case FindMethod.Contains:
                    return FindKeyWords_Contains(input, ref nearestItemIndex);
                case FindMethod.StartWith:
                    return FindKeyWords_StartsWith(input, ref nearestItemIndex);
                default:
                    return null;
            }
        }

        /// <summary>
        /// 지정한 찾기 방법에 따라서 키워드 리스트에서 입력과 가장 가까운 문자열 인덱스를 구한다.
        /// </summary>
        /// <param name="lstKeyWord">키워드 리스트</param>
        /// <param name="input">입력</param>
        /// <returns>입력과 가장 가까운 문자열 인덱스</returns>
        public int FindNearestItem_ByMethod(List<KeyWord> lstKeyWord, string input)
        {
            switch (Method)
            {
                case FindMethod.Contains:
                    return FindNearestItem_Contains(lstKeyWord, input);
                case FindMethod.StartWith:
                    return FindNearestItem_StartsWith(lstKeyWord, input);
                default:
                    return -1;
            }
        }

        /// <summary>
        /// 지정된 비교자로 이진 검색으로 모든 일치되는 문자열을 찾는다.
        /// </summary>
        /// <param name="input">입력</param>
        /// <param name="comparer">비교자</param>
        /// <returns>일치되는 문자열 목록</returns>
        public List<KeyWord> FindKeyWords_BinarySearch(string input, IComparer<KeyWord> comparer)
        {
            List<KeyWord> lstFoundKeyWords = new List<KeyWord>();
            // An empty probe would start-match every keyword, so it is rejected up front.
            if (input == String.Empty)
            {
                return lstFoundKeyWords;
            }
            KeyWord temp = new KeyWord(input, String.Empty);
            // ComparerStartsWith returns 0 for any keyword that starts with the input.
            // BinarySearch can therefore land on any member of the matching run, not only the
            // first.
            int index = lstKeyWord.BinarySearch(temp, comparer);
            // KeyWord는 BinarySearch를 사용하여 검색하였지만
            // ComparerStartsWith를 사용해서 검색을 하기 때문에
            // StartsWith 형태로 검색이 되도록 전후에 있는 키워드들을 추가한다.
            if (index >= 0)
            {
                // Matching keywords are next to each other in the sorted list, so the search walks
                // outward from the hit until the first non-match on each side. Inserting at 0
                // keeps them in list order.
                for (int i = index - 1; i >= 0; i--)
                {
                    if (comparer.Compare(lstKeyWord[i], temp) != 0)
                    {
                        break;
                    }
                    lstFoundKeyWords.Insert(0, lstKeyWord[i]);
                }
                lstFoundKeyWords.Add(lstKeyWord[index]);
                for (int i = index + 1; i < lstKeyWord.Count; i++)
                {
                    if (comparer.Compare(lstKeyWord[i], temp) != 0)
                    {
                        break;
                    }
                    lstFoundKeyWords.Add(lstKeyWord[i]);
                }
            }
            return lstFoundKeyWords;
        }

        /// <summary>
        /// 시작 찾기 방법으로 입력과 일치하는 문자열을 등록된 키워드의 문자열에서 찾아서 반환한다.
        /// </summary>
        /// <param name="input">입력</param>
        /// <returns>시작 일치되는 문자열 목록</returns>
        public List<KeyWord> FindKeyWords_StartsWith(string input)
        {
            return FindKeyWords_BinarySearch(input, new KeyWord.ComparerStartsWith(IgnoreCase));
        }

        /// <summary>
        /// 시작 찾기 방법으로 입력과 일치하는 문자열을 키워드 문자열에서 찾아서 반환하며
        /// <paramref name="nearestItemIndex"/>에 입력과 가장 가까운 결과의 인덱스를 반한다.
        /// </summary>
        /// <param name="input">입력</param>
        /// <param name="nearestItemIndex">입력과 가장 가까운 결과의 인덱스</param>
        /// <returns>시작 일치하는 문자열 목록</returns>
        public List<KeyWord> FindKeyWords_StartsWith(string input, ref int nearestItemIndex)
        {
            List<KeyWord> lstFoundKeyWords = FindKeyWords_StartsWith(input);
            nearestItemIndex = FindNearestItem_StartsWith(lstFoundKeyWords, input);
            return lstFoundKeyWords;
        }

        /// <summary>
        /// 시작 찾기 방식으로 검색할 때에 입력과 가장 가까운 문자열 인덱스를 구한다.
        /// </summary>
        /// <param name="lstKeyWord">키워드 리스트</param>
        /// <param name="input">입력</param>
        /// <returns>입력과 가장 가까운 문자열 인덱스</returns>
        public int FindNearestItem_StartsWith(List<KeyWord> lstKeyWord, string input)
        {
            if (lstKeyWord.Count == 0)
            {
                return -1;
            }
            // Every result starts with the input, so the first one in sorted order is taken as the
            // nearest.
            return 0;
        }

        /// <summary>
        /// 포함 찾기 방식으로 입력과 일치하는 문자열을 등록된 키워드의 문자열에서 찾아서 반환한다.
        /// </summary>
        /// <param name="input">입력</param>
        /// <returns>포함된 문자열 목록</returns>
        public List<KeyWord> FindKeyWords_Contains(string input)
        {
            if (input == String.Empty)
            {
                return new List<KeyWord>();
            }
            KeyWord.PredicatorContains pred = new KeyWord.PredicatorContains(input, IgnoreCase);
            return lstKeyWord.FindAll(pred.GetPredicate());
        }

        /// <summary>
        /// 포함 찾기 방법으로 입력과 일치하는 문자열을 등록된 키워드의 문자열에서 찾아서 반환하며
        /// <paramref name="nearestItemIndex"/>에 입력과 가장 가까운 결과의 인덱스를 반한다.
        /// </summary>
        /// <param name="input">입력</param>
        /// <param name="nearestItemIndex">입력과 가장 가까운 결과의 인덱스</param>
        /// <returns>포함된 문자열 목록</returns>
        public List<KeyWord> FindKeyWords_Contains(string input, ref int nearestItemIndex)
        {
            List<KeyWord> lstFoundKeyWords = FindKeyWords_Contains(input);
            nearestItemIndex = FindNearestItem_Contains(lstFoundKeyWords, input);
            return lstFoundKeyWords;
        }

        /// <summary>
        /// 포함 찾기 방식으로 검색할 때에 입력과 가장 가까운 문자열 인덱스를 구한다.
        /// </summary>
        /// <param name="lstKeyWord">키워드 리스트</param>
        /// <param name="input">입력</param>
        /// <returns>입력과 가장 가까운 문자열 인덱스</returns>
        public int FindNearestItem_Contains(List<KeyWord> lstKeyWord, string input)
        {
            // The entry whose match begins earliest wins, and the first one wins a tie. Case is
            // always ignored here, whatever the IgnoreCase setting, so an entry that does not
            // match gives -1 and beats every real match.
            int NearestIndex = int.MaxValue;
            int index = 0;
            int NearestItemIndex = -1;
            foreach (KeyWord temp in lstKeyWord)
            {
                int NewIndex = temp.ToString().IndexOf(input, StringComparison.CurrentCultureIgnoreCase);
                if (NewIndex < NearestIndex)
                {
                    NearestIndex = NewIndex;
                    NearestItemIndex = index;
                }
                index++;
            }
            return NearestItemIndex;
        }
        #endregion
    }
}
