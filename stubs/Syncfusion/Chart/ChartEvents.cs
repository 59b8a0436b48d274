// Stand-in for the events of Syncfusion.Windows.Forms.Chart: axis label formatting and series
// style preparation.
using System;

namespace Syncfusion.Windows.Forms.Chart
{
    public delegate void ChartFormatAxisLabelEventHandler(object sender, ChartFormatAxisLabelEventArgs e);

    public class ChartFormatAxisLabelEventArgs : EventArgs
    {
        public ChartFormatAxisLabelEventArgs(ChartAxis axis, ChartOrientation orientation, double value, string label)
        {
            Axis = axis;
            AxisOrientation = orientation;
            Value = value;
            Label = label;
        }

        public ChartAxis Axis { get; private set; }
        public ChartOrientation AxisOrientation { get; private set; }
        public double Value { get; private set; }
        public string Label { get; set; }

        /// <summary>Set by a handler that wrote Label; otherwise the chart keeps its own text.</summary>
        public bool Handled { get; set; }
    }

    public delegate void ChartPrepareStyleInfoEventHandler(object sender, ChartPrepareStyleInfoEventArgs args);

    public class ChartPrepareStyleInfoEventArgs : EventArgs
    {
        public ChartPrepareStyleInfoEventArgs(ChartStyleInfo style, int index)
        {
            Style = style;
            Index = index;
        }

        public ChartStyleInfo Style { get; private set; }

        /// <summary>The point index, or -1 for the whole series.</summary>
        public int Index { get; private set; }
    }
}
