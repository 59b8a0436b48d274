// Stand-in for the maker's grid framework: cell selection for result grids whose header rows
// have merged captions; a click on a merged caption selects all the columns under it.
using Syncfusion.Windows.Forms.Grid;

namespace MAF.UI.Forms.Grid
{
    public class GTSPostGridSelectCellsMouseController : GridSelectCellsMouseController
    {
        public GTSPostGridSelectCellsMouseController(Syncfusion.Windows.Forms.Grid.GridControl grid)
            : base(grid)
        {
        }

        protected override GridRangeInfo HeaderColumns(int rowIndex, int colIndex)
        {
            return PostHeader.Columns(Grid, rowIndex, colIndex);
        }
    }
}
