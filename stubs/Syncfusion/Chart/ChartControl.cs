// Stand-in for Syncfusion.Windows.Forms.Chart.ChartControl: a WinForms control that draws its
// series (lines, horizontal bars, histograms) against linear or logarithmic axes with titles
// and a legend, zooms with the mouse and saves itself as an image. The drawing is handed on to
// ZedGraph's GraphPane.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;
using Syncfusion.Drawing;
using ZedGraph;

namespace Syncfusion.Windows.Forms.Chart
{
    public class ChartControl : UserControl
    {
        private static readonly Color[] DefaultPalette =
        {
            Color.RoyalBlue, Color.ForestGreen, Color.DarkOrange, Color.DarkOrchid, Color.Crimson,
            Color.Teal, Color.Olive, Color.SteelBlue, Color.SaddleBrown, Color.DeepPink
        };

        private readonly ToolTip _toolTip = new ToolTip();
        private GraphPane _pane;
        private Point _dragStart;
        private Rectangle _dragRect;
        private bool _dragging;
        private int _updateDepth;

        public ChartControl()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer |
                     ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            Series = new ChartSeriesCollection(this);
            PrimaryXAxis = new ChartAxis(ChartOrientation.Horizontal);
            PrimaryYAxis = new ChartAxis(ChartOrientation.Vertical);
            Axes = new List<ChartAxis> { PrimaryXAxis, PrimaryYAxis };
            ChartArea = new ChartArea(this);
            Title = new ChartTitle();
            Titles = new List<ChartTitle>();
            Legend = new ChartLegend();
            Legends = new List<ChartLegend>();
            LegendsPlacement = ChartPlacement.Outside;
            LegendPosition = ChartDock.Right;
            LegendAlignment = ChartAlignment.Center;
            BackInterior = new BrushInfo(Color.White);
            ChartAreaMargins = new ChartMargins(10, 10, 10, 10);
            BorderAppearance = new ChartBorderAppearance();
            SmoothingMode = SmoothingMode.AntiAlias;
            ShowSymbols = true;
            ZoomOutIncrement = 1.5;

            ChartContextMenuStrip = new ContextMenuStrip();
            ChartContextMenuStrip.Items.Add("Reset Zoom", null, (s, e) => ResetZoom());
            ChartContextMenuStrip.Items.Add("Show Legend", null, (s, e) => { Legend.Visible = !Legend.Visible; Redraw(); });
            ChartContextMenuStrip.Items.Add("Copy Image", null, (s, e) => { using (Bitmap b = GetImage()) Clipboard.SetImage(b); });
            ChartContextMenuStrip.Items.Add("Save Image...", null, (s, e) => SaveImageAs());
            ContextMenuStrip = ChartContextMenuStrip;

            ToolBar = new ToolStrip { Dock = DockStyle.Top, Visible = false };
            ToolBar.Items.Add("Reset Zoom", null, (s, e) => ResetZoom());
            ToolBar.Items.Add("Save Image...", null, (s, e) => SaveImageAs());
            Controls.Add(ToolBar);
        }

        public ChartSeriesCollection Series { get; private set; }
        public ChartAxis PrimaryXAxis { get; private set; }
        public ChartAxis PrimaryYAxis { get; private set; }

        /// <summary>All axes; added vertical axes are drawn to the left of the primary one.</summary>
        public List<ChartAxis> Axes { get; private set; }

        public ChartArea ChartArea { get; private set; }
        public ChartTitle Title { get; private set; }
        public List<ChartTitle> Titles { get; private set; }
        public ChartLegend Legend { get; private set; }
        public List<ChartLegend> Legends { get; private set; }
        public ChartPlacement LegendsPlacement { get; set; }
        public ChartDock LegendPosition { get; set; }
        public ChartAlignment LegendAlignment { get; set; }

        public BrushInfo BackInterior { get; set; }

        /// <summary>Fill of the plot rectangle when ChartArea.BackInterior is not set.</summary>
        public BrushInfo ChartInterior { get; set; }

