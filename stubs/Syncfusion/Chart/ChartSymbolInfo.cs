// Stand-in for Syncfusion.Windows.Forms.Chart.ChartSymbolInfo: the marker drawn at each point of
// a series.
using System.Drawing;

namespace Syncfusion.Windows.Forms.Chart
{
    public class ChartSymbolInfo
    {
        public ChartSymbolInfo()
        {
            Shape = ChartSymbolShape.None;
            Size = new Size(6, 6);
            Color = Color.Empty;
            Border = new ChartLineInfo(Color.Empty, 1f);
        }

        public ChartSymbolShape Shape { get; set; }
        public Size Size { get; set; }

        /// <summary>Fill colour; empty means the series colour.</summary>
        public Color Color { get; set; }

        public ChartLineInfo Border { get; private set; }
    }
}
