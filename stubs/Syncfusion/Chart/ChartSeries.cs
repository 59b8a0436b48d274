// Stand-in for Syncfusion.Windows.Forms.Chart.ChartSeries: a named set of points drawn by
// ChartControl as a line, bar or histogram.
using System;

namespace Syncfusion.Windows.Forms.Chart
{
    public class ChartSeries
    {
        private ChartSeriesType _type = ChartSeriesType.Line;

        public ChartSeries() : this(string.Empty) { }

        public ChartSeries(string name) : this(name, ChartSeriesType.Line) { }

        public ChartSeries(string name, ChartSeriesType type)
        {
            Name = name;
            Text = name;
            _type = type;
            Points = new ChartPointIndexer();
            Style = new ChartStyleInfo { Changed = () => Chart?.Redraw() };
            ConfigItems = new ChartConfigItems();
            FancyToolTip = new ChartFancyToolTipInfo();
            Visible = true;
        }

        public string Name { get; set; }

        /// <summary>The legend text.</summary>
        public string Text { get; set; }

        public ChartSeriesType Type
        {
            get { return _type; }
            set
            {
                if (_type == value) return;
                _type = value;
                AppearanceChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public ChartPointIndexer Points { get; private set; }
        public ChartStyleInfo Style { get; private set; }
        public ChartConfigItems ConfigItems { get; private set; }
        public ChartFancyToolTipInfo FancyToolTip { get; private set; }
        public bool Visible { get; set; }

        private ChartAxis _xAxis, _yAxis;

        /// <summary>The axes the series is drawn against; by default the chart's primary axes.</summary>
        public ChartAxis XAxis
        {
            get { return _xAxis ?? Chart?.PrimaryXAxis; }
            set { _xAxis = value; }
        }

        public ChartAxis YAxis
        {
            get { return _yAxis ?? Chart?.PrimaryYAxis; }
            set { _yAxis = value; }
        }

        /// <summary>The chart the series was added to.</summary>
        internal ChartControl Chart { get; set; }

        public event EventHandler AppearanceChanged;

        /// <summary>Raised before the series is drawn, with its style.</summary>
        public event ChartPrepareStyleInfoEventHandler PrepareSeriesStyle;

        /// <summary>Raised before each point is drawn, with the series style and the point index.</summary>
        public event ChartPrepareStyleInfoEventHandler PrepareStyle;

        internal void RaisePrepare()
        {
            PrepareSeriesStyle?.Invoke(this, new ChartPrepareStyleInfoEventArgs(Style, -1));
            if (PrepareStyle == null) return;
            for (int i = 0; i < Points.Count; i++)
                PrepareStyle(this, new ChartPrepareStyleInfoEventArgs(Style, i));
        }
    }
}
