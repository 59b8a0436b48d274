/*
 * Plots extracted result values as line series, one per lambda value, on a resizable chart form. A
 * caller passes key/name sets and a component id through SetData. The chart's Load event, or a
 * later RedrawGraph call, then runs Initialize. Initialize reads from the database adapter, builds
 * X-axis labels from extraction-point names, gathers one list of values per lambda and hands the
 * series to the chart manager. SetData has to run before the chart loads, because Initialize
 * iterates the stored key list, and nothing is drawn while no database is connected.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using GTS2D_adp;

namespace GTS2D_post
{
    public class SoliExtractResultGraphForm : GTS2D_adp.SFormBase
    {
        #region 멤버변수

        private System.ComponentModel.IContainer components;
        private MAF.UI.Forms.Chart.MIDASChartComponent _chart;
        private MAF.UI.Forms.Chart.ChartManager _chartManager;
        /// <summary>
        /// Component id passed to every extraction-point lookup in Initialize.
        /// </summary>
        private uint _CompID;
        /// <summary>
        /// Holds the caller's list itself rather than a copy, so changes the caller makes to it
        /// show up on the next RedrawGraph.
        /// </summary>
        private List<T_KEY_NAME_SET> _aKeyset = null;

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this._chart = new MAF.UI.Forms.Chart.MIDASChartComponent();
            this.SuspendLayout();
            // 
            // _chart
            // 
            this._chart.AutoHighlight = true;
            this._chart.BackColor = System.Drawing.SystemColors.Control;
            this._chart.BackInterior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.White);
            this._chart.ChartArea.AutoScale = true;
            this._chart.ChartArea.BackInterior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.Transparent);
            this._chart.ChartAreaMargins = new Syncfusion.Windows.Forms.Chart.ChartMargins(10, 10, 10, 10);
            this._chart.ChartInterior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.Transparent);
            this._chart.ChartTitleName = "";
            this._chart.DisplaySeriesContextMenu = false;
            this._chart.Dock = System.Windows.Forms.DockStyle.Fill;
            this._chart.EnableXZooming = true;
            this._chart.EnableYZooming = true;
            this._chart.Legend.Location = new System.Drawing.Point(743, 54);
            this._chart.Legend.Visible = false;
            this._chart.Legends.Add(this._chart.Legend);
            this._chart.LegendsPlacement = Syncfusion.Windows.Forms.Chart.ChartPlacement.Outside;
            this._chart.Location = new System.Drawing.Point(0, 0);
            this._chart.Name = "_chart";
            this._chart.PrimaryXAxis.EdgeLabelsDrawingMode = Syncfusion.Windows.Forms.Chart.ChartAxisEdgeLabelsDrawingMode.Shift;
            this._chart.PrimaryXAxis.GridLineType.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            this._chart.PrimaryXAxis.GridLineType.ForeColor = System.Drawing.Color.FromArgb(182, 182, 183);
            this._chart.PrimaryXAxis.GridLineType.Width = 0.5F;
            this._chart.PrimaryXAxis.HidePartialLabels = true;
            this._chart.PrimaryXAxis.LineType.ForeColor = System.Drawing.Color.FromArgb(182, 182, 183);
            this._chart.PrimaryXAxis.RangePaddingType = Syncfusion.Windows.Forms.Chart.ChartAxisRangePaddingType.None;
            this._chart.PrimaryXAxis.TickColor = System.Drawing.Color.FromArgb(182, 182, 183);
            this._chart.PrimaryXAxis.TitleColor = System.Drawing.SystemColors.ControlText;
            this._chart.PrimaryXAxis.TitleFont = new System.Drawing.Font("Tahoma", 8F);
            this._chart.PrimaryYAxis.EdgeLabelsDrawingMode = Syncfusion.Windows.Forms.Chart.ChartAxisEdgeLabelsDrawingMode.Shift;
            this._chart.PrimaryYAxis.GridLineType.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            this._chart.PrimaryYAxis.GridLineType.ForeColor = System.Drawing.Color.FromArgb(182, 182, 183);
            this._chart.PrimaryYAxis.GridLineType.Width = 0.5F;
            this._chart.PrimaryYAxis.HidePartialLabels = true;
            this._chart.PrimaryYAxis.LineType.ForeColor = System.Drawing.Color.FromArgb(182, 182, 183);
            this._chart.PrimaryYAxis.TickColor = System.Drawing.Color.FromArgb(182, 182, 183);
            this._chart.PrimaryYAxis.TitleColor = System.Drawing.SystemColors.ControlText;
            this._chart.PrimaryYAxis.TitleFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._chart.ShadowColor = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.FromArgb(155, 169, 169, 169));
            this._chart.Size = new System.Drawing.Size(800, 600);
            this._chart.TabIndex = 1;
            this._chart.Title.Name = GTS2D_adp.TM._LS("IDS_SWX_PROP_DIAGRAM_DIR_DEFAULT");
            this._chart.ZoomOutIncrement = 1.5;
            this._chart.Load += new System.EventHandler(this.FormLoad);
            // 
            // SoliExtractResultGraphForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Controls.Add(this._chart);
            this.Name = "SoliExtractResultGraphForm";
            this.NDlgType = MLib.MFormBaseType.FORM_RESIZING_MODE;
            this.Text = "ExtractResultGraph_Soli";
            this.ResumeLayout(false);

        }
        #endregion

        #region 생성자/폼로드

        /// <summary>
        /// 폼 생성자
        /// </summary>
        /// 
        public SoliExtractResultGraphForm()
        {
            InitializeComponent();
            ApplyLanguage();
            // Taken only after InitializeComponent has created _chart; every later axis, legend
            // and series setting goes through this manager.
            _chartManager = _chart.GetManager();

            //Chart Color Settings
            this._chart.BackInterior = CommonParam.syncBrushChartBack;
            // These colours replace the designer values set in InitializeComponent.
            this._chart.ChartArea.BackInterior = CommonParam.syncBrushChartBack;
            this._chart.PrimaryXAxis.ForeColor = Color.Black;
            this._chart.PrimaryXAxis.LineType.ForeColor = Color.Black;
            this._chart.PrimaryYAxis.ForeColor = Color.Black;
            this._chart.PrimaryYAxis.LineType.ForeColor = Color.Black;
        }

        protected override void ApplyLanguage()
        {
            // 폼 타이틀
            this.Text = TM._LS("IDS_POST_EXTRARESULTGRAPH"); ;
        }

        /// <summary>
        /// 폼 로드 이벤트
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormLoad(object sender, EventArgs e)
        {
            Initialize();
        }

        #endregion

        /// <summary>
        /// 그래프로 보여질 key 값 셋
        /// </summary>
        /// <param name="keyList"></param>
        public void SetData(ref List<T_KEY_NAME_SET> keyList, uint iCompID)
        {
            // Only stores the inputs; nothing is redrawn until the chart loads or RedrawGraph is
            // called.
            this._aKeyset = keyList;
            this._CompID = iCompID;
        }

        public void RedrawGraph()
        {
            // Rebuilds the whole graph from the stored keys, for example after a new SetData call.
            Initialize();
        }

        /// <summary>
        /// 그래프그리기
        /// </summary>
        private void Initialize()
        {
            DBAdapter docPoint = DBAdapter.GetDocPoint();

            // Without a connection the method leaves the chart as it was.
            if (!docPoint.isConnectDB())
            {
                return;
            }

            //시리즈그래프 생성
            List<Syncfusion.Windows.Forms.Chart.ChartSeries> lVecSeries = new List<Syncfusion.Windows.Forms.Chart.ChartSeries>();
            lVecSeries.Clear();

            List<string> lVecPVStr = new List<string>();
            Dictionary<double, List<double>> lDicPOSif = new Dictionary<double, List<double>>();
            List<string> lVecLamda = new List<string>();
            foreach (T_KEY_NAME_SET oKeySet in _aKeyset)
            {
                List<uint> lveciPVsifK = new List<uint>();
                List<string> lvecszPVName = new List<string>();
                // Fills the key and name lists and returns how many extraction points the key has;
                // keys with none add nothing to the graph.
                int iPVcount = docPoint.postAdapter.GetExtractPVtifKeyListByPOsifResultType(oKeySet.Key, _CompID, lveciPVsifK, lvecszPVName);
                if (iPVcount >= 1)
                {
                    // X-axis labels come only from the first key with extraction points. Every other
                    // lambda's values are plotted against these labels by position.
                    if (lVecLamda.Count == 0)
                    {
                        foreach (string szPVName in lvecszPVName)
                        {
                            // A name such as "P1[Step=3]" splits into "P1", "Step", "3" and "", so
                            // index 2 gives the label "3"; ultimate-displacement entries get no
                            // label.
                            string[] satType = szPVName.Split('[', '=', ']');
                            if (satType[0].Trim() != "Ultimate Displacement(Maximum Possible)")
                                lVecPVStr.Add(satType[2]);
                        }
                    }

                    // A name such as "Case (0.5)" splits into "Case ", "0.5" and "", so index 1 is
                    // the lambda text "0.5".
                    string[] vecNameToLamda = oKeySet.Name.Split('(', ')');
                    lVecLamda.Add(vecNameToLamda[1]);
                    double dLamdaValue = 0;
                    // If parsing fails, dLamdaValue ends up 0.
                    double.TryParse(vecNameToLamda[1], out dLamdaValue);
                    // The dictionary is keyed by the parsed lambda. A key whose name gives a number
                    // already seen is skipped. Unparsable names all fall back to 0, so only the
                    // first of them is drawn.
                    if (lDicPOSif.ContainsKey(dLamdaValue))
                        continue;
                    lDicPOSif.Add(dLamdaValue, new List<double>());
                    uint[] aiPLsifK;
                    // Value keys for this result key; each value becomes one point, in the order
                    // the keys are returned.
                    int iPLCount = docPoint.postAdapter.GetPLsifKeyListByPOsifK(oKeySet.Key, out aiPLsifK);
                    gdbAdapter.T_PLSIF_CS tPLsif = new gdbAdapter.T_PLSIF_CS();
                    for (int i = 0; i < iPLCount; ++i)
                    {
                        // One struct is reused for every read, which is fine because dSetValue is
                        // copied out before the next call. A failed read adds no value, so later
                        // values move one position left and no longer line up with their labels.
                        if (docPoint.postAdapter.GetPLsif(aiPLsifK[i], tPLsif))
                        {
                            lDicPOSif[dLamdaValue].Add(tPLsif.dSetValue);
                        }
                    }
                }
            }

            _chartManager.SetXAxisLabel(lVecPVStr);
            _chartManager.ShowLegend(true);
            _chartManager.SetLegendRepresentationType(MAF.UI.Forms.Chart.MAFChartLegendRepresentationType.Line);
            _chartManager.SetLegendRepresentationSize(new Size(5, 5));
            _chartManager.GetPrimaryXAxis().LabelRotate = true;
            _chartManager.GetPrimaryXAxis().LabelAlignment = StringAlignment.Near;
            // The labels are rotated -60 degrees so that long extraction-point names stay
            // readable.
            _chartManager.GetPrimaryXAxis().LabelRotateAngle = -60;
            _chartManager.GetPrimaryYAxis().ValueType = Syncfusion.Windows.Forms.Chart.ChartValueType.Double;
            _chartManager.GetPrimaryYAxis().RoundingPlaces = 4;
            _chartManager.GetPrimaryYAxis().RangeType = Syncfusion.Windows.Forms.Chart.ChartAxisRangeType.Auto;

            this._chart.Legend.Text = TM._STR("Lamda");
            this._chart.Legend.VisibleCheckBox = true;
            // Series are added in the dictionary's enumeration order, and each legend entry is the
            // lambda's ToString, so 0.5 shows as "0.5".
            foreach (KeyValuePair<double, List<double>> kvpPOSif in lDicPOSif)
            {

                Syncfusion.Windows.Forms.Chart.ChartSeries oData = new Syncfusion.Windows.Forms.Chart.ChartSeries();

                oData.Type = Syncfusion.Windows.Forms.Chart.ChartSeriesType.Line;
                oData.Style.Border.Width = 2;
                oData.Name = kvpPOSif.Key.ToString();
                oData.Text = oData.Name;
                oData.FancyToolTip.Visible = true;
                oData.Style.Symbol.Size = new Size(7, 7);
                oData.Style.Symbol.Shape = Syncfusion.Windows.Forms.Chart.ChartSymbolShape.None;
                for (int i = 0; i < kvpPOSif.Value.Count; i++)
                {
                    // X is the list index, so point i falls under label i of lVecPVStr.
                    oData.Points.Add(i, kvpPOSif.Value[i]);
                }

                lVecSeries.Add(oData);
            }

            _chartManager.SetChartAxisTitleName("Time", "Value");

            // If the manager does not accept the series, the axis range is left as it was.
            if (!_chartManager.SetSeriesData(lVecSeries))
            {
                return;
            }
            // The range is fitted to the same series just set, so it covers every plotted value.
            _chartManager.SetChartAxisRange(lVecSeries);
        }

    }
}
