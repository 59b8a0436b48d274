// Stand-in for Syncfusion.Windows.Forms.Chart.HistogramConfigItem: how a histogram series bins
// its x values.
namespace Syncfusion.Windows.Forms.Chart
{
    public class HistogramConfigItem
    {
        public HistogramConfigItem()
        {
            NumberOfIntervals = 10;
        }

        /// <summary>Number of equal classes the x values are counted into.</summary>
        public int NumberOfIntervals { get; set; }

        /// <summary>Also marks each data value on the base line.</summary>
        public bool ShowDataPoints { get; set; }

        /// <summary>Also draws the normal curve with the sample's mean and deviation.</summary>
        public bool ShowNormalDistribution { get; set; }
    }
}
