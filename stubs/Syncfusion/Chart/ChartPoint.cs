// Stand-in for Syncfusion.Windows.Forms.Chart.ChartPoint: one x value and its y values.
namespace Syncfusion.Windows.Forms.Chart
{
    public class ChartPoint
    {
        public ChartPoint(double x, double[] yValues)
        {
            X = x;
            YValues = yValues;
        }

        public double X { get; set; }
        public double[] YValues { get; set; }
    }
}
