// Stand-in for the maker's chart data: an assist mark drawn over the series, either a line
// through its points or a text (name) placed beside its point.
using System.Collections.Generic;

namespace MIDAS.CDS.PlaneDraw.ChartData
{
    public class ChartAssistData
    {
        public ChartAssistType assistType = ChartAssistType.Line;
        public UseAxis useYAxis = UseAxis.Primary;
        public PatternLine line = new PatternLine();
        public PatternFont font = new PatternFont();
        public TitleLocationType locationType = TitleLocationType.Right;
        public string name = string.Empty;
        public List<double> xValues = new List<double>();
        public List<double> yValues = new List<double>();

        /// <summary>Sets the single point a text is placed at.</summary>
        public void SetValue(double x, double y)
        {
            xValues.Clear();
            yValues.Clear();
            xValues.Add(x);
            yValues.Add(y);
        }
    }
}
