// Stand-in for the maker's chart manager (MAF.UI.Forms.Chart.ChartManager): one-call settings
// for a MIDASChartComponent (titles, axis types, ranges, label formats, legend, zoom) and its
// exports to an image, a spreadsheet text file and a Word (RTF) document.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Chart;

namespace MAF.UI.Forms.Chart
{
    public class ChartManager
    {
        private bool _autoPlotPoint = true;
        private int _xPlaces = 2, _yPlaces = 2;
        private bool _xExponents, _yExponents;
        private List<string> _xLabels;
        private bool _xLabelsEnabled;

        public ChartManager(MIDASChartComponent chart)
        {
            ChartComponent = chart;
            chart.ChartFormatAxisLabel += OnFormatAxisLabel;
        }

        public MIDASChartComponent ChartComponent { get; private set; }

        public MIDASChartComponent GetInstance()
        {
            return ChartComponent;
        }

        public ChartSeries this[int index]
        {
            get { return ChartComponent.Series[index]; }
        }

        public int GetSeriesCount()
        {
            return ChartComponent.Series.Count;
        }

        public ChartAxis GetPrimaryXAxis() { return ChartComponent.PrimaryXAxis; }
        public ChartAxis GetPrimaryYAxis() { return ChartComponent.PrimaryYAxis; }
        public List<ChartAxis> GetAxes() { return ChartComponent.Axes; }

        public void ChartSeriesClear()
        {
            ChartComponent.Series.Clear();
            ChartComponent.Redraw();
        }

        /// <summary>Adds the series; false when there is nothing to draw.</summary>
        public bool SetSeriesData(List<ChartSeries> series)
        {
            if (series == null || series.Count == 0) return false;
            ChartComponent.Series.AddRange(series);
            ChartComponent.Redraw();
            return true;
        }

        public void SetChartTitleName(string title)
        {
            ChartComponent.Text = title;
        }

        public void SetChartAxisTitleName(string xTitle, string yTitle)
        {
            ChartComponent.PrimaryXAxis.Title = xTitle;
            ChartComponent.PrimaryYAxis.Title = yTitle;
            ChartComponent.Redraw();
        }

        public void SetPrimaryXAxisValueType(MAFChartValueType type, MinMaxInfo range)
        {
            SetValueType(ChartComponent.PrimaryXAxis, type, range);
        }

        public void SetPrimaryYAxisValueType(MAFChartValueType type, MinMaxInfo range)
        {
            SetValueType(ChartComponent.PrimaryYAxis, type, range);
        }

        private void SetValueType(ChartAxis axis, MAFChartValueType type, MinMaxInfo range)
        {
            axis.ValueType = (ChartValueType)type;
            SetRange(axis, range);
        }

        public void SetChartAxisMinMaxInfo(MinMaxInfo x, MinMaxInfo y)
        {
            SetRange(ChartComponent.PrimaryXAxis, x);
            SetRange(ChartComponent.PrimaryYAxis, y);
        }

        public void SetXAxisValueRange(MinMaxInfo range) { SetRange(ChartComponent.PrimaryXAxis, range); }
        public void SetYAxisValueRange(MinMaxInfo range) { SetRange(ChartComponent.PrimaryYAxis, range); }

        /// <summary>Fixes the axes to the span of the series' points, in ten intervals.</summary>
        public void SetChartAxisRange(List<ChartSeries> series)
        {
            List<ChartPoint> pts = series.SelectMany(s => s.Points).ToList();
            if (pts.Count == 0) return;
            double minX = pts.Min(p => p.X), maxX = pts.Max(p => p.X);
            double minY = pts.Min(p => p.YValues[0]), maxY = pts.Max(p => p.YValues[0]);
            SetRange(ChartComponent.PrimaryXAxis, new MinMaxInfo(minX, maxX, (maxX - minX) / 10));
            SetRange(ChartComponent.PrimaryYAxis, new MinMaxInfo(minY, maxY, (maxY - minY) / 10));
        }

        private void SetRange(ChartAxis axis, MinMaxInfo range)
        {
            if (range != null && range.Max > range.Min)
                axis.Range = new MinMaxInfo(range.Min, range.Max, range.Interval);
            ChartComponent.Redraw();
        }

