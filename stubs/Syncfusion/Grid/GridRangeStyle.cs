// Stand-in for Syncfusion's grid: a style to apply to a range of cells.
namespace Syncfusion.Windows.Forms.Grid
{
    public class GridRangeStyle
    {
        private GridStyleInfo _styleInfo = new GridStyleInfo();

        public GridRangeInfo Range { get; set; }

        public GridStyleInfo StyleInfo
        {
            get { return _styleInfo; }
            set { _styleInfo = value ?? new GridStyleInfo(); }
        }
    }
}