        public BrushInfo ShadowColor { get; set; }
        public ChartMargins ChartAreaMargins { get; set; }
        public ChartBorderAppearance BorderAppearance { get; private set; }
        /// <summary>
        /// Palette is stored but never read in this stub, so it has no effect on series colours.
        /// Colours come from CustomPalette and the built-in list whatever this holds, whereas the
        /// library picks series colours from the chosen palette.
        /// </summary>
        public ChartColorPalette Palette { get; set; }

        /// <summary>Series colours by index when the series sets no Interior.</summary>
        public Color[] CustomPalette { get; set; }

        public SmoothingMode SmoothingMode { get; set; }
        public int ElementsSpacing { get; set; }
        /// <summary>
        /// AutoHighlight is never read in this stub, so hovering highlights nothing, whereas the
        /// library highlights the series under the mouse when this is on.
        /// </summary>
        public bool AutoHighlight { get; set; }
        public bool DisplaySeriesContextMenu { get; set; }
        public bool EnableXZooming { get; set; }
        public bool EnableYZooming { get; set; }
        public bool KeyZoom { get; set; }
        public double ZoomOutIncrement { get; set; }
        public ContextMenuStrip ChartContextMenuStrip { get; private set; }
        public ToolStrip ToolBar { get; private set; }

        /// <summary>Lets a handler replace the text of each axis label.</summary>
        public event ChartFormatAxisLabelEventHandler ChartFormatAxisLabel;

        /// <summary>The chart title.</summary>
        public override string Text
        {
            get { return Title.Text; }
            set { Title.Text = value ?? string.Empty; Redraw(); }
        }

        /// <summary>Draws point markers; off hides every series' symbols.</summary>
        public bool ShowSymbols { get; set; }

        /// <summary>Shows the nearest point's values under the mouse for every series.</summary>
        public bool ShowToolTips { get; set; }

        public void BeginUpdate()
        {
            _updateDepth++;
        }

        public void EndUpdate()
        {
            if (_updateDepth > 0) _updateDepth--;
            Redraw();
        }

        public void Redraw()
        {
            if (_updateDepth == 0) Invalidate();
        }

        public void ResetZoom()
        {
            foreach (ChartAxis a in Axes) a.Zoom = null;
            Redraw();
        }

        /// <summary>The chart drawn at its current size.</summary>
        public Bitmap GetImage()
        {
            Bitmap bmp = new Bitmap(Math.Max(1, Width), Math.Max(1, Height));
            using (Graphics g = Graphics.FromImage(bmp))
                Draw(g, new Rectangle(0, 0, bmp.Width, bmp.Height));
            return bmp;
        }

        public void SaveImage(string fileName, ImageFormat format)
        {
            using (Bitmap bmp = GetImage())
                bmp.Save(fileName, format);
        }

