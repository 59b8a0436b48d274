// Stand-in for the maker's grid framework: the manager of a result grid. Its layout comes from
// a GridParam (header lines in rows 1.., data below them, columns 1..); cells hold the values.
using Syncfusion.Windows.Forms.Grid;

namespace MAF.UI.Forms.Grid
{
    public class GridPostManager : GridManagerBase
    {
        internal GridPostManager(Syncfusion.Windows.Forms.Grid.GridControl grid)
            : base(grid)
        {
        }
    }
}
