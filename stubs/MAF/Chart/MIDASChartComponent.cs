// Stand-in for the maker's chart component (MAF.UI.Forms.Chart): a Syncfusion ChartControl that
// hands out a ChartManager for its common settings.
using Syncfusion.Windows.Forms.Chart;

namespace MAF.UI.Forms.Chart
{
    public class MIDASChartComponent : ChartControl
    {
        private ChartManager _manager;

        /// <summary>The chart title.</summary>
        public string ChartTitleName
        {
            get { return Text; }
            set { Text = value; }
        }

        public ChartManager GetManager()
        {
            return _manager ?? (_manager = new ChartManager(this));
        }
    }
}
