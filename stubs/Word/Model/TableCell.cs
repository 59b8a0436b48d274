// Stand-in for Microsoft Word (a host program, not rebuilt): a table cell of a story.
namespace Microsoft.Office.Interop.Word
{
    internal sealed class TableCell
    {
        internal TableRow Row;
        internal int GridSpan = 1;
        /// <summary>"restart" for the top cell of a vertical merge, "continue" below it, else null.</summary>
        internal string VMerge;
        /// <summary>Background as RRGGBB, or null.</summary>
        internal string Fill;
    }
}
