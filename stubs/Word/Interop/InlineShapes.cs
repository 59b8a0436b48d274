// Stand-in for Microsoft Word (a host program, not rebuilt): pictures placed in the text.
using System.Collections.Generic;
using System.IO;

namespace Microsoft.Office.Interop.Word
{
    public class InlineShapes
    {
        private readonly Selection sel;

        internal InlineShapes(Selection sel)
        {
            this.sel = sel;
        }

        /// <summary>
        /// Places the picture file at the start of Range (at the insertion point if Range is not a
        /// Range); a Range that starts there grows to hold it. The picture is kept in the document.
        /// </summary>
        public InlineShape AddPicture(string FileName, ref object LinkToFile, ref object SaveWithDocument, ref object Range)
        {
            string path = StandInPath.Local(FileName);
            var shape = new InlineShape(File.ReadAllBytes(path), Path.GetExtension(path));
            Story s = Range is Range r ? r.story : sel.Story;
            int p = Range is Range r2 ? r2.start : sel.SelStart;
            var c = new Chr { C = Chr.Picture, F = s.TypingFormat(p), Shape = shape, Cell = p < s.Length ? s.Chars[p].Cell : null };
            s.Insert(p, new List<Chr> { c });
            shape.Story = s;
            return shape;
        }
    }
}