        /// <summary>Decimals of the X labels (ignored while automatic decimals are on).</summary>
        public void SetXAxisPlotPoint(int places)
        {
            _xPlaces = places;
            ApplyFormats();
        }

        public void SetYAxisPlotPoint(int places)
        {
            _yPlaces = places;
            ApplyFormats();
        }

        public void EnableAutoPlotPoint(bool enable)
        {
            _autoPlotPoint = enable;
            ApplyFormats();
        }

        public void SetXAxisDisplayExponents(bool exponents)
        {
            _xExponents = exponents;
            ApplyFormats();
        }

        public void SetYAxisDisplayExponents(bool exponents)
        {
            _yExponents = exponents;
            ApplyFormats();
        }

        public bool GetXAxisDisplayExponents() { return _xExponents; }
        public bool GetYAxisDisplayExponents() { return _yExponents; }

        private void ApplyFormats()
        {
            ApplyFormat(ChartComponent.PrimaryXAxis, _xPlaces, _xExponents);
            ApplyFormat(ChartComponent.PrimaryYAxis, _yPlaces, _yExponents);
            ChartComponent.Redraw();
        }

        private void ApplyFormat(ChartAxis axis, int places, bool exponents)
        {
            axis.RoundingPlaces = _autoPlotPoint ? -1 : places;
            axis.Format = exponents ? "E" + Math.Max(0, places) : string.Empty;
        }

        /// <summary>Names the X axis positions 0, 1, 2, ... with these texts.</summary>
        public void SetXAxisLabel(List<string> labels)
        {
            _xLabels = labels;
            _xLabelsEnabled = true;
            ChartComponent.Redraw();
        }

        public void SetEnableXAxisLabel(bool enable)
        {
            _xLabelsEnabled = enable;
            ChartComponent.Redraw();
        }

        private void OnFormatAxisLabel(object sender, ChartFormatAxisLabelEventArgs e)
        {
            if (!_xLabelsEnabled || _xLabels == null || e.Axis != ChartComponent.PrimaryXAxis) return;
            double i = Math.Round(e.Value);
            e.Label = Math.Abs(e.Value - i) < 1e-9 && i >= 0 && i < _xLabels.Count ? _xLabels[(int)i] : string.Empty;
            e.Handled = true;
        }

        public void ShowLegend(bool show)
        {
            ChartComponent.Legend.Visible = show;
            ChartComponent.Redraw();
        }

        public void SetLegendPosition(MAFChartDock dock)
        {
            ChartComponent.LegendPosition = dock == MAFChartDock.Top ? ChartDock.Top
                : dock == MAFChartDock.Left ? ChartDock.Left : ChartDock.Right;
        }

        public void SetLegendAlignment(MAFChartAlignment alignment)
        {
            ChartComponent.LegendAlignment = alignment == MAFChartAlignment.Near ? ChartAlignment.Near : ChartAlignment.Center;
        }

        public void SetLegendRepresentationType(MAFChartLegendRepresentationType type)
        {
            ChartComponent.Legend.RepresentationType = type == MAFChartLegendRepresentationType.Line
                ? ChartLegendRepresentationType.SeriesType : ChartLegendRepresentationType.Rectangle;
        }

        public void SetLegendRepresentationSize(Size size)
        {
            ChartComponent.Legend.ItemsSize = size;
        }

        public void SetShowSymbol(bool show)
        {
            ChartComponent.ShowSymbols = show;
            ChartComponent.Redraw();
        }

        public void SetEnableToolbar(bool enable) { ChartComponent.ToolBar.Visible = enable; }
        public void EnableTooltip(bool enable) { ChartComponent.ShowToolTips = enable; }
        public void EnableEffectAutoHighlight(bool enable) { ChartComponent.AutoHighlight = enable; }

        public void EnableContextMenu(bool enable)
        {
            ChartComponent.ContextMenuStrip = enable ? ChartComponent.ChartContextMenuStrip : null;
        }

        public void EnableZoom(bool enable)
        {
            ChartComponent.EnableXZooming = enable;
            ChartComponent.EnableYZooming = enable;
        }

        public void ResetZoom()
        {
            ChartComponent.ResetZoom();
        }

