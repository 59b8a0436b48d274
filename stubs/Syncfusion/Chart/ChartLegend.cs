// Stand-in for Syncfusion.Windows.Forms.Chart.ChartLegend: the list of series names beside the
// plot.
using System.Drawing;

namespace Syncfusion.Windows.Forms.Chart
{
    public class ChartLegend
    {
        public ChartLegend()
        {
            Visible = true;
            ShowBorder = true;
            ShowSymbol = true;
            Text = string.Empty;
            RepresentationType = ChartLegendRepresentationType.SeriesType;
            ItemsSize = new Size(16, 16);
            Font = new Font("Tahoma", 8f);
            ColumnsCount = 1;
        }

        public bool Visible { get; set; }

        /// <summary>Heading written above the items.</summary>
        public string Text { get; set; }

        public bool ShowBorder { get; set; }
        public bool ShowSymbol { get; set; }
        public ChartLegendRepresentationType RepresentationType { get; set; }
        public Size ItemsSize { get; set; }
        public Font Font { get; set; }

        /// <summary>With more than one column the items run across instead of down.</summary>
        public int ColumnsCount { get; set; }

        /// <summary>Each item gets a check box that shows or hides its series.</summary>
        public bool VisibleCheckBox { get; set; }

        /// <summary>Designer position of a floating legend.</summary>
        public Point Location { get; set; }
    }
}
