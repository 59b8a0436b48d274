// Stand-in for Microsoft Word (a host program, not rebuilt): the tables of contents of a document.
using System.Collections.Generic;

namespace Microsoft.Office.Interop.Word
{
    public class TablesOfContents
    {
        private readonly Document doc;
        private readonly List<TableOfContents> list = new List<TableOfContents>();

        internal TablesOfContents(Document doc)
        {
            this.doc = doc;
        }

        public int Count
        {
            get { return list.Count; }
        }

        public TableOfContents this[int index]
        {
            get { return list[index - 1]; }
        }

        /// <summary>
        /// Puts a TOC field in place of Range listing the Heading paragraphs of levels
        /// UpperHeadingLevel to LowerHeadingLevel; the other arguments are Word's options and
        /// only go into the field code.
        /// </summary>
        public TableOfContents Add(Range Range, ref object UseHeadingStyles, ref object UpperHeadingLevel, ref object LowerHeadingLevel,
            ref object UseFields, ref object TableID, ref object RightAlignPageNumbers, ref object IncludePageNumbers,
            ref object AddedStyles, ref object UseHyperlinks, ref object HidePageNumbersInWeb, ref object UseOutlineLevels)
        {
            int upper = UpperHeadingLevel is int u ? u : 1;
            int lower = LowerHeadingLevel is int l ? l : 3;
            var toc = new TableOfContents(doc, new Field(WdFieldType.wdFieldTOC), upper, lower);
            Story s = Range.story;
            s.Delete(Range.start, Range.end);
            int p = Range.start;
            string code = " TOC \\o \"" + upper + "-" + lower + "\"" + (UseHyperlinks is bool h && h ? " \\h" : "") + " \\z \\u ";
            var items = Field.Build(toc.Field, code, "", s.TypingFormat(p), null);
            items.Add(new Chr { C = Chr.Para, F = s.TypingFormat(p), P = new ParaFormat() });
            s.Insert(p, items);
            list.Add(toc);
            toc.Update();
            return toc;
        }
    }
}
