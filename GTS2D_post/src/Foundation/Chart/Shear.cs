/*
 * Shows a chart control that plots values read from a database adapter for a single pile element
 * selection. The selection passed to a constructor is only stored, and the control's Load event
 * passes it to UpdateData. UpdateData checks the connection, stores the selection, reloads the
 * element rows and calls ChartRedraw. ChartRedraw turns those rows into one blue line, with values
 * on X and positions on Y.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

using MIDAS.CDS.BaseData;
using MIDAS.CDS.PlaneDraw;
using MIDAS.CDS.PlaneDraw.ChartData;

namespace GTS2D_post.Foundation.Chart
{
    public class Shear : UserControl
    {
        /// <summary>
        /// Current selection, kept so the Load handler can hand it to UpdateData.
        /// </summary>
        private uint _nCurPOsifK;
        private int _nCurPileID;
        private uint _nCurFdniK;
        private uint _nCurDir;

        private IContainer components;
        private ChartDrawControl chartDrawCtrl;

        /// <summary>
        /// Rows from the last successful read; ChartRedraw draws only from this list.
        /// </summary>
        private List<gdbAdapter.T_FPEL_CS> _lstElemD = new List<gdbAdapter.T_FPEL_CS>();

        public Shear()
        {
            InitializeComponent();

            InitHandler();
        }

        /// <summary>
        /// Stores the selection only; no database read happens until Load fires.
        /// </summary>
        public Shear(uint nPOsifK, int nPileID, uint nFdniK, uint nActDirD)
        {
            InitializeComponent();
            InitHandler();

            _nCurPOsifK = nPOsifK;
            _nCurPileID = nPileID;
            _nCurFdniK = nFdniK;
            _nCurDir = nActDirD;
        }

        private void InitHandler()
        {
            Load += OnLoadForm;
        }

        public void UpdateData(uint nPOsifK, int nPileID, uint nFdniK, uint nActDirD)
        {
            GTS2D_adp.DBAdapter dbAdp = GTS2D_adp.DBAdapter.GetDocPoint();
            // Without a connection the stored selection, the rows and the chart all stay as they
            // were.
            if (!dbAdp.isConnectDB())
                return;

            _nCurPOsifK = nPOsifK;
            _nCurPileID = nPileID;
            _nCurFdniK = nFdniK;
            _nCurDir = nActDirD;

            _lstElemD.Clear();
            List<gdbAdapter.T_FPEL_CS> lstElem = new List<gdbAdapter.T_FPEL_CS>();

            uint[] lSTif = null;
            dbAdp.postAdapter.GetFPileElem(_nCurPOsifK, _nCurPileID, out lSTif, lstElem);

            for (int i = 0; i < lstElem.Count; i++)
                _lstElemD.Add(lstElem[i]);

            // Redraws even when no rows came back, which clears the chart.
            ChartRedraw();
        }

        public void ConvertToEnhancedMetaFile(string filename)
        {
            chartDrawCtrl.ConvertToEnhancedMetaFile(filename);
        }

        private void ChartRedraw()
        {
            // With no elements the chart is cleared so no previous curve stays shown.
            if (_lstElemD.Count < 1)
            {
                chartDrawCtrl.Clear();
                chartDrawCtrl.ClearAssist();
                return;
            }

            // Clearing before adding stops the new series from being drawn over the previous one.
            chartDrawCtrl.Clear();
            chartDrawCtrl.ClearAssist();

            chartDrawCtrl.Option_LegendShow = false;
            chartDrawCtrl.AxisPrimaryX_TitleFont = GTS2D_adp.CommonParam.postChartFont;
            chartDrawCtrl.AxisPrimaryY_TitleFont = GTS2D_adp.CommonParam.postChartFont;
            chartDrawCtrl.AxisPrimaryX_Title = string.Format(
                GTS2D_adp.TM._LS("IDS_POST_SHEAR_"), gdbAdapter.cAdapter.GetCurForceString());
            chartDrawCtrl.AxisPrimaryY_Title = string.Format(
                GTS2D_adp.TM._LS("IDS_POST_POS_"), gdbAdapter.cAdapter.GetCurLengthString());
            chartDrawCtrl.AxisPrimaryX_TitleLocation = TickMarkLabelType.Outside;
            chartDrawCtrl.AxisPrimaryY_TitleLocation = TickMarkLabelType.Outside;

            var dataSeries = new DataSeries();

            dataSeries.name = _nCurDir == 0 ? GTS2D_adp.TM._LS("IDS_POST_SHEAR_FZ") : GTS2D_adp.TM._LS("IDS_POST_SHEAR_FY");
            var Line = dataSeries.formatDataSeries.Line;
            Line.ViewType = PatternViewType.Full;
            Line.Width = 2;
            Line.Color = Color.Blue;
            dataSeries.formatDataSeries.Line = Line;

            // Direction 0 reads column 2 and takes the FZ label; any other value reads column 1
            // and takes FY. For example, _nCurDir = 1 gives xVal = 1.
            int xVal = _nCurDir == 0 ? 2 : 1;
            // Each row adds two points, its ends at index 0 and 1, so two rows give four points
            // joined in order.
            foreach (var pData in _lstElemD)
            {
                dataSeries.xValues.Add(pData.aValue[0, xVal]);
                dataSeries.yValues.Add(pData.dPos[0]);
                dataSeries.xValues.Add(pData.aValue[1, xVal]);
                dataSeries.yValues.Add(pData.dPos[1]);
            }

            chartDrawCtrl.Add(dataSeries);
        }

        /// <summary>
        /// With the parameterless constructor the selection is all zero when this runs.
        /// </summary>
        private void OnLoadForm(object sender, EventArgs e)
        {
            UpdateData(_nCurPOsifK, _nCurPileID, _nCurFdniK, _nCurDir);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// The primary Y axis is reversed, with its minimum fixed at 0, so positions grow downward
        /// from the top.
        /// </summary>
        private void InitializeComponent()
        {
            this.chartDrawCtrl = new ChartDrawControl();
            this.SuspendLayout();
            // 
            // chartDrawCtrl
            // 
            this.chartDrawCtrl.AxisPrimaryX_AutoMajorUnit = true;
            this.chartDrawCtrl.AxisPrimaryX_AutoMax = true;
            this.chartDrawCtrl.AxisPrimaryX_AutoMin = true;
            this.chartDrawCtrl.AxisPrimaryX_AutoMinorUnit = true;
            this.chartDrawCtrl.AxisPrimaryX_CrossesAt = 0D;
            this.chartDrawCtrl.AxisPrimaryX_CrossType = AxisCrossType.Minimum;
            this.chartDrawCtrl.AxisPrimaryX_LabelDecinalPlaces = 0;
            this.chartDrawCtrl.AxisPrimaryX_LabelFont = new Font("Arial", 8F);
            this.chartDrawCtrl.AxisPrimaryX_LabelFontColor = Color.Black;
            this.chartDrawCtrl.AxisPrimaryX_LabelLocation = TickMarkLabelType.NextTo;
            this.chartDrawCtrl.AxisPrimaryX_LineColor = Color.Black;
            this.chartDrawCtrl.AxisPrimaryX_LineStyle = LType.Solid;
            this.chartDrawCtrl.AxisPrimaryX_LineViewType = PatternViewType.Full;
            this.chartDrawCtrl.AxisPrimaryX_LineWidth = 1F;
            this.chartDrawCtrl.AxisPrimaryX_MajorTickType = TickMarkType.Outside;
            this.chartDrawCtrl.AxisPrimaryX_Maximum = 10D;
            this.chartDrawCtrl.AxisPrimaryX_Minimum = -10D;
            this.chartDrawCtrl.AxisPrimaryX_MinorTickType = TickMarkType.Outside;
            this.chartDrawCtrl.AxisPrimaryX_Reverse = false;
            this.chartDrawCtrl.AxisPrimaryX_TickMajorUint = 5D;
            this.chartDrawCtrl.AxisPrimaryX_TickMinorUint = 1D;
            this.chartDrawCtrl.AxisPrimaryX_Title = "";
            this.chartDrawCtrl.AxisPrimaryX_TitleColor = Color.Black;
            this.chartDrawCtrl.AxisPrimaryX_TitleFont = new Font("Arial", 10F);
            this.chartDrawCtrl.AxisPrimaryX_TitleLocation = TickMarkLabelType.None;
            this.chartDrawCtrl.AxisPrimaryY_AutoMajorUnit = true;
            this.chartDrawCtrl.AxisPrimaryY_AutoMax = true;
            this.chartDrawCtrl.AxisPrimaryY_AutoMin = false;
            this.chartDrawCtrl.AxisPrimaryY_AutoMinorUnit = true;
            this.chartDrawCtrl.AxisPrimaryY_CrossesAt = 0D;
            this.chartDrawCtrl.AxisPrimaryY_CrossType = AxisCrossType.Minimum;
            this.chartDrawCtrl.AxisPrimaryY_LabelDecinalPlaces = 0;
            this.chartDrawCtrl.AxisPrimaryY_LabelFont = new Font("Arial", 8F);
            this.chartDrawCtrl.AxisPrimaryY_LabelFontColor = Color.Black;
            this.chartDrawCtrl.AxisPrimaryY_LabelLocation = TickMarkLabelType.NextTo;
            this.chartDrawCtrl.AxisPrimaryY_LineColor = Color.Black;
            this.chartDrawCtrl.AxisPrimaryY_LineStyle = LType.Solid;
            this.chartDrawCtrl.AxisPrimaryY_LineViewType = PatternViewType.Full;
            this.chartDrawCtrl.AxisPrimaryY_LineWidth = 1F;
            this.chartDrawCtrl.AxisPrimaryY_MajorTickType = TickMarkType.Outside;
            this.chartDrawCtrl.AxisPrimaryY_Maximum = 10D;
            this.chartDrawCtrl.AxisPrimaryY_Minimum = 0D;
            this.chartDrawCtrl.AxisPrimaryY_MinorTickType = TickMarkType.Outside;
            this.chartDrawCtrl.AxisPrimaryY_Reverse = true;
            this.chartDrawCtrl.AxisPrimaryY_TickMajorUint = 2D;
            this.chartDrawCtrl.AxisPrimaryY_TickMinorUint = 0.5D;
            this.chartDrawCtrl.AxisPrimaryY_Title = "";
            this.chartDrawCtrl.AxisPrimaryY_TitleColor = Color.Black;
            this.chartDrawCtrl.AxisPrimaryY_TitleFont = new Font("Arial", 10F);
            this.chartDrawCtrl.AxisPrimaryY_TitleLocation = TickMarkLabelType.None;
            this.chartDrawCtrl.AxisSecondaryX_AutoMajorUnit = true;
            this.chartDrawCtrl.AxisSecondaryX_AutoMax = true;
            this.chartDrawCtrl.AxisSecondaryX_AutoMin = true;
            this.chartDrawCtrl.AxisSecondaryX_AutoMinorUnit = true;
            this.chartDrawCtrl.AxisSecondaryX_CrossesAt = 0D;
            this.chartDrawCtrl.AxisSecondaryX_CrossType = AxisCrossType.Minimum;
            this.chartDrawCtrl.AxisSecondaryX_IsPrivateRange = false;
            this.chartDrawCtrl.AxisSecondaryX_LabelDecinalPlaces = 0;
            this.chartDrawCtrl.AxisSecondaryX_LabelFont = new Font("Arial", 8F);
            this.chartDrawCtrl.AxisSecondaryX_LabelFontColor = Color.Black;
            this.chartDrawCtrl.AxisSecondaryX_LabelLocation = TickMarkLabelType.NextTo;
            this.chartDrawCtrl.AxisSecondaryX_LineColor = Color.Black;
            this.chartDrawCtrl.AxisSecondaryX_LineStyle = LType.Solid;
            this.chartDrawCtrl.AxisSecondaryX_LineViewType = PatternViewType.Full;
            this.chartDrawCtrl.AxisSecondaryX_LineWidth = 2F;
            this.chartDrawCtrl.AxisSecondaryX_MajorTickType = TickMarkType.Outside;
            this.chartDrawCtrl.AxisSecondaryX_Maximum = 10D;
            this.chartDrawCtrl.AxisSecondaryX_Minimum = -10D;
            this.chartDrawCtrl.AxisSecondaryX_MinorTickType = TickMarkType.Outside;
            this.chartDrawCtrl.AxisSecondaryX_PrivateSize = -1D;
            this.chartDrawCtrl.AxisSecondaryX_Reverse = false;
            this.chartDrawCtrl.AxisSecondaryX_ShowType = AxisShowType.Hide;
            this.chartDrawCtrl.AxisSecondaryX_TickMajorUint = 5D;
            this.chartDrawCtrl.AxisSecondaryX_TickMinorUint = 1D;
            this.chartDrawCtrl.AxisSecondaryX_Title = "";
            this.chartDrawCtrl.AxisSecondaryX_TitleColor = Color.Black;
            this.chartDrawCtrl.AxisSecondaryX_TitleFont = new Font("Arial", 10F);
            this.chartDrawCtrl.AxisSecondaryX_TitleLocation = TickMarkLabelType.None;
            this.chartDrawCtrl.AxisSecondaryY_AutoMajorUnit = true;
            this.chartDrawCtrl.AxisSecondaryY_AutoMax = true;
            this.chartDrawCtrl.AxisSecondaryY_AutoMin = true;
            this.chartDrawCtrl.AxisSecondaryY_AutoMinorUnit = true;
            this.chartDrawCtrl.AxisSecondaryY_CrossesAt = 0D;
            this.chartDrawCtrl.AxisSecondaryY_CrossType = AxisCrossType.Minimum;
            this.chartDrawCtrl.AxisSecondaryY_IsPrivateRange = false;
            this.chartDrawCtrl.AxisSecondaryY_LabelDecinalPlaces = 0;
            this.chartDrawCtrl.AxisSecondaryY_LabelFont = new Font("Arial", 8F);
            this.chartDrawCtrl.AxisSecondaryY_LabelFontColor = Color.Black;
            this.chartDrawCtrl.AxisSecondaryY_LabelLocation = TickMarkLabelType.NextTo;
            this.chartDrawCtrl.AxisSecondaryY_LineColor = Color.Black;
            this.chartDrawCtrl.AxisSecondaryY_LineStyle = LType.Solid;
            this.chartDrawCtrl.AxisSecondaryY_LineViewType = PatternViewType.Full;
            this.chartDrawCtrl.AxisSecondaryY_LineWidth = 2F;
            this.chartDrawCtrl.AxisSecondaryY_MajorTickType = TickMarkType.Outside;
            this.chartDrawCtrl.AxisSecondaryY_Maximum = 10D;
            this.chartDrawCtrl.AxisSecondaryY_Minimum = -10D;
            this.chartDrawCtrl.AxisSecondaryY_MinorTickType = TickMarkType.Outside;
            this.chartDrawCtrl.AxisSecondaryY_PrivateSize = -1D;
            this.chartDrawCtrl.AxisSecondaryY_Reverse = false;
            this.chartDrawCtrl.AxisSecondaryY_ShowType = AxisShowType.Hide;
            this.chartDrawCtrl.AxisSecondaryY_TickMajorUint = 5D;
            this.chartDrawCtrl.AxisSecondaryY_TickMinorUint = 1D;
            this.chartDrawCtrl.AxisSecondaryY_Title = "";
            this.chartDrawCtrl.AxisSecondaryY_TitleColor = Color.Black;
            this.chartDrawCtrl.AxisSecondaryY_TitleFont = new Font("Arial", 10F);
            this.chartDrawCtrl.AxisSecondaryY_TitleLocation = TickMarkLabelType.None;
            this.chartDrawCtrl.BackColor = Color.White;
            this.chartDrawCtrl.Dock = DockStyle.Fill;
            this.chartDrawCtrl.Grid_XMajorColor = Color.Black;
            this.chartDrawCtrl.Grid_XMajorSecondaryViewType = PatternViewType.None;
            this.chartDrawCtrl.Grid_XMajorStyle = LType.Solid;
            this.chartDrawCtrl.Grid_XMajorViewType = PatternViewType.Full;
            this.chartDrawCtrl.Grid_XMajorWidth = 1F;
            this.chartDrawCtrl.Grid_XMinorColor = Color.Black;
            this.chartDrawCtrl.Grid_XMinorSecondaryViewType = PatternViewType.None;
            this.chartDrawCtrl.Grid_XMinorStyle = LType.Solid;
            this.chartDrawCtrl.Grid_XMinorViewType = PatternViewType.None;
            this.chartDrawCtrl.Grid_XMinorWidth = 1F;
            this.chartDrawCtrl.Grid_YMajorColor = Color.Black;
            this.chartDrawCtrl.Grid_YMajorSecondaryViewType = PatternViewType.None;
            this.chartDrawCtrl.Grid_YMajorStyle = LType.Solid;
            this.chartDrawCtrl.Grid_YMajorViewType = PatternViewType.Full;
            this.chartDrawCtrl.Grid_YMajorWidth = 1F;
            this.chartDrawCtrl.Grid_YMinorColor = Color.Black;
            this.chartDrawCtrl.Grid_YMinorSecondaryViewType = PatternViewType.None;
            this.chartDrawCtrl.Grid_YMinorStyle = LType.Solid;
            this.chartDrawCtrl.Grid_YMinorViewType = PatternViewType.None;
            this.chartDrawCtrl.Grid_YMinorWidth = 1F;
            this.chartDrawCtrl.Location = new Point(0, 0);
            this.chartDrawCtrl.Name = "chartDrawCtrl";
            this.chartDrawCtrl.Option_LegendColor = Color.White;
            this.chartDrawCtrl.Option_LegendFont = new Font("Arial", 10F);
            this.chartDrawCtrl.Option_LegendFontColor = Color.Black;
            this.chartDrawCtrl.Option_LegendLineColor = Color.Black;
            this.chartDrawCtrl.Option_LegendLineStyle = LType.Solid;
            this.chartDrawCtrl.Option_LegendLineViewType = PatternViewType.Full;
            this.chartDrawCtrl.Option_LegendLineWidth = 1F;
            this.chartDrawCtrl.Option_LegendLocation = TitleLocationType.Right;
            this.chartDrawCtrl.Option_LegendShow = true;
            this.chartDrawCtrl.Option_LegendSpace = new Size(10, 10);
            this.chartDrawCtrl.Option_MajorTickSize = 6;
            this.chartDrawCtrl.Option_MinorTickSize = 3;
            this.chartDrawCtrl.Option_Title = "";
            this.chartDrawCtrl.Option_TitleColor = Color.Black;
            this.chartDrawCtrl.Option_TitleFont = new Font("Arial", 12F, FontStyle.Bold);
            this.chartDrawCtrl.Option_TitleLocation = TitleLocationType.Top;
            this.chartDrawCtrl.Option_TitleShow = true;
            this.chartDrawCtrl.Option_TitleSpace = 0;
            this.chartDrawCtrl.PlotArea_AreaColor = Color.White;
            this.chartDrawCtrl.PlotArea_BorderColor = Color.White;
            this.chartDrawCtrl.PlotArea_BorderStyle = LType.Solid;
            this.chartDrawCtrl.PlotArea_BorderViewType = PatternViewType.Full;
            this.chartDrawCtrl.PlotArea_BorderWidth = 1F;
            this.chartDrawCtrl.Size = new Size(315, 446);
            this.chartDrawCtrl.TabIndex = 1;
            this.chartDrawCtrl.View_AutoScaleMargin = new Margins(0, 0, 0, 0);
            this.chartDrawCtrl.View_DoubleBuffer = true;
            this.chartDrawCtrl.View_PaperBorderStyle = DrawPaperStyle.None;
            this.chartDrawCtrl.View_PaperMagin = new Margins(10, 10, 10, 10);
            this.chartDrawCtrl.View_PaperOutColor = SystemColors.ControlDark;
            this.chartDrawCtrl.View_PaperShadow = false;
            // 
            // Shear
            // 
            this.AutoScaleDimensions = new SizeF(7F, 12F);
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.chartDrawCtrl);
            this.Name = "Shear";
            this.Size = new Size(315, 446);
            this.ResumeLayout(false);
        }
    }
}
