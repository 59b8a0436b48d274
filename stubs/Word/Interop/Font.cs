// Stand-in for Microsoft Word (a host program, not rebuilt): the character formatting of a range or of the selection.
using System;

namespace Microsoft.Office.Interop.Word
{
    public class Font
    {
        private readonly Range range;
        private readonly Selection sel;

        internal Font(Range range, Selection sel)
        {
            this.range = range;
            this.sel = sel;
        }

        /// <summary>
        /// On a span of mixed formatting this stub reports the first character's format, unlike
        /// Word, which reports wdUndefined (or an empty name) for a property that differs across
        /// the span.
        /// </summary>
        private CharFormat Get()
        {
            if (range.end > range.start)
                return range.story.Chars[range.start].F;
            return sel?.PendingFormat ?? range.story.TypingFormat(range.start);
        }

        /// <summary>
        /// Sets every character of the range; on a collapsed selection the formatting waits for the
        /// text typed next, and on a collapsed range nothing changes.
        /// </summary>
        private void Set(Action<CharFormat> change)
        {
            Story s = range.story;
            if (range.end > range.start)
            {
                for (int i = range.start; i < range.end; i++)
                {
                    CharFormat f = s.Chars[i].F.Clone();
                    change(f);
                    s.Chars[i].F = f;
                }
                s.Changed();
            }
            else if (sel != null)
            {
                CharFormat f = Get().Clone();
                change(f);
                sel.PendingFormat = f;
            }
        }

        public string Name
        {
            get { return Get().Name; }
            set { Set(f => f.Name = value); }
        }

        public float Size
        {
            get { return Get().Size; }
            set { Set(f => f.Size = value); }
        }

        public int Bold
        {
            get { return Get().Bold; }
            set { Set(f => f.Bold = value); }
        }

        public int Italic
        {
            get { return Get().Italic; }
            set { Set(f => f.Italic = value); }
        }

        public WdUnderline Underline
        {
            get { return (WdUnderline)Get().Underline; }
            set { Set(f => f.Underline = (int)value); }
        }

        public WdColor Color
        {
            get { return (WdColor)Get().Color; }
            set { Set(f => f.Color = (int)value); }
        }

        public int Superscript
        {
            get { return Get().Superscript; }
            set { Set(f => { f.Superscript = value; if (value != 0) f.Subscript = 0; }); }
        }

        public int Subscript
        {
            get { return Get().Subscript; }
            set { Set(f => { f.Subscript = value; if (value != 0) f.Superscript = 0; }); }
        }
    }
}
