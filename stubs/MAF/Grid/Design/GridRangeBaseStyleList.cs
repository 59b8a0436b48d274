// Stand-in for the maker's grid framework: the ranges given a base style a designer stores in a GridDesignParam.
using System;
using System.Collections.Generic;
using Syncfusion.Windows.Forms.Grid;

namespace MAF.UI.Forms.Grid.Design
{
    [Serializable]
    public class GridRangeBaseStyleList : List<GridRangeStyle>
    {
    }
}
