// Stand-in for the maker's chart data: a named series of (x, y) values drawn by ChartDrawControl
// against the primary or secondary Y axis.
using System.Collections.Generic;

namespace MIDAS.CDS.PlaneDraw.ChartData
{
    public class DataSeries
    {
        public string name = string.Empty;
        public UseAxis useYAxis = UseAxis.Primary;
        public FormatDataSeries formatDataSeries = new FormatDataSeries();
        public List<double> xValues = new List<double>();
        public List<double> yValues = new List<double>();
    }
}
