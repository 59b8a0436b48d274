// Stand-in for Microsoft Word (a host program, not rebuilt): the headers (or footers) of a section.
namespace Microsoft.Office.Interop.Word
{
    public class HeadersFooters
    {
        private readonly Document doc;
        private readonly Story story;

        internal HeadersFooters(Document doc, Story story)
        {
            this.doc = doc;
            this.story = story;
        }

        /// <summary>The primary header or footer (the only one kept).</summary>
        public HeaderFooter this[WdHeaderFooterIndex index]
        {
            get { return new HeaderFooter(doc, story); }
        }
    }
}
