/*
 * Shows extracted results as a line chart with one series per id in NodeElemList and one point per
 * step in StepDataList, reading values from the database step by step. The data constructor copies
 * its argument into _Data through SetPExtrData. The Load event and RedrawGraph both run
 * Initialize, which sets the axis labels and legend, builds the series and hands them to the chart
 * manager. The parameterless constructor instead sets the chart and axis colours and leaves _Data
 * as newly constructed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using MAF.UI.Forms.Chart;
using GTS2D_adp;
using Syncfusion.Drawing;
using Syncfusion.Windows.Forms.Chart;

namespace GTS2D_post
{
    public class ExtractResultGraphForm : SFormBase
    {
        private ChartManager _chartManager;
        private System.ComponentModel.IContainer components = null;
        private MIDASChartComponent _chart;
        /// <summary>
        /// The form's own copy of the extraction settings; Initialize reads only NodeElemList,
        /// StepDataList and iPos from it.
        /// </summary>
        private T_PEXTR_D _Data = new T_PEXTR_D(true);

        public ExtractResultGraphForm()
        {
            InitializeComponent();
            ApplyLanguage();
            _chartManager = _chart.GetManager();
        
             _chart.BackInterior = CommonParam.syncBrushChartBack;
            _chart.ChartArea.BackInterior = CommonParam.syncBrushChartBack;
            _chart.PrimaryXAxis.ForeColor = Color.Black;
            _chart.PrimaryXAxis.LineType.ForeColor = Color.Black;
            _chart.PrimaryYAxis.ForeColor = Color.Black;
            _chart.PrimaryYAxis.LineType.ForeColor = Color.Black;
        }

        public ExtractResultGraphForm(T_PEXTR_D data)
        {
            InitializeComponent();

            // One legend column per 50 ids, e.g. 120 ids give 120 / 50 + 1 = 3 columns and 49 ids
            // give 1.
            _chart.Legend.ColumnsCount = data.NodeElemList.Count / 50 + 1;
            this.MinimumSize = new Size(200, 600);
            ApplyLanguage();
            SetPExtrData(data);
            // Taken after SetPExtrData, which does not need it; Initialize uses it only from the
            // Load event, after construction has finished.
            _chartManager = _chart.GetManager();                        
        }

        protected override void ApplyLanguage()
        {
            this.Text = TM._LS("IDS_POST_EXTRARESULTGRAPH");
        }


        private void FormLoad(object sender, EventArgs e)
        {
            Initialize();
        }
        /// <summary>
        /// Rebuilds the whole chart from _Data and queries every step again, so call it after
        /// SetPExtrData to show new data.
        /// </summary>
        public void RedrawGraph()
        {
            Initialize();
        }
        private void Initialize()
        {
            DBAdapter dba = DBAdapter.GetDocPoint();
            // Without a connection nothing on the chart changes.
            if (dba.isConnectDB() == false)
            {
                return;
            }

            int nLegend = _Data.NodeElemList.Count;
            int nStep = _Data.StepDataList.Count;

            List<ChartSeries> aData = new List<ChartSeries>();
            aData.Clear();

            // Label
            List<string> Labels = new List<string>();
            for (int i = 0; i < nStep; ++i)
            {
                T_KEY_NAME_SET tSet = _Data.StepDataList[i];

                string sLabel = tSet.Time;
                // Step labels keep at most their first 20 characters, e.g. a 25-character time
                // string is cut to 20.
                if (sLabel.Length > 20)
                {
                    sLabel = sLabel.Substring(0,20);
                }
                Labels.Add(sLabel);
            }
            _chartManager.SetXAxisLabel(Labels);
            _chartManager.ShowLegend(true);
            _chartManager.SetLegendRepresentationType(MAFChartLegendRepresentationType.Square);
            _chartManager.SetLegendRepresentationSize(new Size(5, 5));
            _chartManager.GetPrimaryXAxis().LabelRotate = true;
            _chartManager.GetPrimaryXAxis().LabelAlignment = StringAlignment.Near;
            _chartManager.GetPrimaryXAxis().LabelRotateAngle = -60;

            _chartManager.GetPrimaryYAxis().ValueType = ChartValueType.Double;
            _chartManager.GetPrimaryYAxis().RoundingPlaces = 4;
            _chartManager.GetPrimaryYAxis().RangeType = ChartAxisRangeType.Auto;

            _chart.Legend.Text = TM._LS("IDS_POST_EXTRARESULTGRAPH_NODELEM");
            _chart.Legend.VisibleCheckBox = true;

            // The query inside returns values for the whole NodeElemList each time, and only entry
            // i is kept, so it runs nLegend × nStep times in all.
            for (int i = 0; i < nLegend; ++i)
            {
                ChartSeries chartSeries = new ChartSeries();
                chartSeries.Type = ChartSeriesType.Line;
                chartSeries.Style.Border.Width = 2;
                
                chartSeries.Name = _Data.NodeElemList[i].ToString();
                chartSeries.Text = chartSeries.Name;
                chartSeries.FancyToolTip.Visible = true;
                //노드 그래프 심볼 크기
                chartSeries.Style.Symbol.Size = new Size(7, 7);
                chartSeries.Style.Symbol.Shape = ChartSymbolShape.Circle;

                for (int j = 0; j < nStep; ++j)
                {
                    T_KEY_NAME_SET tSet = _Data.StepDataList[j];
                    List<double> v = new List<double>();
                    v.Clear();
                    int nCount = dba.postAdapter.GetExtractResultBySelectedEntityListByPVtifK(tSet.Key, _Data.iPos, _Data.NodeElemList, v);
                    // With fewer values than ids, e.g. 8 for 10 ids, the method returns at once:
                    // labels and legend settings already applied stay, but no series from this
                    // pass reaches SetSeriesData.
                    if (nCount < 1 || nLegend > nCount)
                    {
                        return;
                    }

                    // X is the step index j, so each point lines up with the label added at
                    // position j.
                    chartSeries.Points.Add(j, v[i]);
                }

                aData.Add(chartSeries);
            }
            _chartManager.SetChartAxisTitleName("Stage(Step)", "Value");
            
            _chartManager.SetSeriesData(aData);

        }

        public bool SetPExtrData(T_PEXTR_D src)
        {
            // Runs _Data.Initialize, then copies keys, names and positions; the lists are filled
            // entry by entry, so _Data's lists stay separate from src's. Always returns true and
            // does not redraw.
            _Data.Initialize();

            _Data.PosifData.Key = src.PosifData.Key;
            _Data.PosifData.Name = src.PosifData.Name;
            _Data.PvtifData.Key = src.PvtifData.Key;
            _Data.PvtifData.Name = src.PvtifData.Name;
            _Data.iResultType = src.iResultType;
            _Data.iPos = src.iPos;

            foreach (T_KEY_NAME_SET sif in src.StepDataList)
            {
                _Data.StepDataList.Add(sif);
            }

            foreach (uint id in src.NodeElemList)
            {
                _Data.NodeElemList.Add(id);
            }

            return true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this._chart = new MIDASChartComponent();
            this.SuspendLayout();
            // 
            // _chart
            // 
            this._chart.AutoHighlight = true;
            this._chart.BackColor = System.Drawing.SystemColors.Control;
            this._chart.BackInterior = new BrushInfo(System.Drawing.Color.White);
            this._chart.ChartArea.AutoScale = true;
            this._chart.ChartArea.BackInterior = new BrushInfo(System.Drawing.Color.Transparent);
            this._chart.ChartAreaMargins = new ChartMargins(10, 10, 10, 10);
            this._chart.ChartInterior = new BrushInfo(System.Drawing.Color.Transparent);
            this._chart.ChartTitleName = "";
            this._chart.DisplaySeriesContextMenu = false;
            this._chart.Dock = System.Windows.Forms.DockStyle.Fill;
            this._chart.EnableXZooming = true;
            this._chart.EnableYZooming = true;
            this._chart.Legend.Location = new System.Drawing.Point(743, 54);
            this._chart.Legend.Visible = false;
            this._chart.Legends.Add(this._chart.Legend);
            this._chart.LegendsPlacement = ChartPlacement.Outside;
            this._chart.Location = new System.Drawing.Point(0, 0);
            this._chart.Name = "_chart";
            this._chart.PrimaryXAxis.EdgeLabelsDrawingMode = ChartAxisEdgeLabelsDrawingMode.ClippingProtection;
            this._chart.PrimaryXAxis.GridLineType.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            this._chart.PrimaryXAxis.GridLineType.ForeColor = System.Drawing.Color.FromArgb(182, 182, 183);
            this._chart.PrimaryXAxis.GridLineType.Width = 0.5F;
            this._chart.PrimaryXAxis.HidePartialLabels = true;
            this._chart.PrimaryXAxis.LineType.ForeColor = System.Drawing.Color.FromArgb(182, 182, 183);
            this._chart.PrimaryXAxis.RangePaddingType = ChartAxisRangePaddingType.None;
            this._chart.PrimaryXAxis.TickColor = System.Drawing.Color.FromArgb(182, 182, 183);
            this._chart.PrimaryXAxis.TitleColor = System.Drawing.SystemColors.ControlText;
            this._chart.PrimaryXAxis.TitleFont = new System.Drawing.Font("Tahoma", 8F);
            this._chart.PrimaryYAxis.EdgeLabelsDrawingMode = ChartAxisEdgeLabelsDrawingMode.ClippingProtection;
            this._chart.PrimaryYAxis.GridLineType.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            this._chart.PrimaryYAxis.GridLineType.ForeColor = System.Drawing.Color.FromArgb(182, 182, 183);
            this._chart.PrimaryYAxis.GridLineType.Width = 0.5F;
            this._chart.PrimaryYAxis.HidePartialLabels = true;
            this._chart.PrimaryYAxis.LineType.ForeColor = System.Drawing.Color.FromArgb(182, 182, 183);
            this._chart.PrimaryYAxis.TickColor = System.Drawing.Color.FromArgb(182, 182, 183);
            this._chart.PrimaryYAxis.TitleColor = System.Drawing.SystemColors.ControlText;
            this._chart.PrimaryYAxis.TitleFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._chart.ShadowColor = new BrushInfo(System.Drawing.Color.FromArgb(155, 169, 169, 169));
            this._chart.Size = new System.Drawing.Size(800, 600);
            this._chart.TabIndex = 0;
            this._chart.Title.Name = "Default";
            this._chart.ZoomOutIncrement = 1.5D;
            // 
            // ExtractResultGraphForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Controls.Add(this._chart);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.Name = "ExtractResultGraphForm";
            this.NDlgType = MLib.MFormBaseType.Modeless;
            this.Text = "결과값 추출 그래프";
            this.Load += new System.EventHandler(this.FormLoad);
            this.ResumeLayout(false);
        }
    }
}
