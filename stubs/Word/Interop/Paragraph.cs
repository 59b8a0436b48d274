// Stand-in for Microsoft Word (a host program, not rebuilt): one paragraph, its mark included.
namespace Microsoft.Office.Interop.Word
{
    public class Paragraph
    {
        private readonly Story story;
        private readonly int a, b;

        internal Paragraph(Story story, int a, int b)
        {
            this.story = story;
            this.a = a;
            this.b = b;
        }

        public Range Range
        {
            get { return new Range(story, a, b); }
        }
    }
}
