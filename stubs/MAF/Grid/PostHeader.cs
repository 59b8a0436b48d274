// Stand-in for the maker's grid framework: the columns a header cell of a result grid stands
// for (all those under a merged caption).
using Syncfusion.Windows.Forms.Grid;

namespace MAF.UI.Forms.Grid
{
    internal static class PostHeader
    {
        public static GridRangeInfo Columns(Syncfusion.Windows.Forms.Grid.GridControl grid, int rowIndex, int colIndex)
        {
            GridRangeInfo caption = grid.Model.CoveredRanges.Find(rowIndex, colIndex);
            if (caption != null && grid.Model.IsHeaderRow(rowIndex))
                return GridRangeInfo.Cols(caption.Left, caption.Right);
            return GridRangeInfo.Cols(colIndex, colIndex);
        }
    }
}
