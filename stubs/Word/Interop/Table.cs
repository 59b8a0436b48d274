// Stand-in for Microsoft Word (a host program, not rebuilt): a table; its rows and cells are kept on the story's characters.
namespace Microsoft.Office.Interop.Word
{
    public class Table
    {
        internal Story Story;

        public Range Range
        {
            get
            {
                Story.TableExtent(this, out int s, out int e);
                return new Range(Story, s < 0 ? 0 : s, e < 0 ? 0 : e);
            }
        }
    }
}
