// Stand-in for Syncfusion.Windows.Forms.Chart.ChartLineInfo: colour, width and dash of an axis
// line, a grid line or a series border.
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Syncfusion.Windows.Forms.Chart
{
    public class ChartLineInfo
    {
        public ChartLineInfo(Color color, float width)
        {
            ForeColor = color;
            Width = width;
            DashStyle = DashStyle.Solid;
        }

        public Color ForeColor { get; set; }

        /// <summary>The same colour as ForeColor (series borders call it Color).</summary>
        public Color Color
        {
            get { return ForeColor; }
            set { ForeColor = value; }
        }

        public float Width { get; set; }
        public DashStyle DashStyle { get; set; }
    }
}