        private void SaveImageAs()
        {
            using (SaveFileDialog dlg = new SaveFileDialog())
            {
                dlg.Filter = "PNG (*.png)|*.png|BITMAP (*.bmp)|*.bmp|JPEG (*.jpg)|*.jpg|GIF (*.gif)|*.gif";
                if (dlg.ShowDialog(this) != DialogResult.OK) return;
                ImageFormat[] formats = { ImageFormat.Png, ImageFormat.Bmp, ImageFormat.Jpeg, ImageFormat.Gif };
                SaveImage(dlg.FileName, formats[Math.Max(0, dlg.FilterIndex - 1)]);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle r = ClientRectangle;
            if (ToolBar.Visible) r = Rectangle.FromLTRB(r.Left, ToolBar.Bottom, r.Right, r.Bottom);
            Draw(e.Graphics, r);
            if (_dragging)
                using (Pen p = new Pen(Color.Gray) { DashStyle = DashStyle.Dash })
                    e.Graphics.DrawRectangle(p, _dragRect);
        }

        /// <summary>Draws the whole chart into the rectangle.</summary>
        public void Draw(Graphics g, Rectangle bounds)
        {
            if (bounds.Width < 10 || bounds.Height < 10) return;
            g.SmoothingMode = SmoothingMode;
            GraphPane pane = BuildPane(bounds);
            pane.AxisChange(g);
            ApplyForceZero(pane, g);
            pane.Draw(g);
            _pane = pane;
        }

        private GraphPane BuildPane(Rectangle bounds)
        {
            GraphPane pane = new GraphPane(bounds, Title.Text, PrimaryXAxis.Title, PrimaryYAxis.Title);
            pane.IsFontsScaled = false;
            pane.IsPenWidthScaled = false;
            pane.Fill = ToFill(BackInterior);
            pane.Chart.Fill = ToFill(ChartArea.BackInterior ?? ChartInterior);
            pane.Border.IsVisible = BorderAppearance.SkinStyle != ChartBorderSkinStyle.None;
            pane.Border.Color = BorderAppearance.BaseColor;
            pane.Border.Width = Math.Max(1f, Math.Abs(BorderAppearance.FrameThickness.Left));
            if (ChartAreaMargins != null)
            {
                pane.Margin.Left = ChartAreaMargins.Left;
                pane.Margin.Top = ChartAreaMargins.Top;
                pane.Margin.Right = ChartAreaMargins.Right;
                pane.Margin.Bottom = ChartAreaMargins.Bottom;
            }
            pane.Title.IsVisible = Title.Visible && !string.IsNullOrEmpty(Title.Text);
            SetFont(pane.Title.FontSpec, Title.Font, Title.ForeColor);

            ApplyLegend(pane);
            ApplyAxis(pane, pane.XAxis, PrimaryXAxis);
            ApplyAxis(pane, pane.YAxis, PrimaryYAxis);

            List<ChartAxis> yAxes = new List<ChartAxis> { PrimaryYAxis };
            for (int i = 0; i < Series.Count; i++)
            {
                ChartSeries s = Series[i];
                ChartAxis ya = s.YAxis;
                int yIndex = yAxes.IndexOf(ya);
                if (yIndex < 0)
                {
                    yAxes.Add(ya);
                    yIndex = pane.YAxisList.Count;
                    pane.YAxisList.Add(new YAxis(ya.Title));
                    ApplyAxis(pane, pane.YAxisList[yIndex], ya);
                }
                s.RaisePrepare();
                AddSeries(pane, s, SeriesColor(s, i), yIndex);
            }
            return pane;
        }

        private Color SeriesColor(ChartSeries s, int index)
        {
            if (s.Style.Interior != null) return s.Style.Interior.BackColor;
            // CustomPalette is used whenever it has a non-empty colour at this index, even while
            // Palette is not Custom, whereas the library applies the custom palette only when
            // Palette is set to Custom.
            if (CustomPalette != null && index < CustomPalette.Length && !CustomPalette[index].IsEmpty)
                return CustomPalette[index];
            return DefaultPalette[index % DefaultPalette.Length];
        }

        private void ApplyLegend(GraphPane pane)
        {
            ZedGraph.Legend lg = pane.Legend;
            lg.IsVisible = Legend.Visible;
            lg.Border.IsVisible = Legend.ShowBorder;
            lg.IsShowLegendSymbols = Legend.ShowSymbol;
            lg.IsHStack = Legend.ColumnsCount > 1 || LegendPosition == ChartDock.Top || LegendPosition == ChartDock.Bottom;
            lg.Fill = new Fill(Color.Transparent);
            SetFont(lg.FontSpec, Legend.Font, Color.Black);
            if (LegendsPlacement == ChartPlacement.Inside)
                lg.Position = LegendPosition == ChartDock.Left ? LegendPos.InsideTopLeft : LegendPos.InsideTopRight;
            else if (LegendPosition == ChartDock.Top)
                lg.Position = LegendAlignment == ChartAlignment.Near ? LegendPos.TopFlushLeft : LegendPos.TopCenter;
            else if (LegendPosition == ChartDock.Bottom)
                lg.Position = LegendAlignment == ChartAlignment.Near ? LegendPos.BottomFlushLeft : LegendPos.BottomCenter;
            else
                lg.Position = LegendPosition == ChartDock.Left ? LegendPos.Left : LegendPos.Right;
            if (!string.IsNullOrEmpty(Legend.Text))
            {
                LineItem heading = pane.AddCurve(Legend.Text, new double[0], new double[0], Color.Black, SymbolType.None);
                heading.Line.IsVisible = false;
            }
        }

        private void ApplyAxis(GraphPane pane, Axis za, ChartAxis a)
        {
            za.Title.Text = a.Title;
            za.Title.IsVisible = !string.IsNullOrEmpty(a.Title);
            SetFont(za.Title.FontSpec, a.TitleFont, a.TitleColor);
            za.Type = a.ValueType == ChartValueType.Logarithmic ? AxisType.Log : AxisType.Linear;
            za.Color = a.LineType.ForeColor;
            za.MajorTic.Color = a.TickColor;
            za.MinorTic.Color = a.TickColor;
            za.MajorGrid.IsVisible = a.DrawGrid;
            za.MajorGrid.Color = a.GridLineType.ForeColor;
            za.MajorGrid.PenWidth = a.GridLineType.Width;
            if (a.GridLineType.DashStyle == DashStyle.Solid) za.MajorGrid.DashOff = 0;
            SetFont(za.Scale.FontSpec, a.Font, a.ForeColor);
            if (a.LabelRotate) za.Scale.FontSpec.Angle = -a.LabelRotateAngle;
            if (a.RangePaddingType == ChartAxisRangePaddingType.None)
            {
                za.Scale.MinGrace = 0;
                za.Scale.MaxGrace = 0;
            }

            MinMaxInfo r = a.Zoom ?? (a.RangeType == ChartAxisRangeType.Set ? a.Range : null);
            if (r != null && r.IsValid)
            {
                bool log = za.Type == AxisType.Log;
                if (!log || r.Min > 0) { za.Scale.Min = r.Min; za.Scale.MinAuto = false; }
                if (!log || r.Max > 0) { za.Scale.Max = r.Max; za.Scale.MaxAuto = false; }
                if (!log && r.Interval > 0 && (r.Max - r.Min) / r.Interval <= 100) { za.Scale.MajorStep = r.Interval; za.Scale.MajorStepAuto = false; }
            }

            ChartOrientation orientation = za is XAxis ? ChartOrientation.Horizontal : ChartOrientation.Vertical;
            // A log scale hands its labels over as powers of ten.
            za.Scale.IsUseTenPower = false;
            za.ScaleFormatEvent += (p, axis, value, index) =>
            {
                if (axis.Type == AxisType.Log) value = Math.Pow(10, value);
                ChartFormatAxisLabelEventArgs e = new ChartFormatAxisLabelEventArgs(a, orientation, value, a.FormatValue(value));
                ChartFormatAxisLabel?.Invoke(this, e);
                // The stub returns e.Label whether or not a handler set Handled, so any Label a
                // handler writes is drawn, whereas the library keeps its own text unless Handled
                // is true.
                return e.Label;
            };
        }

        /// <summary>After ZedGraph picked the scales: pulls ForceZero axes to zero and records
        /// the ranges shown.</summary>
        private void ApplyForceZero(GraphPane pane, Graphics g)
        {
            List<KeyValuePair<Axis, ChartAxis>> pairs = new List<KeyValuePair<Axis, ChartAxis>>
            {
                new KeyValuePair<Axis, ChartAxis>(pane.XAxis, PrimaryXAxis),
                new KeyValuePair<Axis, ChartAxis>(pane.YAxis, PrimaryYAxis)
            };
            bool again = false;
            foreach (KeyValuePair<Axis, ChartAxis> p in pairs)
            {
                if (!p.Value.ForceZero || p.Value.IsZoomed || p.Value.RangeType == ChartAxisRangeType.Set || p.Key.Type == AxisType.Log) continue;
                if (p.Key.Scale.Min > 0) { p.Key.Scale.Min = 0; p.Key.Scale.MinAuto = false; again = true; }
                else if (p.Key.Scale.Max < 0) { p.Key.Scale.Max = 0; p.Key.Scale.MaxAuto = false; again = true; }
            }
            if (again) pane.AxisChange(g);

            pairs.Clear();
            pairs.Add(new KeyValuePair<Axis, ChartAxis>(pane.XAxis, PrimaryXAxis));
            List<ChartAxis> yAxes = new List<ChartAxis> { PrimaryYAxis };
            foreach (ChartSeries s in Series)
                if (!yAxes.Contains(s.YAxis)) yAxes.Add(s.YAxis);
            for (int i = 0; i < yAxes.Count && i < pane.YAxisList.Count; i++)
                pairs.Add(new KeyValuePair<Axis, ChartAxis>(pane.YAxisList[i], yAxes[i]));
            foreach (KeyValuePair<Axis, ChartAxis> p in pairs)
                p.Value.SetShown(p.Key.Scale.Min, p.Key.Scale.Max, p.Key.Scale.MajorStep);
        }

        private void AddSeries(GraphPane pane, ChartSeries s, Color color, int yIndex)
        {
            string label = s.Text ?? s.Name ?? string.Empty;
            // The check box is only written into the label text as "[x]" or "[ ]", whereas the
            // library draws a real check box beside each legend item.
            if (Legend.VisibleCheckBox) label = (s.Visible ? "[x] " : "[ ] ") + label;

            CurveItem curve;
            switch (s.Type)
            {
                case ChartSeriesType.Bar:
                    {
                        // Horizontal bars: the x value is the position on the vertical axis.
                        PointPairList pts = new PointPairList();
                        foreach (ChartPoint p in s.Points) pts.Add(Y(p), p.X);
                        pane.BarSettings.Base = BarBase.Y;
                        BarItem bar = pane.AddBar(label, pts, color);
                        bar.Bar.Fill = new Fill(color);
                        Color border = s.Style.Border.Color;
                        bar.Bar.Border.IsVisible = !border.IsEmpty && border.A > 0;
                        bar.Bar.Border.Color = border;
                        curve = bar;
                        break;
                    }
                case ChartSeriesType.Histogram:
                    curve = AddHistogram(pane, s, label, color);
                    break;
                default:
                    {
                        bool rotated = s.Type == ChartSeriesType.RotatedSpline;
                        PointPairList pts = new PointPairList();
                        foreach (ChartPoint p in s.Points)
                        {
                            if (rotated) pts.Add(Y(p), p.X);
                            else pts.Add(p.X, Y(p));
                        }
                        LineItem line = pane.AddCurve(label, pts, color, ToSymbol(s.Style.Symbol.Shape));
                        line.Line.Width = Math.Max(1f, s.Style.Border.Width);
                        line.Line.Style = s.Style.Border.DashStyle;
                        line.Line.IsSmooth = rotated;
                        line.Symbol.Size = Math.Max(2, s.Style.Symbol.Size.Width);
                        Color fill = s.Style.Symbol.Color.IsEmpty ? color : s.Style.Symbol.Color;
                        line.Symbol.Fill = new Fill(fill);
                        if (!s.Style.Symbol.Border.Color.IsEmpty) line.Symbol.Border.Color = s.Style.Symbol.Border.Color;
                        if (!ShowSymbols) line.Symbol.IsVisible = false;
                        curve = line;
                        break;
                    }
            }
            curve.YAxisIndex = yIndex;
            curve.IsVisible = s.Visible;
            curve.Tag = s;

            if (s.Style.DisplayText && s.Visible)
            {
                foreach (ChartPoint p in s.Points)
                {
                    double v = Y(p);
                    string text = string.IsNullOrEmpty(s.Style.TextFormat) ? v.ToString("G6") : string.Format(s.Style.TextFormat, v);
                    TextObj t = s.Type == ChartSeriesType.Bar
                        ? new TextObj(text, v, p.X, CoordType.AxisXYScale, AlignH.Left, AlignV.Center)
                        : new TextObj(text, p.X, v, CoordType.AxisXYScale, AlignH.Center, AlignV.Bottom);
                    t.FontSpec.Border.IsVisible = false;
                    t.FontSpec.Fill.IsVisible = false;
                    t.FontSpec.Size = Font.Size;
                    t.IsClippedToChartRect = true;
                    pane.GraphObjList.Add(t);
                }
            }
        }

        /// <summary>Counts the x values into NumberOfIntervals equal classes and draws the counts
        /// as touching bars.</summary>
        private CurveItem AddHistogram(GraphPane pane, ChartSeries s, string label, Color color)
        {
            HistogramConfigItem cfg = s.ConfigItems.HistogramItem;
            double[] xs = s.Points.Select(p => p.X).Where(x => !double.IsNaN(x)).ToArray();
            double width = HistogramClasses(s, out double[] centers, out double[] counts, out double min, out double max);

            pane.BarSettings.MinClusterGap = 0;
            BarItem bar = pane.AddBar(label, centers, counts, color);
            bar.Bar.Fill = new Fill(color);
            if (cfg.ShowDataPoints)
            {
                LineItem pts = pane.AddCurve(string.Empty, xs, new double[xs.Length], Color.Black, SymbolType.Circle);
                pts.Line.IsVisible = false;
                pts.Label.IsVisible = false;
            }
            if (cfg.ShowNormalDistribution && xs.Length > 1)
            {
                double mean = xs.Average();
                double sd = Math.Sqrt(xs.Sum(x => (x - mean) * (x - mean)) / (xs.Length - 1));
                if (sd > 0)
                {
                    PointPairList curve = new PointPairList();
                    for (int i = 0; i <= 50; i++)
                    {
                        double x = min + (max - min) * i / 50;
                        double z = (x - mean) / sd;
                        curve.Add(x, xs.Length * width * Math.Exp(-z * z / 2) / (sd * Math.Sqrt(2 * Math.PI)));
                    }
                    LineItem normal = pane.AddCurve(string.Empty, curve, Color.Black, SymbolType.None);
                    normal.Label.IsVisible = false;
                }
            }
            return bar;
        }

        /// <summary>The histogram's classes (their centres and the counts of the x values in them, from
        /// min to max); returns the class width. The chart draws them and ChartManager exports them.</summary>
        internal static double HistogramClasses(ChartSeries s, out double[] centers, out double[] counts, out double min, out double max)
        {
            int n = Math.Max(1, s.ConfigItems.HistogramItem.NumberOfIntervals);
            double[] xs = s.Points.Select(p => p.X).Where(x => !double.IsNaN(x)).ToArray();
            min = xs.Length > 0 ? xs.Min() : 0;
            max = xs.Length > 0 ? xs.Max() : 1;
            if (max <= min) max = min + 1;
            double width = (max - min) / n;
            centers = new double[n];
            counts = new double[n];
            for (int i = 0; i < n; i++) centers[i] = min + width * (i + 0.5);
            foreach (double x in xs) counts[Math.Min(n - 1, (int)((x - min) / width))]++;
            return width;
        }

        private static double Y(ChartPoint p)
        {
            return p.YValues != null && p.YValues.Length > 0 ? p.YValues[0] : 0;
        }

        private static SymbolType ToSymbol(ChartSymbolShape shape)
        {
            switch (shape)
            {
                case ChartSymbolShape.Circle:
                case ChartSymbolShape.Ellipse: return SymbolType.Circle;
                case ChartSymbolShape.Diamond: return SymbolType.Diamond;
                default: return SymbolType.None;
            }
        }

        private static Fill ToFill(BrushInfo b)
        {
            if (b == null) return new Fill(Color.Transparent);
            if (!b.IsGradient) return new Fill(b.BackColor);
            float angle = b.GradientStyle == GradientStyle.Horizontal ? 0f
                : b.GradientStyle == GradientStyle.ForwardDiagonal ? 45f
                : b.GradientStyle == GradientStyle.BackwardDiagonal ? 135f : 90f;
            return new Fill(b.BackColor, b.ForeColor, angle);
        }

        private static void SetFont(FontSpec spec, Font font, Color color)
        {
            spec.FontColor = color;
            if (font == null) return;
            spec.Family = font.FontFamily.Name;
            spec.Size = font.SizeInPoints;
            spec.IsBold = font.Bold;
            spec.IsItalic = font.Italic;
        }

        // Zooming: drag a rectangle with the left button; the legend toggles series with check boxes.

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button != MouseButtons.Left || _pane == null) return;
            if (Legend.VisibleCheckBox && ToggleLegendItem(e.Location)) return;
            if (!EnableXZooming && !EnableYZooming) return;
            if (!_pane.Chart.Rect.Contains(e.Location)) return;
            _dragging = true;
            _dragStart = e.Location;
            _dragRect = new Rectangle(e.Location, Size.Empty);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (_dragging)
            {
                _dragRect = Rectangle.FromLTRB(Math.Min(_dragStart.X, e.X), Math.Min(_dragStart.Y, e.Y),
                                               Math.Max(_dragStart.X, e.X), Math.Max(_dragStart.Y, e.Y));
                Invalidate();
                return;
            }
            ShowPointToolTip(e.Location);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (!_dragging) return;
            _dragging = false;
            if (_dragRect.Width > 4 && _dragRect.Height > 4) ZoomTo(_dragRect);
            Invalidate();
        }

        private void ZoomTo(Rectangle r)
        {
            if (EnableXZooming && PrimaryXAxis.ZoomActions != ChartZoomingAction.None)
                PrimaryXAxis.Zoom = Span(_pane.XAxis.Scale, r.Left, r.Right);
            if (!EnableYZooming) return;
            List<ChartAxis> yAxes = new List<ChartAxis> { PrimaryYAxis };
            foreach (ChartSeries s in Series)
                if (!yAxes.Contains(s.YAxis)) yAxes.Add(s.YAxis);
            for (int i = 0; i < yAxes.Count && i < _pane.YAxisList.Count; i++)
                if (yAxes[i].ZoomActions != ChartZoomingAction.None)
                    yAxes[i].Zoom = Span(_pane.YAxisList[i].Scale, r.Bottom, r.Top);
        }

        private static MinMaxInfo Span(Scale scale, float from, float to)
        {
            double a = scale.ReverseTransform(from), b = scale.ReverseTransform(to);
            double min = Math.Min(a, b), max = Math.Max(a, b);
            return new MinMaxInfo(min, max, (max - min) / 5);
        }

        private bool ToggleLegendItem(Point pt)
        {
            int index;
            using (Graphics g = CreateGraphics())
                if (!_pane.Legend.FindPoint(pt, _pane, _pane.CalcScaleFactor(), out index)) return false;
            if (index < 0 || index >= _pane.CurveList.Count) return false;
            ChartSeries s = _pane.CurveList[index].Tag as ChartSeries;
            if (s == null) return false;
            s.Visible = !s.Visible;
            Redraw();
            return true;
        }

        private void ShowPointToolTip(Point pt)
        {
            if (_pane == null) return;
            CurveItem curve;
            int index;
            string text = null;
            if (_pane.FindNearestPoint(pt, out curve, out index) && curve.Tag is ChartSeries s
                && (ShowToolTips || s.FancyToolTip.Visible) && index < s.Points.Count)
                text = string.Format("{0}: ({1:G6}, {2:G6})", s.Text, s.Points[index].X, Y(s.Points[index]));
            if (text != _toolTip.GetToolTip(this)) _toolTip.SetToolTip(this, text);
        }
    }
}
