// Stand-in for Syncfusion.Windows.Forms.Chart.ChartFancyToolTipInfo: whether hovering a point of
// the series shows its values.
namespace Syncfusion.Windows.Forms.Chart
{
    public class ChartFancyToolTipInfo
    {
        public bool Visible { get; set; }
    }
}
