// Stand-in for Syncfusion.Windows.Forms.Chart.MinMaxInfo: an axis range (minimum, maximum and
// tick interval).
namespace Syncfusion.Windows.Forms.Chart
{
    public class MinMaxInfo
    {
        public MinMaxInfo(double min, double max, double interval)
        {
            Min = min;
            Max = max;
            Interval = interval;
        }

        public double Min { get; set; }
        public double Max { get; set; }
        public double Interval { get; set; }

        /// <summary>How many intervals fit between Min and Max (0 when the interval is not set).</summary>
        public int NumberOfIntervals
        {
            get { return Interval > 0 ? (int)System.Math.Round((Max - Min) / Interval) : 0; }
        }

        /// <summary>A range the chart can draw: a finite span with Max above Min.</summary>
        internal bool IsValid
        {
            get { return !double.IsNaN(Min) && !double.IsNaN(Max) && !double.IsInfinity(Min) && !double.IsInfinity(Max) && Max > Min; }
        }
    }
}
