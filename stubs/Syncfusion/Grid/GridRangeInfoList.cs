// Stand-in for Syncfusion's grid: a list of ranges (selections, covered cells).
using System.Collections.Generic;

namespace Syncfusion.Windows.Forms.Grid
{
    public class GridRangeInfoList : List<GridRangeInfo>
    {
        /// <summary>The first range containing the cell, or null.</summary>
        public GridRangeInfo FindRange(int row, int col)
        {
            foreach (GridRangeInfo r in this)
            {
                if (r.Contains(row, col))
                    return r;
            }
            return null;
        }
    }
}
