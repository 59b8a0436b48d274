// Stand-in for Syncfusion.Windows.Forms.Chart.ChartSeriesCollection: the series of a chart; a
// series added here draws against the chart's axes unless it names its own.
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Syncfusion.Windows.Forms.Chart
{
    public class ChartSeriesCollection : Collection<ChartSeries>
    {
        private readonly ChartControl _chart;

        internal ChartSeriesCollection(ChartControl chart)
        {
            _chart = chart;
        }

        public void AddRange(IEnumerable<ChartSeries> series)
        {
            foreach (ChartSeries s in series) Add(s);
        }

        protected override void InsertItem(int index, ChartSeries item)
        {
            item.Chart = _chart;
            base.InsertItem(index, item);
        }

        protected override void SetItem(int index, ChartSeries item)
        {
            item.Chart = _chart;
            base.SetItem(index, item);
        }
    }
}
