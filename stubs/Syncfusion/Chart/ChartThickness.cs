// Stand-in for Syncfusion.Windows.Forms.Chart.ChartThickness: the four widths of a frame.
namespace Syncfusion.Windows.Forms.Chart
{
    public struct ChartThickness
    {
        public ChartThickness(float left, float top, float right, float bottom)
        {
            Left = left;
            Top = top;
            Right = right;
            Bottom = bottom;
        }

        public float Left { get; }
        public float Top { get; }
        public float Right { get; }
        public float Bottom { get; }
    }
}
