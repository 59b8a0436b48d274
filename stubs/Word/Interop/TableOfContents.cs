// Stand-in for Microsoft Word (a host program, not rebuilt): a table of contents (a TOC field).
using System.Collections.Generic;

namespace Microsoft.Office.Interop.Word
{
    public class TableOfContents
    {
        private readonly Document doc;
        internal readonly Field Field;
        private readonly int upper, lower;

        internal TableOfContents(Document doc, Field field, int upper, int lower)
        {
            this.doc = doc;
            Field = field;
            this.upper = upper;
            this.lower = lower;
        }

        /// <summary>Rewrites the entries from the document's Heading paragraphs (page numbers need a layout and are left to Word).</summary>
        public void Update()
        {
            Story s = doc.Main;
            s.FieldExtent(Field, out int begin, out int sep, out int end);
            if (sep < 0 || end < 0)
                return;
            s.Delete(sep + 1, end);
            var items = new List<Chr>();
            foreach (int[] p in s.Paragraphs(0, s.Length))
            {
                string style = s.Chars[p[1] - 1].P?.Style ?? "";
                if (!style.StartsWith("Heading ") || !int.TryParse(style.Substring(8), out int level) || level < upper || level > lower)
                    continue;
                string entry = s.Text(p[0], p[1] - 1);
                if (entry.Trim().Length == 0)
                    continue;
                if (items.Count > 0)
                    items.Add(new Chr { C = Chr.Para, F = new CharFormat(), Field = Field, Role = Chr.Result, P = new ParaFormat { Style = "TOC " + level } });
                foreach (char ch in entry)
                    items.Add(new Chr { C = ch, F = new CharFormat(), Field = Field, Role = Chr.Result });
            }
            s.Insert(sep + 1, items);
        }
    }
}