        public void SetYAxesLayoutMode(MAFChartAxesLayoutMode mode)
        {
            YAxesLayoutMode = mode;
        }

        public MAFChartAxesLayoutMode YAxesLayoutMode { get; private set; }

        public void EnablePrimaryXAxisInterlacedGrid(bool enable) { ChartComponent.PrimaryXAxis.InterlacedGrid = enable; }
        public void EnablePrimaryYAxisInterlacedGrid(bool enable) { ChartComponent.PrimaryYAxis.InterlacedGrid = enable; }

        /// <summary>Repaints now (or just marks the chart for repainting).</summary>
        public void Redraw(bool immediately)
        {
            ChartComponent.Redraw();
            if (immediately) ChartComponent.Update();
        }

        public bool ExportGIF(string fileName)
        {
            return Export(() => ChartComponent.SaveImage(fileName, ImageFormat.Gif));
        }

        /// <summary>Writes the series as tab-separated columns (X and Y per series; a histogram's
        /// class centres and counts, as drawn), which a spreadsheet opens. The chart kind, symbols and
        /// legend flags have no meaning in text.</summary>
        public bool ExportExcelEx(string fileName, MAFExcelChartType chartType, bool showSymbol, bool showLegend)
        {
            return Export(() =>
            {
                ChartSeriesCollection series = ChartComponent.Series;
                StringBuilder sb = new StringBuilder();
                sb.AppendLine(ChartComponent.Text);
                sb.AppendLine(string.Join("\t", series.Select(s => s.Text + " " + ChartComponent.PrimaryXAxis.Title + "\t" + s.Text + " " + ChartComponent.PrimaryYAxis.Title)));
                List<double[][]> columns = series.Select(s => Columns(s)).ToList();
                int rows = columns.Count == 0 ? 0 : columns.Max(c => c[0].Length);
                for (int r = 0; r < rows; r++)
                    sb.AppendLine(string.Join("\t", columns.Select(c => r < c[0].Length
                        ? c[0][r].ToString("G15") + "\t" + c[1][r].ToString("G15") : "\t")));
                File.WriteAllText(fileName, sb.ToString(), Encoding.UTF8);
            });
        }

        private static double[][] Columns(ChartSeries s)
        {
            if (s.Type != ChartSeriesType.Histogram)
                return new[] { s.Points.Select(p => p.X).ToArray(), s.Points.Select(p => p.YValues[0]).ToArray() };
            ChartControl.HistogramClasses(s, out double[] centers, out double[] counts, out _, out _);
            return new[] { centers, counts };
        }

        /// <summary>Writes a Word-readable RTF document holding the chart picture, under the
        /// chart title when withTitle is set.</summary>
        public bool ExportDocEx(string fileName, bool withTitle)
        {
            return Export(() =>
            {
                byte[] png;
                int w, h;
                using (Bitmap bmp = ChartComponent.GetImage())
                using (MemoryStream ms = new MemoryStream())
                {
                    bmp.Save(ms, ImageFormat.Png);
                    png = ms.ToArray();
                    w = bmp.Width;
                    h = bmp.Height;
                }
                StringBuilder sb = new StringBuilder(@"{\rtf1\ansi\deff0{\fonttbl{\f0 Arial;}}\f0\fs24 ");
                if (withTitle && !string.IsNullOrEmpty(ChartComponent.Text))
                {
                    foreach (char c in ChartComponent.Text)
                        sb.Append(c < 128 && c != '\\' && c != '{' && c != '}' ? c.ToString() : @"\u" + (short)c + "?");
                    sb.Append(@"\par ");
                }
                sb.AppendFormat(@"{{\pict\pngblip\picw{0}\pich{1}\picwgoal{2}\pichgoal{3} ", w, h, w * 15, h * 15);
                foreach (byte b in png) sb.Append(b.ToString("x2"));
                sb.Append(@"}\par }");
                File.WriteAllText(fileName, sb.ToString(), Encoding.ASCII);
            });
        }

        private static bool Export(Action write)
        {
            try
            {
                write();
                return true;
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException || ex is ArgumentException || ex is System.Runtime.InteropServices.ExternalException)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
                return false;
            }
        }
    }
}
