// Stand-in for Syncfusion.Windows.Forms.Chart.ChartAxis: an axis of ChartControl with its range,
// scale type, labels, title and line styles.
using System.Drawing;

namespace Syncfusion.Windows.Forms.Chart
{
    public class ChartAxis
    {
        private MinMaxInfo _range = new MinMaxInfo(0, 1, 0.1);
        private MinMaxInfo _zoom;
        private MinMaxInfo _shown;

        public ChartAxis() : this(ChartOrientation.Vertical) { }

        public ChartAxis(ChartOrientation orientation)
        {
            Orientation = orientation;
            ValueType = ChartValueType.Double;
            RangeType = ChartAxisRangeType.Auto;
            Title = string.Empty;
            TitleFont = new Font("Tahoma", 8f);
            TitleColor = SystemColors.ControlText;
            Font = new Font("Tahoma", 8f);
            ForeColor = Color.Black;
            LineType = new ChartLineInfo(Color.Black, 1f);
            GridLineType = new ChartLineInfo(Color.LightGray, 1f);
            DrawGrid = true;
            TickColor = Color.Black;
            Format = string.Empty;
            RoundingPlaces = -1;
            LabelAlignment = StringAlignment.Center;
            ZoomActions = ChartZoomingAction.Zoom;
        }

        public ChartOrientation Orientation { get; set; }
        public ChartValueType ValueType { get; set; }

        /// <summary>Setting a range fixes the axis to it (RangeType becomes Set).</summary>
        public MinMaxInfo Range
        {
            get { return _range; }
            set
            {
                _range = value;
                RangeType = ChartAxisRangeType.Set;
            }
        }

        public ChartAxisRangeType RangeType { get; set; }

        /// <summary>The range now shown: the zoomed range, else the one last drawn, else Range.</summary>
        public MinMaxInfo ZoomedRange
        {
            get
            {
                MinMaxInfo r = _zoom ?? _shown ?? _range ?? new MinMaxInfo(0, 1, 0.1);
                return new MinMaxInfo(r.Min, r.Max, r.Interval);
            }
        }

        public string Title { get; set; }
        public Font TitleFont { get; set; }
        public Color TitleColor { get; set; }
        public Font Font { get; set; }

        /// <summary>Colour of the tick labels.</summary>
        public Color ForeColor { get; set; }

        public ChartLineInfo LineType { get; private set; }
        public ChartLineInfo GridLineType { get; private set; }
        public bool DrawGrid { get; set; }
        public Color TickColor { get; set; }

        /// <summary>.NET numeric format of the labels ("F2", "E3", ...); empty uses RoundingPlaces.</summary>
        public string Format { get; set; }

        /// <summary>Decimals of the labels when Format is empty; -1 means general formatting.</summary>
        public int RoundingPlaces { get; set; }

        public bool ForceZero { get; set; }
        public ChartAxisRangePaddingType RangePaddingType { get; set; }
        public ChartAxisEdgeLabelsDrawingMode EdgeLabelsDrawingMode { get; set; }
        public bool HidePartialLabels { get; set; }
        public bool LabelRotate { get; set; }
        public int LabelRotateAngle { get; set; }
        public StringAlignment LabelAlignment { get; set; }
        public ChartAxisLocationType LocationType { get; set; }
        public ChartLabelIntersectAction LabelIntersectAction { get; set; }

        /// <summary>Draws the axis on the far side (right or top) of the plot.</summary>
        public bool OpposedPosition { get; set; }

        public ChartZoomingAction ZoomActions { get; set; }

        /// <summary>Shades every other band between grid lines.</summary>
        public bool InterlacedGrid { get; set; }

        internal bool IsZoomed { get { return _zoom != null; } }

        internal MinMaxInfo Zoom
        {
            get { return _zoom; }
            set { _zoom = value; }
        }

        /// <summary>Stores the range the last drawing used.</summary>
        internal void SetShown(double min, double max, double interval)
        {
            _shown = new MinMaxInfo(min, max, interval);
        }

        /// <summary>The label text of a value, by Format or RoundingPlaces.</summary>
        internal string FormatValue(double value)
        {
            if (!string.IsNullOrEmpty(Format))
                return value.ToString(Format);
            if (RoundingPlaces >= 0)
                return value.ToString("F" + RoundingPlaces);
            return value.ToString("G6");
        }
    }
}
