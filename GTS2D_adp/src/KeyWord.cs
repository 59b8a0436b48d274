using System;
using System.Collections.Generic;

namespace GTS2D_adp
{
    /// <summary>
    /// Intellisense할 수 있는 텍스트의 정보
    /// </summary>
    public partial class KeyWord
    {
        #region Constructor
        /// <summary>
        /// 키워드, 텍스트, 설명으로 KeyWord를 초기화한다.
        /// </summary>
        /// <param name="keyWord">키워드</param>
        public KeyWord(string keyWord)
            : this(keyWord, keyWord)
        {
        }

        /// <summary>
        /// 키워드, 텍스트, 설명로 KeyWord를 초기화한다.
        /// </summary>
        /// <param name="keyWord">키워드</param>
        /// <param name="description">설명</param>
        public KeyWord(string keyWord, string description)
            : this(keyWord, description, -1)
        {
        }

        /// <summary>
        /// 키워드, 설명, 타입으로 KeyWord를 초기화한다.
        /// </summary>
        /// <param name="keyWord">키워드</param>
        /// <param name="description">설명</param>
        /// <param name="type">타입</param>
        public KeyWord(string keyWord, string description, int type)
            : this(keyWord, description, type, 0)
        {
        }

        /// <summary>
        /// 키워드, 텍스트, 설명, 키워드가 추가될 때 캐럿의 상대적인 위치로 KeyWord를 초기화한다.
        /// </summary>
        /// <param name="keyWord">키워드</param>
        /// <param name="description">설명</param>
        /// <param name="type">타입</param>
        /// <param name="adjustCaret">키워드가 추가될 때 캐럿의 상대적인 위치</param>
        public KeyWord(string keyWord, string description, int type, int adjustCaret)
        {
            this.keyWord = keyWord;
            this.description = description;
            this.type = type;
            this.adjustCaret = adjustCaret;
        }
        #endregion

        #region Fields
        private int type;
        public string keyWord;
        public string description;
        private int adjustCaret;
        #endregion

        #region Properties
        /// <summary>
        /// 타입
        /// </summary>
        public int Type
        {
            get { return type; }
        }

        /// <summary>
        /// 키워드
        /// </summary>
        public string KWord
        {
            get { return keyWord; }
        }

        /// <summary>
        /// 설명
        /// </summary>
        public string Description
        {
            get { return description; }
        }

        /// <summary>
        /// 키워드가 추가될 때 캐럿의 상대적인 위치
        /// </summary>
        public int AdjustCaret
        {
            get { return adjustCaret; }
        }
        #endregion

