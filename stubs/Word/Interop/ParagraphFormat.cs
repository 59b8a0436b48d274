// Stand-in for Microsoft Word (a host program, not rebuilt): the paragraph formatting of a range or of the selection.
using System;

namespace Microsoft.Office.Interop.Word
{
    public class ParagraphFormat
    {
        private readonly Range range;

        internal ParagraphFormat(Range range)
        {
            this.range = range;
        }

        private ParaFormat Get()
        {
            Story s = range.story;
            int[] p = s.Paragraphs(range.start, range.end)[0];
            return s.Chars[p[1] - 1].P ?? new ParaFormat();
        }

        /// <summary>Sets every paragraph the range touches.</summary>
        private void Set(Action<ParaFormat> change)
        {
            Story s = range.story;
            foreach (int[] p in s.Paragraphs(range.start, range.end))
            {
                Chr mark = s.Chars[p[1] - 1];
                ParaFormat f = (mark.P ?? new ParaFormat()).Clone();
                change(f);
                mark.P = f;
            }
            s.Changed();
        }

        public WdParagraphAlignment Alignment
        {
            get { return Get().Alignment; }
            set { Set(f => f.Alignment = value); }
        }

        /// <summary>Left indent in points.</summary>
        public float LeftIndent
        {
            get { return Get().LeftIndent; }
            set { Set(f => f.LeftIndent = value); }
        }

        /// <summary>Left indent in characters.</summary>
        public float CharacterUnitLeftIndent
        {
            get { return Get().CharacterUnitLeftIndent; }
            set { Set(f => f.CharacterUnitLeftIndent = value); }
        }
    }
}
