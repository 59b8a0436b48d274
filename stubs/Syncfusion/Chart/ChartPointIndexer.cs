// Stand-in for Syncfusion.Windows.Forms.Chart.ChartPointIndexer: the points of a series.
using System.Collections;
using System.Collections.Generic;

namespace Syncfusion.Windows.Forms.Chart
{
    public class ChartPointIndexer : IEnumerable<ChartPoint>
    {
        private readonly List<ChartPoint> _points = new List<ChartPoint>();

        public int Count { get { return _points.Count; } }
        public ChartPoint this[int index] { get { return _points[index]; } }

        public void Add(double x, params double[] yValues)
        {
            _points.Add(new ChartPoint(x, yValues));
        }

        public void Clear()
        {
            _points.Clear();
        }

        public IEnumerator<ChartPoint> GetEnumerator() { return _points.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return _points.GetEnumerator(); }
    }
}
