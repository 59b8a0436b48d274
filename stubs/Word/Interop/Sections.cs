// Stand-in for Microsoft Word (a host program, not rebuilt): the sections of a document; they share one header and footer.
namespace Microsoft.Office.Interop.Word
{
    public class Sections
    {
        private readonly Document doc;

        internal Sections(Document doc)
        {
            this.doc = doc;
        }

        public Section this[int index]
        {
            get { return new Section(doc); }
        }
    }
}
