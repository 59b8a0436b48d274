// Stand-in for Microsoft Word (a host program, not rebuilt): the fields of a range or of the selection.
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.Office.Interop.Word
{
    public class Fields
    {
        private readonly Story story;
        private readonly int a, b;
        private readonly Selection sel;

        internal Fields(Story story, int a, int b, Selection sel)
        {
            this.story = story;
            this.a = a;
            this.b = b;
            this.sel = sel;
        }

        /// <summary>Fields that begin in the span; a collapsed span gives the field it stands in.</summary>
        private List<Field> List()
        {
            var list = story.FieldsIn(a, b).ToList();
            if (list.Count == 0 && a == b && a < story.Length && story.Chars[a].Field != null)
                list.Add(story.Chars[a].Field);
            if (list.Count == 0 && a == b && a > 0 && story.Chars[a - 1].Field != null && story.Chars[a - 1].Role != Chr.End)
                list.Add(story.Chars[a - 1].Field);
            return list;
        }

        public int Count
        {
            get { return List().Count; }
        }

        public Field this[int index]
        {
            get { return List()[index - 1]; }
        }

        /// <summary>
        /// Puts a field with the given code in place of the range. Its result is left empty for
        /// Word to work out when the document is opened; the selection goes after the field.
        /// </summary>
        public Field Add(Range Range, ref object Type, ref object Text, ref object PreserveFormatting)
        {
            string code = " " + (Text as string ?? "").Trim() + " ";
            WdFieldType t = Type is WdFieldType ft ? ft : WdFieldType.wdFieldEmpty;
            if (t == WdFieldType.wdFieldEmpty)
                t = Field.TypeOfCode(code);
            var f = new Field(t);
            Story s = Range.story;
            s.Delete(Range.start, Range.end);
            int p = Range.start;
            CharFormat fmt = s.TypingFormat(p);
            var items = Field.Build(f, code, "", fmt, p < s.Length ? s.Chars[p].Cell : null);
            s.Insert(p, items);
            if (sel != null)
                sel.SetRange(s, p + items.Count, p + items.Count);
            return f;
        }

        public void ToggleShowCodes()
        {
            foreach (Field f in List())
                f.ShowCodes = !f.ShowCodes;
        }
    }
}
