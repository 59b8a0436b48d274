// Stand-in for Syncfusion's grid: the width of one column, as the designer lists them.
namespace Syncfusion.Windows.Forms.Grid
{
    public class GridColWidth
    {
        public GridColWidth(int index, int width)
        {
            Index = index;
            Width = width;
        }

        public int Index { get; set; }
        public int Width { get; set; }
    }
}
