// Stand-in for Syncfusion.Windows.Forms.Chart.ChartConfigItems: per-type settings of a series
// (only the histogram's are used).
namespace Syncfusion.Windows.Forms.Chart
{
    public class ChartConfigItems
    {
        public ChartConfigItems()
        {
            HistogramItem = new HistogramConfigItem();
        }

        public HistogramConfigItem HistogramItem { get; private set; }
    }
}
