// Stand-in for Microsoft Word (a host program, not rebuilt): page numbers of a header or footer.
namespace Microsoft.Office.Interop.Word
{
    public class PageNumbers
    {
        private readonly Document doc;
        private readonly Story story;

        internal PageNumbers(Document doc, Story story)
        {
            this.doc = doc;
            this.story = story;
        }

        /// <summary>Adds a paragraph holding a PAGE field, aligned as asked; FirstPage false leaves the first page without it.</summary>
        public void Add(ref object PageNumberAlignment, ref object FirstPage)
        {
            int p = story.Length - 1;
            if (story.Text(0, p).Length > 0)
            {
                story.InsertText(p, "\r", null);
                p++;
            }
            story.Insert(p, Field.Build(new Field(WdFieldType.wdFieldPage), " PAGE ", "1", story.TypingFormat(p), null));
            ParaFormat f = story.Chars[story.Length - 1].P.Clone();
            WdPageNumberAlignment a = PageNumberAlignment is WdPageNumberAlignment pa ? pa : WdPageNumberAlignment.wdAlignPageNumberRight;
            f.Alignment = a == WdPageNumberAlignment.wdAlignPageNumberLeft ? WdParagraphAlignment.wdAlignParagraphLeft
                : a == WdPageNumberAlignment.wdAlignPageNumberCenter ? WdParagraphAlignment.wdAlignParagraphCenter
                : WdParagraphAlignment.wdAlignParagraphRight;
            story.Chars[story.Length - 1].P = f;
            doc.NumberFirstPage = !(FirstPage is bool b) || b;
        }
    }
}
