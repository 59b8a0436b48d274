// Stand-in for Syncfusion.Windows.Forms.Chart.ChartStyleInfo: how a series is drawn (fill,
// line, marker, point texts).
using Syncfusion.Drawing;

namespace Syncfusion.Windows.Forms.Chart
{
    public class ChartStyleInfo
    {
        public ChartStyleInfo()
        {
            Border = new ChartLineInfo(System.Drawing.Color.Empty, 1f);
            Symbol = new ChartSymbolInfo();
            TextFormat = string.Empty;
        }

        private BrushInfo _interior;

        /// <summary>Series colour; null means the chart palette picks one. A change redraws the series' chart.</summary>
        public BrushInfo Interior
        {
            get { return _interior; }
            set { _interior = value; Changed?.Invoke(); }
        }

        /// <summary>Set by the series that owns the style.</summary>
        internal System.Action Changed;

        public ChartLineInfo Border { get; private set; }
        public ChartSymbolInfo Symbol { get; private set; }

        /// <summary>Writes each point's value next to it.</summary>
        public bool DisplayText { get; set; }

        /// <summary>Composite format for point texts, e.g. "{0:0.###}"; empty means general.</summary>
        public string TextFormat { get; set; }

        public ChartTextOrientation TextOrientation { get; set; }
    }
}
