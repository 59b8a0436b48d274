/*
 * A user control that charts one pile's values against position along the pile. The constructor
 * stores a pile selection, and the Load handler passes it to UpdateData. UpdateData reads element
 * rows through the shared database adapter into _lstElemD, then calls ChartRedraw, which rebuilds
 * a single line series from them. Callers can call UpdateData again later to switch the selection,
 * and ConvertToEnhancedMetaFile exports whatever is currently drawn.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using gdbAdapter;
using GTS2D_adp;

namespace GTS2D_post.Foundation.Chart
{
    public class Moment : UserControl
    {
        #region Constructors
        public Moment()
        {
            InitializeComponent();
            InitHandler();
        }
        /// <summary>
        /// Only stores the selection; no data is read until the control's Load event fires.
        /// </summary>
        public Moment(uint nPOsifK, int nPileID, uint nFdniK, uint nActDirD)
        {
            InitializeComponent();
            InitHandler();
            _nCurPOsifK = nPOsifK;
            _nCurPileID = nPileID;
            _nCurFdniK = nFdniK;
            _nCurDir = nActDirD;
        }
        #endregion end of Constructors

        #region Handlers
        private void InitHandler()
        {
            this.Load += new EventHandler(OnLoadForm);
        }

        private void OnLoadForm(object sender, EventArgs e)
        {
            UpdateData(_nCurPOsifK, _nCurPileID, _nCurFdniK, _nCurDir);
        }
        #endregion end of Handlers

        #region Functions
        /// <summary>
        /// If the database is not connected, this returns before storing the arguments, so both the
        /// previous selection and the previous chart stay as they were.
        /// </summary>
        public void UpdateData(uint nPOsifK, int nPileID, uint nFdniK, uint nActDirD)
        {
            GTS2D_adp.DBAdapter adp = GTS2D_adp.DBAdapter.GetDocPoint();
            //DB 연결 체크
            if (adp.isConnectDB() == false)
            {
                return;
            }

            _nCurPOsifK = nPOsifK;
            _nCurPileID = nPileID;
            _nCurFdniK = nFdniK;
            _nCurDir = nActDirD;

            _lstElemD.Clear();
            // The adapter fills this local list, and its rows are then copied into _lstElemD,
            // which is emptied first so rows from an earlier selection never mix in.
            List<T_FPEL_CS> lstElemD = new List<T_FPEL_CS>();

            uint[] nMatlK = null;
            //데이터 읽기 및 LIST에 저장
            adp.postAdapter.GetFPileElem(_nCurPOsifK, _nCurPileID, out nMatlK, lstElemD);
            for (int i = 0; i < lstElemD.Count; i++)
            {
                _lstElemD.Add(lstElemD[i]);
            }
            ChartRedraw();
        }//end of UpdateData

        public void ConvertToEnhancedMetaFile(string filename)
        {
            chartDrawCtrl.ConvertToEnhancedMetaFile(filename);
        }//end of ConvertToEnhancedMetaFile

        private void ChartRedraw()
        {
            //데이터 체크
            if (_lstElemD.Count < 1)
            {
                // An empty result clears the chart so no previous curve stays shown.
                chartDrawCtrl.Clear();
                chartDrawCtrl.ClearAssist();
                return;
            }

            chartDrawCtrl.Clear();
            chartDrawCtrl.ClearAssist();
            // Only one series is drawn, so the legend is turned off here even though the designer
            // enables it.
            chartDrawCtrl.Option_LegendShow = false;

            chartDrawCtrl.AxisPrimaryX_TitleFont = CommonParam.postChartFont;
            chartDrawCtrl.AxisPrimaryY_TitleFont = CommonParam.postChartFont;
            // Both axis titles are localized format strings with the current unit inserted: moment
            // on X and position on Y.
            chartDrawCtrl.AxisPrimaryX_Title     = string.Format(TM._LS("IDS_POST_MOMENT_"), cAdapter.GetUnitSystem(D_UNITSYS._MOMENT));
            chartDrawCtrl.AxisPrimaryY_Title = string.Format(TM._LS("IDS_POST_POS_"), cAdapter.GetCurLengthString());
            chartDrawCtrl.AxisPrimaryX_TitleLocation = MIDAS.CDS.PlaneDraw.ChartData.TickMarkLabelType.Outside;
            chartDrawCtrl.AxisPrimaryY_TitleLocation = MIDAS.CDS.PlaneDraw.ChartData.TickMarkLabelType.Outside;

            MIDAS.CDS.PlaneDraw.ChartData.DataSeries dataSeriesAxial = new MIDAS.CDS.PlaneDraw.ChartData.DataSeries();
            // A direction of 0 selects the MY label and value column 5; any other direction
            // selects MZ and column 6.
            dataSeriesAxial.name = _nCurDir == 0 ? TM._LS("IDS_POST_MOMENT_MY") : TM._LS("IDS_POST_MOMENT_MZ");
            MIDAS.CDS.PlaneDraw.ChartData.PatternLine lineAxial = dataSeriesAxial.formatDataSeries.Line;
            lineAxial.ViewType = MIDAS.CDS.PlaneDraw.ChartData.PatternViewType.Full;
            lineAxial.Width = 2.0f;
            lineAxial.Color = Color.Blue;
            dataSeriesAxial.formatDataSeries.Line = lineAxial;

            //BM 현황 추가
            int nValPos = _nCurDir == 0 ? 5 : 6;
            // Each element adds two points, one for each end, pairing the value column with dPos
            // of that end. For example, three elements yield six points. Where two elements meet
            // at the same position, both end values are plotted, so a difference shows as a
            // horizontal step.
            foreach (var item in _lstElemD)
            {
                dataSeriesAxial.xValues.Add(item.aValue[0, nValPos]);
                dataSeriesAxial.yValues.Add(item.dPos[0]);

                dataSeriesAxial.xValues.Add(item.aValue[1, nValPos]);
                dataSeriesAxial.yValues.Add(item.dPos[1]);
            }

            chartDrawCtrl.Add(dataSeriesAxial);

        }

        #endregion end of Functions

        #region Members
        private MIDAS.CDS.PlaneDraw.ChartDrawControl chartDrawCtrl;

        /// <summary>
        /// Rows for the current selection; ChartRedraw reads only this list.
        /// </summary>
        List<T_FPEL_CS> _lstElemD = new List<T_FPEL_CS>();

        private uint _nCurPOsifK;
        private int _nCurPileID;
        private uint _nCurFdniK;
        private uint _nCurDir;

        private System.ComponentModel.IContainer components = null;
        #endregion end of Members

        #region Component Code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The primary Y axis is reversed and fixed at a minimum of 0 with an automatic maximum, so
        /// position 0 is at the top and values grow downward.
        /// </summary>
        private void InitializeComponent()
        {
            this.chartDrawCtrl = new MIDAS.CDS.PlaneDraw.ChartDrawControl();
            this.SuspendLayout();
            // 
            // chartDrawCtrl
            // 
            this.chartDrawCtrl.AxisPrimaryX_AutoMajorUnit = true;
            this.chartDrawCtrl.AxisPrimaryX_AutoMax = true;
            this.chartDrawCtrl.AxisPrimaryX_AutoMin = true;
            this.chartDrawCtrl.AxisPrimaryX_AutoMinorUnit = true;
            this.chartDrawCtrl.AxisPrimaryX_CrossesAt = 0D;
            this.chartDrawCtrl.AxisPrimaryX_CrossType = MIDAS.CDS.PlaneDraw.ChartData.AxisCrossType.Minimum;
            this.chartDrawCtrl.AxisPrimaryX_LabelDecinalPlaces = 0;
            this.chartDrawCtrl.AxisPrimaryX_LabelFont = new System.Drawing.Font("Arial", 8F);
            this.chartDrawCtrl.AxisPrimaryX_LabelFontColor = System.Drawing.Color.Black;
            this.chartDrawCtrl.AxisPrimaryX_LabelLocation = MIDAS.CDS.PlaneDraw.ChartData.TickMarkLabelType.NextTo;
            this.chartDrawCtrl.AxisPrimaryX_LineColor = System.Drawing.Color.Black;
            this.chartDrawCtrl.AxisPrimaryX_LineStyle = MIDAS.CDS.BaseData.LType.Solid;
            this.chartDrawCtrl.AxisPrimaryX_LineViewType = MIDAS.CDS.PlaneDraw.ChartData.PatternViewType.Full;
            this.chartDrawCtrl.AxisPrimaryX_LineWidth = 1F;
            this.chartDrawCtrl.AxisPrimaryX_MajorTickType = MIDAS.CDS.PlaneDraw.ChartData.TickMarkType.Outside;
            this.chartDrawCtrl.AxisPrimaryX_Maximum = 10D;
            this.chartDrawCtrl.AxisPrimaryX_Minimum = -10D;
            this.chartDrawCtrl.AxisPrimaryX_MinorTickType = MIDAS.CDS.PlaneDraw.ChartData.TickMarkType.Outside;
            this.chartDrawCtrl.AxisPrimaryX_Reverse = false;
            this.chartDrawCtrl.AxisPrimaryX_TickMajorUint = 5D;
            this.chartDrawCtrl.AxisPrimaryX_TickMinorUint = 1D;
            this.chartDrawCtrl.AxisPrimaryX_Title = "";
            this.chartDrawCtrl.AxisPrimaryX_TitleColor = System.Drawing.Color.Black;
            this.chartDrawCtrl.AxisPrimaryX_TitleFont = new System.Drawing.Font("Arial", 10F);
            this.chartDrawCtrl.AxisPrimaryX_TitleLocation = MIDAS.CDS.PlaneDraw.ChartData.TickMarkLabelType.None;
            this.chartDrawCtrl.AxisPrimaryY_AutoMajorUnit = true;
            this.chartDrawCtrl.AxisPrimaryY_AutoMax = true;
            this.chartDrawCtrl.AxisPrimaryY_AutoMin = false;
            this.chartDrawCtrl.AxisPrimaryY_AutoMinorUnit = true;
            this.chartDrawCtrl.AxisPrimaryY_CrossesAt = 0D;
            this.chartDrawCtrl.AxisPrimaryY_CrossType = MIDAS.CDS.PlaneDraw.ChartData.AxisCrossType.Minimum;
            this.chartDrawCtrl.AxisPrimaryY_LabelDecinalPlaces = 0;
            this.chartDrawCtrl.AxisPrimaryY_LabelFont = new System.Drawing.Font("Arial", 8F);
            this.chartDrawCtrl.AxisPrimaryY_LabelFontColor = System.Drawing.Color.Black;
            this.chartDrawCtrl.AxisPrimaryY_LabelLocation = MIDAS.CDS.PlaneDraw.ChartData.TickMarkLabelType.NextTo;
            this.chartDrawCtrl.AxisPrimaryY_LineColor = System.Drawing.Color.Black;
            this.chartDrawCtrl.AxisPrimaryY_LineStyle = MIDAS.CDS.BaseData.LType.Solid;
            this.chartDrawCtrl.AxisPrimaryY_LineViewType = MIDAS.CDS.PlaneDraw.ChartData.PatternViewType.Full;
            this.chartDrawCtrl.AxisPrimaryY_LineWidth = 1F;
            this.chartDrawCtrl.AxisPrimaryY_MajorTickType = MIDAS.CDS.PlaneDraw.ChartData.TickMarkType.Outside;
            this.chartDrawCtrl.AxisPrimaryY_Maximum = 10D;
            this.chartDrawCtrl.AxisPrimaryY_Minimum = 0D;
            this.chartDrawCtrl.AxisPrimaryY_MinorTickType = MIDAS.CDS.PlaneDraw.ChartData.TickMarkType.Outside;
            this.chartDrawCtrl.AxisPrimaryY_Reverse = true;
            this.chartDrawCtrl.AxisPrimaryY_TickMajorUint = 2D;
            this.chartDrawCtrl.AxisPrimaryY_TickMinorUint = 0.5D;
            this.chartDrawCtrl.AxisPrimaryY_Title = "";
            this.chartDrawCtrl.AxisPrimaryY_TitleColor = System.Drawing.Color.Black;
            this.chartDrawCtrl.AxisPrimaryY_TitleFont = new System.Drawing.Font("Arial", 10F);
            this.chartDrawCtrl.AxisPrimaryY_TitleLocation = MIDAS.CDS.PlaneDraw.ChartData.TickMarkLabelType.None;
            this.chartDrawCtrl.AxisSecondaryX_AutoMajorUnit = true;
            this.chartDrawCtrl.AxisSecondaryX_AutoMax = true;
            this.chartDrawCtrl.AxisSecondaryX_AutoMin = true;
            this.chartDrawCtrl.AxisSecondaryX_AutoMinorUnit = true;
            this.chartDrawCtrl.AxisSecondaryX_CrossesAt = 0D;
            this.chartDrawCtrl.AxisSecondaryX_CrossType = MIDAS.CDS.PlaneDraw.ChartData.AxisCrossType.Minimum;
            this.chartDrawCtrl.AxisSecondaryX_IsPrivateRange = false;
            this.chartDrawCtrl.AxisSecondaryX_LabelDecinalPlaces = 0;
            this.chartDrawCtrl.AxisSecondaryX_LabelFont = new System.Drawing.Font("Arial", 8F);
            this.chartDrawCtrl.AxisSecondaryX_LabelFontColor = System.Drawing.Color.Black;
            this.chartDrawCtrl.AxisSecondaryX_LabelLocation = MIDAS.CDS.PlaneDraw.ChartData.TickMarkLabelType.NextTo;
            this.chartDrawCtrl.AxisSecondaryX_LineColor = System.Drawing.Color.Black;
            this.chartDrawCtrl.AxisSecondaryX_LineStyle = MIDAS.CDS.BaseData.LType.Solid;
            this.chartDrawCtrl.AxisSecondaryX_LineViewType = MIDAS.CDS.PlaneDraw.ChartData.PatternViewType.Full;
            this.chartDrawCtrl.AxisSecondaryX_LineWidth = 2F;
            this.chartDrawCtrl.AxisSecondaryX_MajorTickType = MIDAS.CDS.PlaneDraw.ChartData.TickMarkType.Outside;
            this.chartDrawCtrl.AxisSecondaryX_Maximum = 10D;
            this.chartDrawCtrl.AxisSecondaryX_Minimum = -10D;
            this.chartDrawCtrl.AxisSecondaryX_MinorTickType = MIDAS.CDS.PlaneDraw.ChartData.TickMarkType.Outside;
            this.chartDrawCtrl.AxisSecondaryX_PrivateSize = -1D;
            this.chartDrawCtrl.AxisSecondaryX_Reverse = false;
            this.chartDrawCtrl.AxisSecondaryX_ShowType = MIDAS.CDS.PlaneDraw.ChartData.AxisShowType.Hide;
            this.chartDrawCtrl.AxisSecondaryX_TickMajorUint = 5D;
            this.chartDrawCtrl.AxisSecondaryX_TickMinorUint = 1D;
            this.chartDrawCtrl.AxisSecondaryX_Title = "";
            this.chartDrawCtrl.AxisSecondaryX_TitleColor = System.Drawing.Color.Black;
            this.chartDrawCtrl.AxisSecondaryX_TitleFont = new System.Drawing.Font("Arial", 10F);
            this.chartDrawCtrl.AxisSecondaryX_TitleLocation = MIDAS.CDS.PlaneDraw.ChartData.TickMarkLabelType.None;
            this.chartDrawCtrl.AxisSecondaryY_AutoMajorUnit = true;
            this.chartDrawCtrl.AxisSecondaryY_AutoMax = true;
            this.chartDrawCtrl.AxisSecondaryY_AutoMin = true;
            this.chartDrawCtrl.AxisSecondaryY_AutoMinorUnit = true;
            this.chartDrawCtrl.AxisSecondaryY_CrossesAt = 0D;
            this.chartDrawCtrl.AxisSecondaryY_CrossType = MIDAS.CDS.PlaneDraw.ChartData.AxisCrossType.Minimum;
            this.chartDrawCtrl.AxisSecondaryY_IsPrivateRange = false;
            this.chartDrawCtrl.AxisSecondaryY_LabelDecinalPlaces = 0;
            this.chartDrawCtrl.AxisSecondaryY_LabelFont = new System.Drawing.Font("Arial", 8F);
            this.chartDrawCtrl.AxisSecondaryY_LabelFontColor = System.Drawing.Color.Black;
            this.chartDrawCtrl.AxisSecondaryY_LabelLocation = MIDAS.CDS.PlaneDraw.ChartData.TickMarkLabelType.NextTo;
            this.chartDrawCtrl.AxisSecondaryY_LineColor = System.Drawing.Color.Black;
            this.chartDrawCtrl.AxisSecondaryY_LineStyle = MIDAS.CDS.BaseData.LType.Solid;
            this.chartDrawCtrl.AxisSecondaryY_LineViewType = MIDAS.CDS.PlaneDraw.ChartData.PatternViewType.Full;
            this.chartDrawCtrl.AxisSecondaryY_LineWidth = 2F;
            this.chartDrawCtrl.AxisSecondaryY_MajorTickType = MIDAS.CDS.PlaneDraw.ChartData.TickMarkType.Outside;
            this.chartDrawCtrl.AxisSecondaryY_Maximum = 10D;
            this.chartDrawCtrl.AxisSecondaryY_Minimum = -10D;
            this.chartDrawCtrl.AxisSecondaryY_MinorTickType = MIDAS.CDS.PlaneDraw.ChartData.TickMarkType.Outside;
            this.chartDrawCtrl.AxisSecondaryY_PrivateSize = -1D;
            this.chartDrawCtrl.AxisSecondaryY_Reverse = false;
            this.chartDrawCtrl.AxisSecondaryY_ShowType = MIDAS.CDS.PlaneDraw.ChartData.AxisShowType.Hide;
            this.chartDrawCtrl.AxisSecondaryY_TickMajorUint = 5D;
            this.chartDrawCtrl.AxisSecondaryY_TickMinorUint = 1D;
            this.chartDrawCtrl.AxisSecondaryY_Title = "";
            this.chartDrawCtrl.AxisSecondaryY_TitleColor = System.Drawing.Color.Black;
            this.chartDrawCtrl.AxisSecondaryY_TitleFont = new System.Drawing.Font("Arial", 10F);
            this.chartDrawCtrl.AxisSecondaryY_TitleLocation = MIDAS.CDS.PlaneDraw.ChartData.TickMarkLabelType.None;
            this.chartDrawCtrl.BackColor = System.Drawing.Color.White;
            this.chartDrawCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chartDrawCtrl.Grid_XMajorColor = System.Drawing.Color.Black;
            this.chartDrawCtrl.Grid_XMajorSecondaryViewType = MIDAS.CDS.PlaneDraw.ChartData.PatternViewType.None;
            this.chartDrawCtrl.Grid_XMajorStyle = MIDAS.CDS.BaseData.LType.Solid;
            this.chartDrawCtrl.Grid_XMajorViewType = MIDAS.CDS.PlaneDraw.ChartData.PatternViewType.Full;
            this.chartDrawCtrl.Grid_XMajorWidth = 1F;
            this.chartDrawCtrl.Grid_XMinorColor = System.Drawing.Color.Black;
            this.chartDrawCtrl.Grid_XMinorSecondaryViewType = MIDAS.CDS.PlaneDraw.ChartData.PatternViewType.None;
            this.chartDrawCtrl.Grid_XMinorStyle = MIDAS.CDS.BaseData.LType.Solid;
            this.chartDrawCtrl.Grid_XMinorViewType = MIDAS.CDS.PlaneDraw.ChartData.PatternViewType.None;
            this.chartDrawCtrl.Grid_XMinorWidth = 1F;
            this.chartDrawCtrl.Grid_YMajorColor = System.Drawing.Color.Black;
            this.chartDrawCtrl.Grid_YMajorSecondaryViewType = MIDAS.CDS.PlaneDraw.ChartData.PatternViewType.None;
            this.chartDrawCtrl.Grid_YMajorStyle = MIDAS.CDS.BaseData.LType.Solid;
            this.chartDrawCtrl.Grid_YMajorViewType = MIDAS.CDS.PlaneDraw.ChartData.PatternViewType.Full;
            this.chartDrawCtrl.Grid_YMajorWidth = 1F;
            this.chartDrawCtrl.Grid_YMinorColor = System.Drawing.Color.Black;
            this.chartDrawCtrl.Grid_YMinorSecondaryViewType = MIDAS.CDS.PlaneDraw.ChartData.PatternViewType.None;
            this.chartDrawCtrl.Grid_YMinorStyle = MIDAS.CDS.BaseData.LType.Solid;
            this.chartDrawCtrl.Grid_YMinorViewType = MIDAS.CDS.PlaneDraw.ChartData.PatternViewType.None;
            this.chartDrawCtrl.Grid_YMinorWidth = 1F;
            this.chartDrawCtrl.Location = new System.Drawing.Point(0, 0);
            this.chartDrawCtrl.Name = "chartDrawCtrl";
            this.chartDrawCtrl.Option_LegendColor = System.Drawing.Color.White;
            this.chartDrawCtrl.Option_LegendFont = new System.Drawing.Font("Arial", 10F);
            this.chartDrawCtrl.Option_LegendFontColor = System.Drawing.Color.Black;
            this.chartDrawCtrl.Option_LegendLineColor = System.Drawing.Color.Black;
            this.chartDrawCtrl.Option_LegendLineStyle = MIDAS.CDS.BaseData.LType.Solid;
            this.chartDrawCtrl.Option_LegendLineViewType = MIDAS.CDS.PlaneDraw.ChartData.PatternViewType.Full;
            this.chartDrawCtrl.Option_LegendLineWidth = 1F;
            this.chartDrawCtrl.Option_LegendLocation = MIDAS.CDS.PlaneDraw.ChartData.TitleLocationType.Right;
            this.chartDrawCtrl.Option_LegendShow = true;
            this.chartDrawCtrl.Option_LegendSpace = new System.Drawing.Size(10, 10);
            this.chartDrawCtrl.Option_MajorTickSize = 6;
            this.chartDrawCtrl.Option_MinorTickSize = 3;
            this.chartDrawCtrl.Option_Title = "";
            this.chartDrawCtrl.Option_TitleColor = System.Drawing.Color.Black;
            this.chartDrawCtrl.Option_TitleFont = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.chartDrawCtrl.Option_TitleLocation = MIDAS.CDS.PlaneDraw.ChartData.TitleLocationType.Top;
            this.chartDrawCtrl.Option_TitleShow = true;
            this.chartDrawCtrl.Option_TitleSpace = 0;
            this.chartDrawCtrl.PlotArea_AreaColor = System.Drawing.Color.White;
            this.chartDrawCtrl.PlotArea_BorderColor = System.Drawing.Color.White;
            this.chartDrawCtrl.PlotArea_BorderStyle = MIDAS.CDS.BaseData.LType.Solid;
            this.chartDrawCtrl.PlotArea_BorderViewType = MIDAS.CDS.PlaneDraw.ChartData.PatternViewType.Full;
            this.chartDrawCtrl.PlotArea_BorderWidth = 1F;
            this.chartDrawCtrl.Size = new System.Drawing.Size(315, 446);
            this.chartDrawCtrl.TabIndex = 1;
            this.chartDrawCtrl.View_AutoScaleMargin = new System.Drawing.Printing.Margins(0, 0, 0, 0);
            this.chartDrawCtrl.View_DoubleBuffer = true;
            this.chartDrawCtrl.View_PaperBorderStyle = MIDAS.CDS.PlaneDraw.DrawPaperStyle.None;
            this.chartDrawCtrl.View_PaperMagin = new System.Drawing.Printing.Margins(10, 10, 10, 10);
            this.chartDrawCtrl.View_PaperOutColor = System.Drawing.SystemColors.ControlDark;
            this.chartDrawCtrl.View_PaperShadow = false;
            // 
            // Moment
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.chartDrawCtrl);
            this.Name = "Moment";
            this.Size = new System.Drawing.Size(315, 446);
            this.ResumeLayout(false);

        }
        #endregion end of Component Code
    }
}
