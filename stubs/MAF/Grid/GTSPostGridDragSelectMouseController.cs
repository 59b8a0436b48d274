// Stand-in for the maker's grid framework: dragging selected columns in result grids whose
// header rows have merged captions; columns land before or after a whole merged caption.
using Syncfusion.Windows.Forms.Grid;

namespace MAF.UI.Forms.Grid
{
    public class GTSPostGridDragSelectMouseController : GridDragSelectMouseController
    {
        public GTSPostGridDragSelectMouseController(Syncfusion.Windows.Forms.Grid.GridControl grid)
            : base(grid)
        {
        }

        protected override GridRangeInfo HeaderColumns(int rowIndex, int colIndex)
        {
            return PostHeader.Columns(Grid, rowIndex, colIndex);
        }
    }
}
