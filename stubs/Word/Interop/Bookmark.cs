// Stand-in for Microsoft Word (a host program, not rebuilt): a named span of a document.
namespace Microsoft.Office.Interop.Word
{
    public class Bookmark
    {
        internal readonly Range Span;

        internal Bookmark(string name, Range span)
        {
            Name = name;
            Span = span;
        }

        public string Name { get; private set; }

        public Range Range
        {
            get { return new Range(Span.story, Span.start, Span.end); }
        }
    }
}
