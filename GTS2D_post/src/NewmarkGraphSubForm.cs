/*
 * Draws time histories read through DBAdapter for the key in PLsifKey as line charts, with one Y
 * axis per quantity, and lets the user retitle the chart, reformat axis labels and export it to
 * Excel. A caller sets PLsifKey and Positive, then calls UpdateChart. UpdateChart runs
 * DefaultChartOption, AddChartData and SetChartAxis in that order, and the first two stop the
 * chain when they return false. AddChartData fills the shared _series list and the five MinMaxInfo
 * fields. SetMinMax pads those ranges, and SetChartAxis hands both to the ChartManager taken in
 * the constructor. The button handlers then work only on the series and axes already set up there.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Drawing;
using Syncfusion.Windows.Forms.Chart;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Tools;

using MAF.UI.Forms.Chart;
using MAF.UI.Attributes;
using GTS2D_adp;
using gdbAdapter;

namespace GTS2D_post
{
    /// <summary>
    /// Overrides ApplyLanguage from SFormBase to set localized captions; all chart work goes
    /// through the ChartManager wrapper of chtResult.
    /// </summary>
    public class NewmarkGraphSubForm : SFormBase
    {
        /// <summary>
        /// Win32 shell call that btnExcel_Click uses to open the exported workbook with its
        /// associated program; hwnd 0 gives no owner window and nShowcmd 1 shows the window
        /// normally.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("shell32.dll", EntryPoint = "ShellExecute")]
        public static extern int ShellExecute(
               int hwnd,
               String lpOperation,
               String lpFile,
               String lpParameters,
               String lpDirectory,
               int nShowcmd);

        #region Fileds
        private uint _POsifK;
        /// <summary>
        /// Key passed to GetPBcgrKeyListByPLsifK in AddChartData, so it must be set before
        /// UpdateChart.
        /// </summary>
        private uint _PLsifK;
        /// <summary>
        /// True draws the yield, acceleration, velocity and displacement series; false draws their
        /// minimum-value counterparts instead. Its negation is also passed to GetNewmarkData.
        /// </summary>
        private bool _bPositive = true;
        #endregion
        
        #region Properties
        /// <summary>
        /// Plain accessors over the fields above; set them before calling UpdateChart.
        /// </summary>
        public uint POsifKey  { get { return _POsifK; } set { _POsifK = value;} }
        public uint PLsifKey  { get { return _PLsifK; } set { _PLsifK = value;} }
        public bool Positive  { get { return _bPositive; } set { _bPositive = value;} }
        #endregion

        /// <summary>
        /// Assigned in DefualtChartInfo from chtResult.GetManager(); every chart call below goes
        /// through it, so nothing may use it before the constructor finishes.
        /// </summary>
        ChartManager _ChartManager;

        private IContainer components;
        private Label lbcGraphName;
        private TextBox txtGraphName;
        private Label lbcXName;
        private TextBox txtXName;
        private Label lbcYSize;
        private TextBox txtYSize;
        private Label lbcXSize;
        private TextBox txtXSize;
        private CheckBox chkX;
        private CheckBox chkY;
        private Button btnExcel;
        private Button btnCancel;
        private MIDASChartComponent chtResult;
        private Button btnRedraw;

        /// <summary>
        /// Series in chart order: for each PBcgr key with data, earthquake input, yield, angular
        /// acceleration, angular velocity, then displacement. Index i here becomes slot i in the
        /// ChartManager after SetSeriesData, which SetChartAxis and AddAxis depend on.
        /// </summary>
        private List<ChartSeries> _series = new List<ChartSeries>();
        /// <summary>
        /// Each starts inverted (Min = double.MaxValue, Max = double.MinValue) so the first sample
        /// compared replaces both bounds. X and Y1 feed the primary axes, and Y1 is shared by the
        /// earthquake and yield series; Y3 to Y5 feed the added axes for slots 2 to 4.
        /// </summary>
        private MinMaxInfo _chtMinMaxInfoX  = new MinMaxInfo(double.MaxValue, double.MinValue, 0);   // min, max, step
        private MinMaxInfo _chtMinMaxInfoY1 = new MinMaxInfo(double.MaxValue, double.MinValue, 0);   // min, max, step
        private MinMaxInfo _chtMinMaxInfoY3 = new MinMaxInfo(double.MaxValue, double.MinValue, 0);   // min, max, step
        private MinMaxInfo _chtMinMaxInfoY4 = new MinMaxInfo(double.MaxValue, double.MinValue, 0);   // min, max, step
        private MinMaxInfo _chtMinMaxInfoY5 = new MinMaxInfo(double.MaxValue, double.MinValue, 0);   // min, max, step

        /// <summary>
        /// InitializeComponent must run first because ApplyLanguage and DefualtChartInfo touch its
        /// controls; no data is loaded here, that waits for UpdateChart.
        /// </summary>
        public NewmarkGraphSubForm()
        {
            InitializeComponent();

            ApplyLanguage();
            DefualtChartInfo();
        }

        /// <summary>
        /// Replaces the captions set in InitializeComponent with localized text, including the draw
        /// button's label and the form title.
        /// </summary>
        protected override void ApplyLanguage()
        {
            lbcGraphName.Text = TM._LS("그래프 이름", "IDS_DYNA_THRESULTGRAPH_GRAPHTITLE");
            lbcXName.Text = TM._LS("X 축 이름", "IDS_DYNA_THRESULTGRAPH_XTITLE");
            lbcXSize.Text = TM._LS("X 축 소수점 자릿수", "IDS_DYNA_THRESULTGRAPH_XDECIMAL");
            lbcYSize.Text = TM._LS("Y 축 소수점 자릿수", "IDS_DYNA_THRESULTGRAPH_YDECIMAL");
            chkX.Text = TM._LS("지수", "IDS_DYNA_THRESULTGRAPH_INDEX");
            chkY.Text = TM._LS("지수", "IDS_DYNA_THRESULTGRAPH_INDEX");
            btnRedraw.Text = TM._LS("그리기", "IDS_DRAW");
            btnExcel.Text = TM._LS("Excel 출력하기", "IDS_DYNA_PRINT_CHART_EXCEL");
            btnCancel.Text = TM._LS("닫기", "IDS_CLOSE");
            Text = TM._LS("그래프", "IDS_GRAPH");
        }

        /// <summary>
        /// Stores the ChartManager and sets background brushes and black axis text and lines.
        /// </summary>
        private void DefualtChartInfo()
        {
            _ChartManager = chtResult.GetManager();

            chtResult.BackInterior = CommonParam.syncBrushChartBack;
            chtResult.ChartArea.BackInterior = CommonParam.syncBrushChartBack;
            chtResult.PrimaryXAxis.ForeColor = Color.Black;
            chtResult.PrimaryXAxis.LineType.ForeColor = Color.Black;
            chtResult.PrimaryYAxis.ForeColor = Color.Black;
            chtResult.PrimaryYAxis.LineType.ForeColor = Color.Black;
        }

        /// <summary>
        /// Returning before SetChartAxis when AddChartData fails leaves the series already in the
        /// chart in place.
        /// </summary>
        private void InitializeChart()
        {
            if (!DefaultChartOption()) return;
            if (!AddChartData()) return;
            SetChartAxis();
        }

        /// <summary>
        /// Always returns true; sets the title, hides symbols, legend, toolbar, tooltip and context
        /// menu, keeps zoom on, and names the primary axes for time and input motion.
        /// </summary>
        private bool DefaultChartOption()
        {
            _ChartManager.SetChartTitleName(TM._LS("활동변위량의 시각력도", "IDS_SWX_NEWMARK_ACTIVE_DISP"));
            _ChartManager.EnableAutoPlotPoint(false);
            _ChartManager.SetShowSymbol(false);
            _ChartManager.ShowLegend(false);

            _ChartManager.SetEnableToolbar(false);
            _ChartManager.EnableTooltip(false);
            _ChartManager.EnableContextMenu(false);
            _ChartManager.EnableZoom(true);

            _ChartManager.EnableEffectAutoHighlight(false);
            _ChartManager.SetYAxesLayoutMode(MAFChartAxesLayoutMode.AutoLayout);
            _ChartManager.EnablePrimaryXAxisInterlacedGrid(false);
            _ChartManager.EnablePrimaryYAxisInterlacedGrid(false);

            _ChartManager.SetXAxisPlotPoint(2);
            _ChartManager.SetYAxisPlotPoint(2);

            _ChartManager.SetChartAxisTitleName(TM._LS("시간(sec)", "IDS_SWX_NEWMARK_TIME"), TM._LS("입력지진동", "IDS_SWX_NEWMARK_EARTHQ"));
            return true;
        }

        /// <summary>
        /// Reads the PBcgr keys linked to _PLsifK and, for each, its time histories, building five
        /// series per key into _series and widening the min/max fields as it goes. Returns false
        /// when the database is not connected, no keys come back, or any GetPBcgr call fails. A key
        /// whose GetNewmarkData count is below 1 is skipped without error. SetMinMax runs once,
        /// after every key.
        /// </summary>
        private bool AddChartData()
        {
            DBAdapter adapater = DBAdapter.GetDocPoint();
            if (!adapater.isConnectDB())
                return false;

            uint[] PBcgrKeys = null;
            if (adapater.postAdapter.GetPBcgrKeyListByPLsifK(_PLsifK, out PBcgrKeys) < 1)
                return false;

            // Buffers passed by ref to GetNewmarkData for each key; the loops below read their
            // first nNewmarkCnt entries.
            List<double> ptrTime     = new List<double>();
            List<double> ptrEarthQ   = new List<double>();

            List<double> ptrYield    = new List<double>();
            List<double> ptrAccel    = new List<double>();
            List<double> ptrVel      = new List<double>();
            List<double> ptrDisp     = new List<double>();

            List<double> ptrYieldMin = new List<double>();
            List<double> ptrAccelMin = new List<double>();
            List<double> ptrVelMin   = new List<double>();
            List<double> ptrDispMin  = new List<double>();

            // Cleared only after the connection and key checks, so an early false leaves the
            // previous list untouched.
            _series.Clear();

            foreach (uint pbcg in PBcgrKeys)
            {
                T_PBCGR_CS pbcgrData = new T_PBCGR_CS();
                if (!adapater.postAdapter.GetPBcgr(pbcg, pbcgrData))
                    return false;

                // The returned count bounds the loops below; the inverted _bPositive flag and the
                // literal true are passed straight through.
                int nNewmarkCnt = adapater.postAdapter.GetNewmarkData(pbcg, pbcgrData.PNmrkK, !_bPositive, true,
                                                            ref ptrTime, ref ptrEarthQ, ref ptrYield,
                                                            ref ptrAccel, ref ptrVel, ref ptrDisp,
                                                            ref ptrYieldMin, ref ptrAccelMin, ref ptrVelMin, ref ptrDispMin);

                if (nNewmarkCnt < 1) continue;
                // Restarts at 0 for each key, so every key's series get the same colours:
                // earthquake 0, yield 1, acceleration 2, velocity 3, displacement 4, the same
                // numbers as the slots of the first key.
                int nColorIndex = 0;

                // Earthquake input is slot 0 of each key and is drawn whatever _bPositive is.
                ChartSeries series = new ChartSeries(TM._LS("입력지진동", "IDS_EARTHQ"));
                series.Text = series.Name;
                series.Type = ChartSeriesType.Line;
                series.Style.Border.Width = 3f;
                // Post-increment: uses brush 0 and leaves 1 for the yield pair.
                series.Style.Interior   = CommonParam.syncBrushRandomChartLine[nColorIndex++];

                for (int i = 0; i < nNewmarkCnt; i++)
                {
                    series.Points.Add(ptrTime[i], ptrEarthQ[i]);

                    // Earthquake values widen Y1 together with yield below because both are drawn
                    // on the primary Y axis.
                    if (_chtMinMaxInfoX.Min > ptrTime[i])    _chtMinMaxInfoX.Min = ptrTime[i];
                    if (_chtMinMaxInfoX.Max < ptrTime[i])    _chtMinMaxInfoX.Max = ptrTime[i];
                    if (_chtMinMaxInfoY1.Min > ptrEarthQ[i]) _chtMinMaxInfoY1.Min = ptrEarthQ[i];
                    if (_chtMinMaxInfoY1.Max < ptrEarthQ[i]) _chtMinMaxInfoY1.Max = ptrEarthQ[i];
                }

                _series.Add(series);

                // A normal and a minimum series are both built with one colour index, but only the
                // one matching _bPositive gets points and is added; the other is dropped. The same
                // pattern repeats for acceleration, velocity and displacement.
                series = new ChartSeries(TM._LS("항복진도", "IDS_SWX_NEWMARK_YIELD"));
                series.Text = series.Name;
                series.Type = ChartSeriesType.Line;
                series.Style.Border.Width = 3f;
                // No increment here: series and series_min share this brush, and the increment
                // happens on series_min's line.
                series.Style.Interior = CommonParam.syncBrushRandomChartLine[nColorIndex];

                ChartSeries series_min = new ChartSeries(TM._LS("항복진도 최소값", "IDS_SWX_NEWMARK_YIELD_MIN"));
                series_min.Text = series_min.Name;
                series_min.Type = ChartSeriesType.Line;
                series_min.Style.Border.Width = 3f;
                series_min.Style.Interior = CommonParam.syncBrushRandomChartLine[nColorIndex++];

                for (int i = 0; i < nNewmarkCnt; i++)
                {
                    if (_bPositive)
                    {
                        series.Points.Add(ptrTime[i], ptrYield[i]);
                        if (_chtMinMaxInfoY1.Min > ptrYield[i]) _chtMinMaxInfoY1.Min = ptrYield[i];
                        if (_chtMinMaxInfoY1.Max < ptrYield[i]) _chtMinMaxInfoY1.Max = ptrYield[i];
                    }
                    else
                    {
                        series_min.Points.Add(ptrTime[i], ptrYieldMin[i]);
                        if (_chtMinMaxInfoY1.Min > ptrYieldMin[i]) _chtMinMaxInfoY1.Min = ptrYieldMin[i];
                        if (_chtMinMaxInfoY1.Max < ptrYieldMin[i]) _chtMinMaxInfoY1.Max = ptrYieldMin[i];
                    }
                }

                // Exactly one of the pair is added, which keeps five entries per key so slot
                // numbers stay fixed.
                if (_bPositive)  _series.Add(series);
                else _series.Add(series_min);
                
                // Acceleration bounds go to Y3, the range of the axis added for slot 2.
                series = new ChartSeries(TM._LS("각가속도", "IDS_SWX_NEWMARK_ACCELANG"));
                series.Text = series.Name;
                series.Type = ChartSeriesType.Line;
                series.Style.Border.Width = 3f;
                series.Style.Interior = CommonParam.syncBrushRandomChartLine[nColorIndex];

                series_min = new ChartSeries(TM._LS("각가속도 최소값", "IDS_SWX_NEWMARK_ACCELANG_MIN"));
                series_min.Text = series_min.Name;
                series_min.Type = ChartSeriesType.Line;
                series_min.Style.Border.Width = 3f;
                series_min.Style.Interior = CommonParam.syncBrushRandomChartLine[nColorIndex++];

                for (int i = 0; i < nNewmarkCnt; i++)
                {
                    if (_bPositive)
                    {
                        series.Points.Add(ptrTime[i], ptrAccel[i]);
                        if (_chtMinMaxInfoY3.Min > ptrAccel[i]) _chtMinMaxInfoY3.Min = ptrAccel[i];
                        if (_chtMinMaxInfoY3.Max < ptrAccel[i]) _chtMinMaxInfoY3.Max = ptrAccel[i];
                    }
                    else
                    {
                        series_min.Points.Add(ptrTime[i], ptrAccelMin[i]);
                        if (_chtMinMaxInfoY3.Min > ptrAccelMin[i]) _chtMinMaxInfoY3.Min = ptrAccelMin[i];
                        if (_chtMinMaxInfoY3.Max < ptrAccelMin[i]) _chtMinMaxInfoY3.Max = ptrAccelMin[i];
                    }
                }

                if (_bPositive)  _series.Add(series);
                else _series.Add(series_min);

                // Velocity bounds go to Y4, the range of the axis added for slot 3.
                series = new ChartSeries(TM._LS("각속도", "IDS_SWX_NEWMARK_VELANG"));
                series.Text = series.Name;
                series.Type = ChartSeriesType.Line;
                series.Style.Border.Width = 3f;
                series.Style.Interior = CommonParam.syncBrushRandomChartLine[nColorIndex];

                series_min = new ChartSeries(TM._LS("각속도 최소값", "IDS_SWX_NEWMARK_VELANG_MIN"));
                series_min.Text = series_min.Name;
                series_min.Type = ChartSeriesType.Line;
                series_min.Style.Border.Width = 3f;
                series_min.Style.Interior = CommonParam.syncBrushRandomChartLine[nColorIndex++];

                for (int i = 0; i < nNewmarkCnt; i++)
                {
                    if (_bPositive)
                    {
                        series.Points.Add(ptrTime[i], ptrVel[i]);
                        if (_chtMinMaxInfoY4.Min > ptrVel[i]) _chtMinMaxInfoY4.Min = ptrVel[i];
                        if (_chtMinMaxInfoY4.Max < ptrVel[i]) _chtMinMaxInfoY4.Max = ptrVel[i];
                    }
                    else
                    {
                        series_min.Points.Add(ptrTime[i], ptrVelMin[i]);
                        if (_chtMinMaxInfoY4.Min > ptrVelMin[i]) _chtMinMaxInfoY4.Min = ptrVelMin[i];
                        if (_chtMinMaxInfoY4.Max < ptrVelMin[i]) _chtMinMaxInfoY4.Max = ptrVelMin[i];
                    }
                }

                if (_bPositive) _series.Add(series);
                else _series.Add(series_min);

                // Displacement bounds go to Y5, the range of the axis added for slot 4.
                series = new ChartSeries(TM._LS("활동변위량", "IDS_SWX_NEWMARK_DISP"));
                series.Text = series.Name;
                series.Type = ChartSeriesType.Line;
                series.Style.Border.Width = 3f;
                series.Style.Interior = CommonParam.syncBrushRandomChartLine[nColorIndex];

                series_min = new ChartSeries(TM._LS("활동변위량 최소값", "IDS_SWX_NEWMARK_DISP_MIN"));
                series_min.Text = series_min.Name;
                series_min.Type = ChartSeriesType.Line;
                series_min.Style.Border.Width = 3f;
                series_min.Style.Interior = CommonParam.syncBrushRandomChartLine[nColorIndex++];

                for (int i = 0; i < ptrTime.Count; i++)
                {
                    if (_bPositive)
                    {
                        series.Points.Add(ptrTime[i], ptrDisp[i]);
                        if (_chtMinMaxInfoY5.Min > ptrDisp[i]) _chtMinMaxInfoY5.Min = ptrDisp[i];
                        if (_chtMinMaxInfoY5.Max < ptrDisp[i]) _chtMinMaxInfoY5.Max = ptrDisp[i];
                    }
                    else
                    {
                        series_min.Points.Add(ptrTime[i], ptrDispMin[i]);
                        if (_chtMinMaxInfoY5.Min > ptrDispMin[i]) _chtMinMaxInfoY5.Min = ptrDispMin[i];
                        if (_chtMinMaxInfoY5.Max < ptrDispMin[i]) _chtMinMaxInfoY5.Max = ptrDispMin[i];
                    }
                }

                if (_bPositive) _series.Add(series);
                else _series.Add(series_min);
            }

            // Runs after all keys, so padding applies to the combined range of every key rather
            // than to each key.
            SetMinMax();
            return true;
        }

        /// <summary>
        /// Creates a vertical axis with the given range and title, registers it with the chart and
        /// binds the series at index to it. It also sets that series' brush to
        /// syncBrushRandomChartLine[index], which for slots 2 to 4 is the brush AddChartData gave
        /// the first key. Zoom is off on the axis, as on the primary axes.
        /// </summary>
        private void AddAxis(string strName, MinMaxInfo info, int index)
        {
            ChartAxis primaryAuxYAxis = new ChartAxis();
            
            primaryAuxYAxis.ValueType = ChartValueType.Double;
            // info is used as the range directly, so SetMinMax must already have padded it;
            // AddChartData ensures that before SetChartAxis runs.
            primaryAuxYAxis.Range = info;
            primaryAuxYAxis.LocationType = ChartAxisLocationType.Auto;
            primaryAuxYAxis.HidePartialLabels = true;
            primaryAuxYAxis.LabelIntersectAction = ChartLabelIntersectAction.Wrap;
            primaryAuxYAxis.OpposedPosition = false;
            primaryAuxYAxis.Orientation = ChartOrientation.Vertical;
            primaryAuxYAxis.Font = CommonParam.chartFont;
            primaryAuxYAxis.ForeColor = Color.Black;
            primaryAuxYAxis.GridLineType.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            primaryAuxYAxis.GridLineType.ForeColor = Color.FromArgb(182, 182, 183);
            primaryAuxYAxis.GridLineType.Width = 0.5F;
            primaryAuxYAxis.LineType.ForeColor = Color.FromArgb(182, 182, 183);
            primaryAuxYAxis.TickColor = Color.FromArgb(182, 182, 183);
            primaryAuxYAxis.TitleColor = System.Drawing.SystemColors.ControlText;
            primaryAuxYAxis.TitleFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            primaryAuxYAxis.Title = strName;
            primaryAuxYAxis.ZoomActions = ChartZoomingAction.None;
            
            _ChartManager.GetAxes().Add(primaryAuxYAxis);

            _ChartManager[index].YAxis = primaryAuxYAxis;
            _ChartManager[index].Style.Interior = CommonParam.syncBrushRandomChartLine[index];
        }

        /// <summary>
        /// Formats the primary axes, replaces the chart's series with _series, applies the X and Y1
        /// ranges to the primary axes and adds one axis per slot from 2 on. Returns false if
        /// SetSeriesData fails, before any range is applied; InitializeChart ignores the result.
        /// </summary>
        private bool SetChartAxis()
        {
            ChartAxis primaryXAxis = _ChartManager.GetPrimaryXAxis();
            ChartAxis primaryYAxis = _ChartManager.GetPrimaryYAxis();

            Font font = CommonParam.chartFont;

            primaryXAxis.Font = font;
            primaryYAxis.Font = font;

            primaryXAxis.DrawGrid = false;    // X축에 대한 GridLine 없이 한다.
            primaryXAxis.ZoomActions = ChartZoomingAction.None;
            primaryYAxis.ZoomActions = ChartZoomingAction.None;

            // Clearing first stops series from an earlier UpdateChart from staying in the chart
            // next to the new ones.
            _ChartManager.ChartSeriesClear();

            if (!_ChartManager.SetSeriesData(_series))
                return false;

            _ChartManager.SetChartAxisMinMaxInfo(_chtMinMaxInfoX, _chtMinMaxInfoY1);

            // Indexed by slot; entries 0 and 1 are never read because the loop starts at 2.
            string[] tName =
            {
                "", "",
                TM._LS("각가속도", "IDS_SWX_NEWMARK_ACCELANG"),
                TM._LS("각속도", "IDS_SWX_NEWMARK_VELANG"),
                TM._LS("활동변위량", "IDS_SWX_NEWMARK_DISP")
            };

            MinMaxInfo[] patMinMax =
            {
                null, null,
                _chtMinMaxInfoY3,
                _chtMinMaxInfoY4,
                _chtMinMaxInfoY5
            };

            // Slots 0 and 1 share the primary Y axis, so new axes start at 2. The arrays hold five
            // entries; with more than one PBcgr key the later series reuse the axis of their slot.
            for (int i = 2; i < _series.Count; i++)
            {
                // Example with two keys: _series has 10 entries, slots 2 to 4 get new axes, slots
                // 5 and 6 take the axes of slots 0 and 1, and slots 7, 8 and 9 take those of slots
                // 2, 3 and 4 (7 % 5 = 2).
                if (i < tName.Length) AddAxis(tName[i], patMinMax[i], i);
                else _ChartManager[i].YAxis = _ChartManager[i % tName.Length].YAxis;
            }
            return true;
        }

        /// <summary>
        /// Public entry point: builds the chart from the current PLsifKey and Positive, then fills
        /// the edit boxes with the default title, X-axis name and 2 decimal places. The boxes are
        /// overwritten on each call, and their values only reach the chart when Redraw is clicked.
        /// </summary>
        public void UpdateChart()
        {
            InitializeChart();

            txtGraphName.Text = TM._LS("활동변위량의 시각력도", "IDS_SWX_NEWMARK_ACTIVE_DISP");
            txtXName.Text = TM._LS("시간(sec)", "IDS_SWX_NEWMARK_TIME");
            txtXSize.Text = "2";
            txtYSize.Text = "2";
        }

        /// <summary>
        /// Writes the chart as a GIF through the ChartManager; an empty path returns without
        /// writing anything.
        /// </summary>
        public void CreateImage(string strFilePath)
        {
            if (strFilePath == "") return ;
            _ChartManager.ExportGIF(strFilePath);
        }

        /// <summary>
        /// Sets each Interval to a tenth of its span, then widens each Y range by one interval on
        /// both sides; X is not padded. Example: Y1 from -0.3 to 0.5 gives interval 0.08 and a
        /// range of -0.38 to 0.58. If every value is 0.2, the span stays 0 after padding and
        /// becomes -0.8 to 1.2.
        /// </summary>
        private void SetMinMax()
        {
            _chtMinMaxInfoX.Interval  = (_chtMinMaxInfoX.Max - _chtMinMaxInfoX.Min) / 10;
            _chtMinMaxInfoY1.Interval = (_chtMinMaxInfoY1.Max - _chtMinMaxInfoY1.Min) / 10;
            _chtMinMaxInfoY3.Interval = (_chtMinMaxInfoY3.Max - _chtMinMaxInfoY3.Min) / 10;
            _chtMinMaxInfoY4.Interval = (_chtMinMaxInfoY4.Max - _chtMinMaxInfoY4.Min) / 10;
            _chtMinMaxInfoY5.Interval = (_chtMinMaxInfoY5.Max - _chtMinMaxInfoY5.Min) / 10;

            // Interval is taken before Max and Min move, so the padding is 10% of the data span,
            // not of the padded span.
            _chtMinMaxInfoY1.Max += _chtMinMaxInfoY1.Interval;
            _chtMinMaxInfoY3.Max += _chtMinMaxInfoY3.Interval;
            _chtMinMaxInfoY4.Max += _chtMinMaxInfoY4.Interval;
            _chtMinMaxInfoY5.Max += _chtMinMaxInfoY5.Interval;

            _chtMinMaxInfoY1.Min -= _chtMinMaxInfoY1.Interval;
            _chtMinMaxInfoY3.Min -= _chtMinMaxInfoY3.Interval;
            _chtMinMaxInfoY4.Min -= _chtMinMaxInfoY4.Interval;
            _chtMinMaxInfoY5.Min -= _chtMinMaxInfoY5.Interval;

            // In this case Interval stays 0; only the bounds are widened by 1 each way.
            if (Math.Abs(_chtMinMaxInfoY1.Max - _chtMinMaxInfoY1.Min) < 1e-13)
            {
                _chtMinMaxInfoY1.Max += 1;
                _chtMinMaxInfoY1.Min += -1;
            }

            if (Math.Abs(_chtMinMaxInfoY3.Max - _chtMinMaxInfoY3.Min) < 1e-13)
            {
                _chtMinMaxInfoY3.Max += 1;
                _chtMinMaxInfoY3.Min += -1;
            }

            if (Math.Abs(_chtMinMaxInfoY4.Max - _chtMinMaxInfoY4.Min) < 1e-13)
            {
                _chtMinMaxInfoY4.Max += 1;
                _chtMinMaxInfoY4.Min += -1;
            }

            if (Math.Abs(_chtMinMaxInfoY5.Max - _chtMinMaxInfoY5.Min) < 1e-13)
            {
                _chtMinMaxInfoY5.Max += 1;
                _chtMinMaxInfoY5.Min += -1;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Applies the edit boxes to the chart: title and X-axis name first, then decimal places.
        /// The title change happens before the number checks, so it stays even when a value is
        /// rejected. Both numbers are parsed before any axis changes, so a bad Y value leaves the X
        /// axis untouched too.
        /// </summary>
        private void btnRedraw_Click(object sender, EventArgs e)
        {
            _ChartManager.SetChartTitleName(txtGraphName.Text);
            // The Y title is always the localized input-motion name; no edit box changes it.
            _ChartManager.SetChartAxisTitleName(txtXName.Text, TM._LS("입력지진동", "IDS_SWX_NEWMARK_EARTHQ"));

            int nXAxis = 0;
            int nYAxis = 0;

            if (!int.TryParse(txtXSize.Text, out nXAxis))
            {
                MessageBox.Show(TM._LS("X 축 소수점 자릿수 값이 올바르지 않습니다.", "IDS_SWX_NEWMARK_X_AXIS_ERROR"), DBAdapter.GetProductName());
                return;
            }

            if (!int.TryParse(txtYSize.Text, out nYAxis))
            {
                MessageBox.Show(TM._LS("Y 축 소수점 자릿수 값이 올바르지 않습니다.", "IDS_SWX_NEWMARK_Y_AXIS_ERROR"), DBAdapter.GetProductName());
                return;
            }

            bool bXIndex = chkX.Checked;
            bool bYIndex = chkY.Checked;

            // Checked gives an exponential format such as "e2" (two decimals, e.g. 1.23e+004);
            // unchecked clears the format and rounds to that many places. Only the X axis of
            // series 0 is set.
            if (bXIndex) _ChartManager[0].XAxis.Format = string.Format("e{0}", nXAxis);
            else
            {
                _ChartManager[0].XAxis.Format = string.Format("");
                _ChartManager[0].XAxis.RoundingPlaces = nXAxis;
            }

            // Applied to the Y axis of every series, so the primary axis and each added axis get
            // the same format; shared axes are simply set more than once.
            if (bYIndex)
            {
                for (int i = 0; i < _ChartManager.GetSeriesCount(); i++)
                {
                    _ChartManager[i].YAxis.Format = string.Format("e{0}", nYAxis);
                }
            }
            else
            {
                for (int i = 0; i < _ChartManager.GetSeriesCount(); i++)
                {
                    _ChartManager[i].YAxis.Format = string.Format("");
                    _ChartManager[i].YAxis.RoundingPlaces = nYAxis;
                }
            }
        }

        /// <summary>
        /// Asks for an .xls path, exports data and plot area through ExportExcelEx and opens the
        /// file on success; cancelling the dialog does nothing.
        /// </summary>
        private void btnExcel_Click(object sender, EventArgs e)
        {
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter     = @"Excel File (*.xls)|*.xls";
            dlg.DefaultExt = "xls";

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                Cursor = Cursors.WaitCursor;

                // The file is opened only when the export reports success (where shell32 is there:
                // under Mono it stays written, unopened). The wait cursor is reset afterward, but
                // not if an exception is thrown.
                if (_ChartManager.ExportExcelEx(dlg.FileName, MAFExcelChartType.DataAndPlotAreaChart, true, true))
                    try { ShellExecute(0, "open", dlg.FileName, "", "", 1); } catch (DllNotFoundException) { }

                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Disposes the designer container only when called with disposing true, then lets the base
        /// class release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: controls and positions, chart styling, and the Click handlers for
        /// Excel, Close and Redraw. Captions set here are replaced by ApplyLanguage, and the chart
        /// title is looked up with TM._LS from a resource id alone.
        /// </summary>
        private void InitializeComponent()
        {
            lbcGraphName = new Label();
            txtGraphName = new TextBox();
            lbcXName = new Label();
            txtXName = new TextBox();
            lbcYSize = new Label();
            txtYSize = new TextBox();
            lbcXSize = new Label();
            txtXSize = new TextBox();
            chkX = new CheckBox();
            chkY = new CheckBox();
            btnExcel = new Button();
            btnCancel = new Button();
            chtResult = new MIDASChartComponent();
            btnRedraw = new Button();
            SuspendLayout();

            lbcGraphName.AutoSize = true;
            lbcGraphName.Location = new Point(12, 21);
            lbcGraphName.Name = "lbcGraphName";
            lbcGraphName.Size = new Size(69, 12);
            lbcGraphName.TabIndex = 17;
            lbcGraphName.Text = "그래프 이름";

            txtGraphName.Location = new Point(147, 18);
            txtGraphName.Name = "txtGraphName";
            txtGraphName.Size = new Size(168, 21);
            txtGraphName.TabIndex = 18;

            lbcXName.AutoSize = true;
            lbcXName.Location = new Point(12, 48);
            lbcXName.Name = "lbcXName";
            lbcXName.Size = new Size(57, 12);
            lbcXName.TabIndex = 20;
            lbcXName.Text = "X 축 이름";

            txtXName.Location = new Point(147, 45);
            txtXName.Name = "txtXName";
            txtXName.Size = new Size(168, 21);
            txtXName.TabIndex = 21;

            lbcYSize.AutoSize = true;
            lbcYSize.Location = new Point(355, 48);
            lbcYSize.Name = "lbcYSize";
            lbcYSize.Size = new Size(109, 12);
            lbcYSize.TabIndex = 24;
            lbcYSize.Text = "Y 축 소수점 자리수";

            txtYSize.Location = new Point(483, 45);
            txtYSize.Name = "txtYSize";
            txtYSize.Size = new Size(57, 21);
            txtYSize.TabIndex = 25;
            txtYSize.TextAlign = HorizontalAlignment.Right;

            lbcXSize.AutoSize = true;
            lbcXSize.Location = new Point(355, 21);
            lbcXSize.Name = "lbcXSize";
            lbcXSize.Size = new Size(109, 12);
            lbcXSize.TabIndex = 22;
            lbcXSize.Text = "X 축 소수점 자릿수";

            txtXSize.Location = new Point(483, 18);
            txtXSize.Name = "txtXSize";
            txtXSize.Size = new Size(57, 21);
            txtXSize.TabIndex = 23;
            txtXSize.TextAlign = HorizontalAlignment.Right;

            chkX.AutoSize = true;
            chkX.Location = new Point(546, 20);
            chkX.Name = "chkX";
            chkX.Size = new Size(48, 16);
            chkX.TabIndex = 26;
            chkX.Text = "지수";
            chkX.UseVisualStyleBackColor = true;

            chkY.AutoSize = true;
            chkY.Location = new Point(546, 47);
            chkY.Name = "chkY";
            chkY.Size = new Size(48, 16);
            chkY.TabIndex = 27;
            chkY.Text = "지수";
            chkY.UseVisualStyleBackColor = true;

            btnExcel.Location = new Point(619, 43);
            btnExcel.Name = "btnExcel";
            btnExcel.Size = new Size(132, 22);
            btnExcel.TabIndex = 28;
            btnExcel.Text = "Excel 출력하기";
            btnExcel.UseVisualStyleBackColor = true;
            btnExcel.Click += new EventHandler(btnExcel_Click);

            btnCancel.Location = new Point(619, 589);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(133, 22);
            btnCancel.TabIndex = 29;
            btnCancel.Text = "닫기";
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += new EventHandler(btnCancel_Click);

            chtResult.AutoHighlight = true;
            chtResult.BackColor = SystemColors.Control;
            chtResult.BackInterior = new BrushInfo(Color.White);
            chtResult.ChartArea.AutoScale = true;
            chtResult.ChartArea.BackInterior = new BrushInfo(Color.Transparent);
            chtResult.ChartAreaMargins = new ChartMargins(10, 10, 10, 10);
            chtResult.ChartInterior = new BrushInfo(Color.Transparent);
            chtResult.ChartTitleName = "chart title";
            chtResult.DisplaySeriesContextMenu = false;
            chtResult.EnableXZooming = true;
            chtResult.EnableYZooming = true;
            chtResult.Legend.Location = new Point(680, 54);
            chtResult.Legends.Add(chtResult.Legend);
            chtResult.LegendsPlacement = ChartPlacement.Outside;
            chtResult.Location = new Point(14, 72);
            chtResult.Name = "chtResult";
            chtResult.PrimaryXAxis.EdgeLabelsDrawingMode = ChartAxisEdgeLabelsDrawingMode.ClippingProtection;
            chtResult.PrimaryXAxis.GridLineType.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            chtResult.PrimaryXAxis.GridLineType.ForeColor = Color.FromArgb(182, 182, 183);
            chtResult.PrimaryXAxis.GridLineType.Width = 0.5F;
            chtResult.PrimaryXAxis.LineType.ForeColor = Color.FromArgb(182, 182, 183);
            chtResult.PrimaryXAxis.RangePaddingType = ChartAxisRangePaddingType.None;
            chtResult.PrimaryXAxis.TickColor = Color.FromArgb(182, 182, 183);
            chtResult.PrimaryXAxis.TitleColor = SystemColors.ControlText;
            chtResult.PrimaryXAxis.TitleFont = new Font("Tahoma", 8F);
            chtResult.PrimaryYAxis.EdgeLabelsDrawingMode = ChartAxisEdgeLabelsDrawingMode.ClippingProtection;
            chtResult.PrimaryYAxis.GridLineType.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            chtResult.PrimaryYAxis.GridLineType.ForeColor = Color.FromArgb(182, 182, 183);
            chtResult.PrimaryYAxis.GridLineType.Width = 0.5F;
            chtResult.PrimaryYAxis.LineType.ForeColor = Color.FromArgb(182, 182, 183);
            chtResult.PrimaryYAxis.TickColor = Color.FromArgb(182, 182, 183);
            chtResult.PrimaryYAxis.TitleColor = SystemColors.ControlText;
            chtResult.PrimaryYAxis.TitleFont = new Font("Tahoma", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            chtResult.ShadowColor = new BrushInfo(Color.FromArgb(155, 169, 169, 169));
            chtResult.Size = new Size(737, 503);
            chtResult.TabIndex = 30;
            chtResult.Title.Name = TM._LS("IDS_SWX_PROP_DIAGRAM_DIR_DEFAULT");
            chtResult.Titles.Add(chtResult.Title);
            chtResult.ZoomOutIncrement = 1.5;

            btnRedraw.Location = new Point(619, 16);
            btnRedraw.Name = "btnRedraw";
            btnRedraw.Size = new Size(132, 22);
            btnRedraw.TabIndex = 31;
            btnRedraw.Text = "다시 그리기";
            btnRedraw.UseVisualStyleBackColor = true;
            btnRedraw.Click += new EventHandler(btnRedraw_Click);

            AutoScaleDimensions = new SizeF(7F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(763, 621);
            Controls.Add(btnRedraw);
            Controls.Add(chtResult);
            Controls.Add(btnCancel);
            Controls.Add(btnExcel);
            Controls.Add(chkY);
            Controls.Add(chkX);
            Controls.Add(lbcYSize);
            Controls.Add(txtYSize);
            Controls.Add(lbcXSize);
            Controls.Add(txtXSize);
            Controls.Add(lbcXName);
            Controls.Add(txtXName);
            Controls.Add(lbcGraphName);
            Controls.Add(txtGraphName);
            Name = "NewmarkGraphSubForm";
            Text = "NewmarkGraphSubForm";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
