// Stand-in for the maker's grid framework: a grid layout set in the designer (counts, sizes,
// covered ranges, styles, captions); it only holds the values.
using System.ComponentModel;

namespace MAF.UI.Forms.Grid.Design
{
    public class GridDesignParam : Component
    {
        public int RowCount { get; set; }
        public int ColCount { get; set; }
        public int RowHeaderCount { get; set; }
        public int ColHeaderCount { get; set; }
        public bool Initialized { get; set; }
        public ColWidthList ColWidthList { get; set; }
        public RowHeightList RowHeightList { get; set; }
        public GridRangeList CoveredRangeList { get; set; }
        public GridColumnDataTypeList GridColumnDataTyleList { get; set; }
        public GridColumnStyleList GridColumnStyleList { get; set; }
        public GridRangeBaseStyleList GridRangeBaseStyleList { get; set; }
        public GridRangeStyleList GridRangeStyleList { get; set; }
        public HeaderTitleList HeaderTitleList { get; set; }
    }
}
