// Stand-in for Syncfusion's grid: text alignment inside a cell.
namespace Syncfusion.Windows.Forms.Grid
{
    public enum GridHorizontalAlignment
    {
        Left,
        Center,
        Right
    }

    public enum GridVerticalAlignment
    {
        Top,
        Middle,
        Bottom
    }
}
