// Stand-in for Syncfusion.Windows.Forms.Chart.ChartTitle: the chart's heading.
using System.Drawing;

namespace Syncfusion.Windows.Forms.Chart
{
    public class ChartTitle
    {
        public ChartTitle()
        {
            Text = string.Empty;
            Font = new Font("Tahoma", 10f, FontStyle.Bold);
            ForeColor = Color.Black;
            Visible = true;
        }

        /// <summary>Identifier of the title (designer name).</summary>
        public string Name { get; set; }

        public string Text { get; set; }
        public Font Font { get; set; }
        public Color ForeColor { get; set; }
        public bool Visible { get; set; }
    }
}
