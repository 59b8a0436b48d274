// Stand-in for Microsoft Word (a host program, not rebuilt): a table row of a story.
namespace Microsoft.Office.Interop.Word
{
    internal sealed class TableRow
    {
        internal Table Table;
        /// <summary>Repeated at the top of each page (a heading row).</summary>
        internal bool IsHeader;
    }
}
