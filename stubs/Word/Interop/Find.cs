// Stand-in for Microsoft Word (a host program, not rebuilt): plain text search from the selection.
namespace Microsoft.Office.Interop.Word
{
    public class Find
    {
        private readonly Selection sel;

        internal Find(Selection sel)
        {
            this.sel = sel;
        }

        /// <summary>The text last searched for.</summary>
        public string Text { get; set; }

        /// <summary>
        /// Searches inside the selection, or from the insertion point to the end of the story,
        /// and selects the first match. Replacing and wrapping are not done (wdReplaceNone,
        /// wdFindStop are what BelveTo asks).
        /// </summary>
        public bool Execute(ref object FindText, ref object MatchCase, ref object MatchWholeWord, ref object MatchWildcards,
            ref object MatchSoundsLike, ref object MatchAllWordForms, ref object Forward, ref object Wrap, ref object Format,
            ref object ReplaceWith, ref object Replace, ref object MatchKashida, ref object MatchDiacritics,
            ref object MatchAlefHamza, ref object MatchControl)
        {
            if (FindText is string t)
                Text = t;
            if (string.IsNullOrEmpty(Text))
                return false;
            Story s = sel.Story;
            int a = sel.SelStart;
            int b = sel.SelEnd > sel.SelStart ? sel.SelEnd : s.Length;
            var chars = new char[b - a];
            for (int i = a; i < b; i++)
                chars[i - a] = s.Chars[i].C;
            bool matchCase = MatchCase is bool mc && mc;
            int at = new string(chars).IndexOf(Text, matchCase ? System.StringComparison.Ordinal : System.StringComparison.OrdinalIgnoreCase);
            if (at < 0)
                return false;
            sel.SetRange(s, a + at, a + at + Text.Length);
            return true;
        }
    }
}
