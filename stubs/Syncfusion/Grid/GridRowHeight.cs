// Stand-in for Syncfusion's grid: the height of one row, as the designer lists them.
namespace Syncfusion.Windows.Forms.Grid
{
    public class GridRowHeight
    {
        public GridRowHeight(int index, int height)
        {
            Index = index;
            Height = height;
        }

        public int Index { get; set; }
        public int Height { get; set; }
    }
}
