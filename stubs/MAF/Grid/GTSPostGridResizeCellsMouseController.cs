// Stand-in for the maker's grid framework: column resizing for result grids whose header rows
// have merged captions; only a boundary between captions (not inside a merged one) is dragged.
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;

namespace MAF.UI.Forms.Grid
{
    public class GTSPostGridResizeCellsMouseController : GridResizeCellsMouseController
    {
        public GTSPostGridResizeCellsMouseController(Syncfusion.Windows.Forms.Grid.GridControl grid)
            : base(grid)
        {
        }

        protected override int ColumnAtBoundary(MouseEventArgs e)
        {
            int col = base.ColumnAtBoundary(e);
            int row, pointCol;
            if (col < 0 || !Grid.PointToRowCol(e.Location, out row, out pointCol))
                return col;
            GridRangeInfo caption = Grid.Model.CoveredRanges.Find(row, col);
            return caption != null && caption.Right > col ? -1 : col;
        }
    }
}