        #region Methods
        /// <summary>
        /// 오브젝트가 키워드의 의미와 일치하는지 선택한다.
        /// </summary>
        /// <param name="obj">비교할 오브젝트</param>
        /// <returns>일치 여부</returns>
        public override bool Equals(object obj)
        {
            KeyWord temp = obj as KeyWord;
            if (temp == null)
            {
                return false;
            }

            // Equality and hashing both go through ToString, so a FunctionKeyWord "foo" equals
            // another FunctionKeyWord "foo" but not a plain KeyWord "foo", whose string has no
            // "()".
            if (this.ToString() != temp.ToString())
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 해시에 사용될 해시 코드를 반환한다.
        /// </summary>
        /// <returns>해시에 사용될 해시 코드</returns>
        public override int GetHashCode()
        {
            // Must stay in step with Equals: both use ToString, so keywords that compare equal
            // always hash alike.
            return this.ToString().GetHashCode();
        }

        /// <summary>
        /// 키워드 문자열을 반환한다.
        /// </summary>
        /// <returns>키워드 문자열</returns>
        public override string ToString()
        {
            return this.KWord;
        }
        #endregion

        #region PredicatorContains Class
        /// <summary>
        /// KeyWord가 포함하고 있는 기능을 가진 Predicate를 생성하는 클래스
        /// </summary>
        public class PredicatorContains
        {
            string input;
            bool ignoreCase;

            public PredicatorContains(string input, bool ignoreCase)
            {
                this.input = input;
                this.ignoreCase = ignoreCase;
            }

            public bool Contains(KeyWord kw)
            {
                // An empty input is found at index 0 of every keyword, so it matches everything.
                // Callers screen out the empty string first.
                return (kw.ToString().IndexOf(input, 
                    ignoreCase ? StringComparison.CurrentCultureIgnoreCase : StringComparison.CurrentCulture) >= 0);
            }

            public Predicate<KeyWord> GetPredicate()
            {
                return new Predicate<KeyWord>(this.Contains);
            }
        }
        #endregion
        #region PredicatorStartsWith Class
        /// <summary>
        /// KeyWord가 다른 문자열로 시작하는 지 선택하는 기능을 가진 Predicate를 생성하는 클래스
        /// </summary>
        public class PredicatorStartsWith
        {
            string input;
            bool ignoreCase;

            public PredicatorStartsWith(string input, bool ignoreCase)
            {
                this.input = input;
                this.ignoreCase = ignoreCase;
            }

            public bool StartsWith(KeyWord kw)
            {
                // Uses the culture-aware overload so that case is ignored the same way as in
                // ComparerStartsWith.
                return kw.ToString().StartsWith(input, ignoreCase, System.Globalization.CultureInfo.CurrentCulture);
            }

            public Predicate<KeyWord> GetPredicate()
            {
                return new Predicate<KeyWord>(this.StartsWith);
            }
        }
        #endregion

        #region ComparerStartsWith Class
        /// <summary>
        /// KeyWord의 비교를 수행할 때, 지정된 문자열의 시작으로 비교하는 기능을 가진 Comparer를 생성하는 클래스
        /// </summary>
        public class ComparerStartsWith : IComparer<KeyWord>
        {
            bool ignoreCase;

            public ComparerStartsWith(bool ignoreCase)
            {
                this.ignoreCase = ignoreCase;
            }

            /// <summary>
            /// KeyWord 문자열을 비교한다.
            /// </summary>
            /// <returns>비교 결과</returns>
            public int Compare(KeyWord x, KeyWord y)
            {
                // Not a true ordering: it returns 0 whenever x starts with y, so it only works as
                // a search probe with y as the typed prefix. Sorting with it would leave the order
                // undefined.
                if (x.ToString().StartsWith(y.ToString(), ignoreCase, System.Globalization.CultureInfo.CurrentCulture))
                {
                    return 0;
                }

                // Falls back to the same culture-sensitive comparison the list is sorted with, so
                // the binary search walks the list in the order it was built.
                return String.Compare(x.ToString(), y.ToString());
            }
        }
        #endregion

        #region Comparer Class

        /// <summary>
        /// KeyWord를 비교하는 기능을 가진 Comparer를 생성하는 클래스
        /// </summary>
        public class Comparer : IComparer<KeyWord>
        {
            /// <summary>
            /// KeyWord 문자열을 비교한다.
            /// </summary>
            /// <returns>비교 결과</returns>
            public int Compare(KeyWord x, KeyWord y)
            {
                // Culture-sensitive compare of ToString values, so function keywords sort by their
                // "name()" form. Null entries would throw here.
                return String.Compare(x.ToString(), y.ToString());
            }
        }
        #endregion
    }

    /// <summary>
    /// 함수 키워드 클래스
    /// </summary>
    public class FunctionKeyWord : KeyWord
    {
        #region Constructor
        public FunctionKeyWord(string keyWord)
            : this(keyWord, keyWord)
        {
        }

        public FunctionKeyWord(string keyWord, string description)
            : this(keyWord, description, -1)
        {
        }

        public FunctionKeyWord(string keyWord, string description, int type)
            : base(keyWord, description, type, -1)
        {
            // Built once at construction, from a keyword that never changes after that.
            this.fullName = String.Format("{0}()", this.KWord);
        }
        #endregion

        #region Fields
        private string fullName;
        
        #endregion

        #region Methods
        /// <summary>
        /// 함수 전체 이름을 반환한다.
        /// </summary>
        /// <returns>함수 전체 이름</returns>
        public override string ToString()
        {
            return fullName;
        }
        #endregion
    }
}
