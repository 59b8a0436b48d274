// Stand-in for Microsoft Word (a host program, not rebuilt): a section and its headers and footers.
namespace Microsoft.Office.Interop.Word
{
    public class Section
    {
        private readonly Document doc;

        internal Section(Document doc)
        {
            this.doc = doc;
        }

        public HeadersFooters Headers
        {
            get { return new HeadersFooters(doc, doc.Header); }
        }

        public HeadersFooters Footers
        {
            get { return new HeadersFooters(doc, doc.Footer); }
        }
    }
}
