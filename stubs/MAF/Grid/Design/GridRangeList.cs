// Stand-in for the maker's grid framework: the covered ranges a designer stores in a GridDesignParam.
using System;
using System.Collections.Generic;
using Syncfusion.Windows.Forms.Grid;

namespace MAF.UI.Forms.Grid.Design
{
    [Serializable]
    public class GridRangeList : List<GridRangeInfo>
    {
    }
}
