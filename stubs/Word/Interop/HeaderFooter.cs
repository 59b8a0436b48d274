// Stand-in for Microsoft Word (a host program, not rebuilt): a header or footer.
namespace Microsoft.Office.Interop.Word
{
    public class HeaderFooter
    {
        private readonly Document doc;
        private readonly Story story;

        internal HeaderFooter(Document doc, Story story)
        {
            this.doc = doc;
            this.story = story;
        }

        public Range Range
        {
            get { return new Range(story, 0, story.Length); }
        }

        public PageNumbers PageNumbers
        {
            get { return new PageNumbers(doc, story); }
        }
    }
}
