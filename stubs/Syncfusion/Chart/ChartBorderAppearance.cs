// Stand-in for Syncfusion.Windows.Forms.Chart.ChartBorderAppearance: the frame drawn around the
// whole chart.
using System.Drawing;

namespace Syncfusion.Windows.Forms.Chart
{
    public class ChartBorderAppearance
    {
        public ChartBorderAppearance()
        {
            SkinStyle = ChartBorderSkinStyle.None;
            BaseColor = Color.Gray;
        }

        /// <summary>Any style other than None draws the frame.</summary>
        public ChartBorderSkinStyle SkinStyle { get; set; }

        public Color BaseColor { get; set; }

        /// <summary>Frame widths; negative widths count as their size.</summary>
        public ChartThickness FrameThickness { get; set; }
    }
}
