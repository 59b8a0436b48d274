/*
 * Shows one pile node's p-y curve result as a deflection/soil-resistance grid and a line chart. On
 * Load, the form seeds two default records, fills the header text boxes and styles the chart.
 * ResetDlg then reloads _lstPYCurve from the database, rebuilds the grid rows from it and redraws
 * the chart from it. _lstPYCurve is the shared state: UpdateData fills it, and ResetGridData and
 * ChartRedraw only read it, so that call order matters. The keys passed to the four-argument
 * constructor select which stored result is queried.
 */
#region using directive

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using gdbAdapter;
using MAF_UI_Adapter;

using MIDAS.Helper;
using Dlg_; // ms_cds
using GTS2D_adp;

using math = System.Math;

using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Chart;
using Syncfusion.Drawing;

using gCommon = MIDAS.Common;

#endregion using directive

namespace GTS2D_post
{
    public class PYCurve : SFormBase
    {
        #region fields

        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Panel panelPYChart;
        private System.Windows.Forms.Panel panelGrid;
        private System.Windows.Forms.Label lblAcas;
        private System.Windows.Forms.TextBox txtAcas;
        private System.Windows.Forms.TextBox txtNode;
        private System.Windows.Forms.Label lblNode;
        private System.Windows.Forms.Button btnClose;
        private MAF.UI.Forms.Chart.MIDASChartComponent midasChart;
        private PostDlgGrid editGrid;

        // position.post
        private uint _curPOsifK = 0;
        /// <summary>
        /// Together with _curPOsifK, _curNodeK and _curType, this keys the query in UpdateData.
        /// Only the four-argument constructor sets these keys, so the parameterless constructor
        /// leaves them at zero.
        /// </summary>
        private int _curPileID = 0;

        private uint _curNodeK = 0;
        private int _curNodeID = 0;

        /// <summary>
        /// Nothing in this class assigns this field, so UpdateData always passes 0 as the type.
        /// </summary>
        private int _curType = 0;

        private MAF.UI.Forms.Grid.GridEditManager _gridManager = null;
        private MAF.UI.Forms.Chart.ChartManager ChtManager;

        /// <summary>
        /// Holds one record per curve point. The grid and the chart read it, and UpdateData
        /// replaces its contents.
        /// </summary>
        private List<T_PYCURVE_RES_CS> _lstPYCurve = new List<T_PYCURVE_RES_CS>();
        private string _strGraphTitle = "p-y Curve";
        /// <summary>
        /// The unit strings are read once, when the form is constructed, and this class never
        /// rebuilds these titles.
        /// </summary>
        private string _strXAxisTitle = string.Format("Deflection, y({0})", cAdapter.GetUnitSystem(D_UNITSYS._LENGTH));
        private string _strYAxisTitle = string.Format("Soil Resistance, p({0})", cAdapter.GetUnitSystem(D_UNITSYS._UNITFORCE));

        /// <summary>
        /// Cleared and refilled with a single series on each ChartRedraw.
        /// </summary>
        List<ChartSeries> _series = new List<ChartSeries>();

        /// <summary>
        /// Axis min, max and interval, overwritten in ChartRedraw and then handed to
        /// SetChartAxisMinMaxInfo.
        /// </summary>
        private MinMaxInfo _chtMinMaxInfoX = new MinMaxInfo(0, 0, 0);
        private MinMaxInfo _chtMinMaxInfoY = new MinMaxInfo(0, 0, 0);

        #endregion fields

        #region constructor / destructor

        /// <summary>
        /// Applies the chart colours here as well, although InitCtrl reapplies them on Load
        /// whenever the database is connected.
        /// </summary>
        public PYCurve()
        {
            InitializeComponent();
            ApplyLanguage();

            InitHandler();

            _gridManager = this.editGrid.GridManager;
            ChtManager = this.midasChart.GetManager();

            this.midasChart.BackInterior = CommonParam.syncBrushChartBack;
            this.midasChart.ChartArea.BackInterior = CommonParam.syncBrushChartBack;

            this.midasChart.PrimaryXAxis.ForeColor = Color.Black;
            this.midasChart.PrimaryXAxis.LineType.ForeColor = Color.Black;

            this.midasChart.PrimaryYAxis.ForeColor = Color.Black;
            this.midasChart.PrimaryYAxis.LineType.ForeColor = Color.Black;
        }

        /// <summary>
        /// Only the chart background is set here. The remaining colours come from InitCtrl on Load,
        /// which returns before setting them if the database is not connected.
        /// </summary>
        public PYCurve(uint nPOsifK, int nPileID, uint nNodeK, int nNodeID)
        {
            InitializeComponent();
            ApplyLanguage();

            InitHandler();

            _gridManager = this.editGrid.GridManager;
            ChtManager = this.midasChart.GetManager();

            ChtManager.ChartComponent.BackInterior = CommonParam.syncBrushChartBack;

            _curPOsifK = nPOsifK;
            _curPileID = nPileID;

            _curNodeK = nNodeK;
            _curNodeID = nNodeID;
        }

        #endregion constructor / destructor

        #region override protected Function

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Overwrites the designer's default texts, so it must run after InitializeComponent.
        /// </summary>
        protected override void ApplyLanguage()
        {
            this.lblAcas.Text = TM._LS("IDS_ANALCASE");
            this.lblNode.Text = TM._LS("IDS_NODE");
            this.btnClose.Text = TM._LS("IDS_CLOSE");
            this.Text = TM._LS("IDS_POST_PYCURVE");
        }

        #endregion override protected Function

        #region InitComponentFunc ( Windows Forms Designer )

        private void InitializeComponent()
        {
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle1 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle2 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle3 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle4 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle5 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            this.panelPYChart = new System.Windows.Forms.Panel();
            this.panelGrid = new System.Windows.Forms.Panel();
            this.lblAcas = new System.Windows.Forms.Label();
            this.txtAcas = new System.Windows.Forms.TextBox();
            this.txtNode = new System.Windows.Forms.TextBox();
            this.lblNode = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.editGrid = new GTS2D_post.PostDlgGrid();
            this.midasChart = new MAF.UI.Forms.Chart.MIDASChartComponent();
            this.panelPYChart.SuspendLayout();
            this.panelGrid.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelPYChart
            // 
            this.panelPYChart.Controls.Add(this.midasChart);
            this.panelPYChart.Location = new System.Drawing.Point(235, 39);
            this.panelPYChart.Name = "panelPYChart";
            this.panelPYChart.Size = new System.Drawing.Size(556, 336);
            this.panelPYChart.TabIndex = 0;
            // 
            // panelGrid
            // 
            this.panelGrid.Controls.Add(this.editGrid);
            this.panelGrid.Location = new System.Drawing.Point(6, 39);
            this.panelGrid.Name = "panelGrid";
            this.panelGrid.Size = new System.Drawing.Size(223, 336);
            this.panelGrid.TabIndex = 0;
            // 
            // lblAcas
            // 
            this.lblAcas.AutoSize = true;
            this.lblAcas.Location = new System.Drawing.Point(8, 16);
            this.lblAcas.Name = "lblAcas";
            this.lblAcas.Size = new System.Drawing.Size(65, 12);
            this.lblAcas.TabIndex = 1;
            this.lblAcas.Text = "해석케이스";
            // 
            // txtAcas
            // 
            this.txtAcas.BackColor = System.Drawing.SystemColors.Control;
            this.txtAcas.Location = new System.Drawing.Point(86, 12);
            this.txtAcas.Name = "txtAcas";
            this.txtAcas.ReadOnly = true;
            this.txtAcas.Size = new System.Drawing.Size(108, 21);
            this.txtAcas.TabIndex = 2;
            // 
            // txtNode
            // 
            this.txtNode.BackColor = System.Drawing.SystemColors.Control;
            this.txtNode.Location = new System.Drawing.Point(254, 12);
            this.txtNode.Name = "txtNode";
            this.txtNode.ReadOnly = true;
            this.txtNode.Size = new System.Drawing.Size(100, 21);
            this.txtNode.TabIndex = 4;
            // 
            // lblNode
            // 
            this.lblNode.AutoSize = true;
            this.lblNode.Location = new System.Drawing.Point(216, 16);
            this.lblNode.Name = "lblNode";
            this.lblNode.Size = new System.Drawing.Size(29, 12);
            this.lblNode.TabIndex = 3;
            this.lblNode.Text = "절점";
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(716, 381);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 5;
            this.btnClose.Text = "닫기";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.OnClickedBtnClose);
            // 
            // editGrid
            // 
            this.editGrid.AutoSize = true;
            gridBaseStyle1.Name = "Row Header";
            gridBaseStyle1.StyleInfo.BaseStyle = "Header";
            gridBaseStyle1.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridBaseStyle1.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Horizontal, System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(199)))), ((int)(((byte)(184))))), System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(216))))));
            gridBaseStyle2.Name = "MIDAS Header";
            gridBaseStyle2.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid, System.Drawing.SystemColors.WindowFrame, Syncfusion.Windows.Forms.Grid.GridBorderWeight.Thin);
            gridBaseStyle2.StyleInfo.Borders.Left = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid, System.Drawing.SystemColors.WindowFrame, Syncfusion.Windows.Forms.Grid.GridBorderWeight.Thin);
            gridBaseStyle2.StyleInfo.Borders.Right = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid, System.Drawing.SystemColors.WindowFrame, Syncfusion.Windows.Forms.Grid.GridBorderWeight.Thin);
            gridBaseStyle2.StyleInfo.Borders.Top = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid, System.Drawing.SystemColors.WindowFrame, Syncfusion.Windows.Forms.Grid.GridBorderWeight.Thin);
            gridBaseStyle2.StyleInfo.CellType = "Static";
            gridBaseStyle2.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridBaseStyle2.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.Silver);
            gridBaseStyle2.StyleInfo.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            gridBaseStyle3.Name = "Column Header";
            gridBaseStyle3.StyleInfo.BaseStyle = "Header";
            gridBaseStyle3.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridBaseStyle4.Name = "Standard";
            gridBaseStyle4.StyleInfo.Font.Facename = "Tahoma";
            gridBaseStyle4.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Window);
            gridBaseStyle5.Name = "Header";
            gridBaseStyle5.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Raised);
            gridBaseStyle5.StyleInfo.Borders.Left = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Raised);
            gridBaseStyle5.StyleInfo.Borders.Right = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Raised);
            gridBaseStyle5.StyleInfo.Borders.Top = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Raised);
            gridBaseStyle5.StyleInfo.CellType = "Header";
            gridBaseStyle5.StyleInfo.Font.Bold = true;
            gridBaseStyle5.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Vertical, System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(199)))), ((int)(((byte)(184))))), System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(216))))));
            gridBaseStyle5.StyleInfo.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            this.editGrid.BaseStylesMap.AddRange(new Syncfusion.Windows.Forms.Grid.GridBaseStyle[] {
            gridBaseStyle1,
            gridBaseStyle2,
            gridBaseStyle3,
            gridBaseStyle4,
            gridBaseStyle5});
            this.editGrid.ColCount = 0;
            this.editGrid.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35)});
            this.editGrid.CurrentCellMoving = MAF.UI.Forms.Grid.EN_GRID_CELL_MOVING.DOWN;
            this.editGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.editGrid.Location = new System.Drawing.Point(0, 0);
            this.editGrid.Name = "editGrid";
            this.editGrid.OriginCellColor = System.Drawing.Color.Empty;
            this.editGrid.RowCount = 0;
            this.editGrid.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21)});
            this.editGrid.Size = new System.Drawing.Size(223, 336);
            this.editGrid.TabIndex = 1;
            // 
            // midasChart 
            // 
            this.midasChart.AutoHighlight = true;
            this.midasChart.BackInterior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Vertical, System.Drawing.Color.FromArgb(254, 218, 193), System.Drawing.Color.FromArgb(255, 238, 217));
            this.midasChart.ChartArea.AutoScale = true;
            this.midasChart.ChartArea.BackInterior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.Transparent);
            this.midasChart.ChartAreaMargins = new Syncfusion.Windows.Forms.Chart.ChartMargins(10, 10, 10, 10);
            this.midasChart.ChartInterior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.Transparent);
            this.midasChart.ChartTitleName = "chart title";
            this.midasChart.DisplaySeriesContextMenu = false;
            this.midasChart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.midasChart.EnableXZooming = true;
            this.midasChart.EnableYZooming = true;
            this.midasChart.Legend.Location = new System.Drawing.Point(499, 54);
            this.midasChart.Legends.Add(this.midasChart.Legend);
            this.midasChart.LegendsPlacement = Syncfusion.Windows.Forms.Chart.ChartPlacement.Outside;
            this.midasChart.Location = new System.Drawing.Point(0, 0);
            this.midasChart.Name = "midasChart";
            this.midasChart.PrimaryXAxis.EdgeLabelsDrawingMode = Syncfusion.Windows.Forms.Chart.ChartAxisEdgeLabelsDrawingMode.ClippingProtection;
            this.midasChart.PrimaryXAxis.GridLineType.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            this.midasChart.PrimaryXAxis.GridLineType.ForeColor = System.Drawing.Color.FromArgb(182, 182, 183);
            this.midasChart.PrimaryXAxis.GridLineType.Width = 0.5F;
            this.midasChart.PrimaryXAxis.LineType.ForeColor = System.Drawing.Color.FromArgb(182, 182, 183);
            this.midasChart.PrimaryXAxis.RangePaddingType = Syncfusion.Windows.Forms.Chart.ChartAxisRangePaddingType.None;
            this.midasChart.PrimaryXAxis.TickColor = System.Drawing.Color.FromArgb(182, 182, 183);
            this.midasChart.PrimaryXAxis.TitleColor = System.Drawing.SystemColors.ControlText;
            this.midasChart.PrimaryXAxis.TitleFont = new System.Drawing.Font("Tahoma", 8F);
            this.midasChart.PrimaryYAxis.EdgeLabelsDrawingMode = Syncfusion.Windows.Forms.Chart.ChartAxisEdgeLabelsDrawingMode.ClippingProtection;
            this.midasChart.PrimaryYAxis.ForceZero = true;
            this.midasChart.PrimaryYAxis.GridLineType.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            this.midasChart.PrimaryYAxis.GridLineType.ForeColor = System.Drawing.Color.FromArgb(182, 182, 183);
            this.midasChart.PrimaryYAxis.GridLineType.Width = 0.5F;
            this.midasChart.PrimaryYAxis.LineType.ForeColor = System.Drawing.Color.FromArgb(182, 182, 183);
            this.midasChart.PrimaryYAxis.TickColor = System.Drawing.Color.FromArgb(182, 182, 183);
            this.midasChart.PrimaryYAxis.TitleColor = System.Drawing.SystemColors.ControlText;
            this.midasChart.PrimaryYAxis.TitleFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.midasChart.ShadowColor = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.FromArgb(155, 169, 169, 169));
            this.midasChart.Size = new System.Drawing.Size(556, 336);
            this.midasChart.TabIndex = 1;
            this.midasChart.Title.Name = TM._LS("IDS_SWX_PROP_DIAGRAM_DIR_DEFAULT");
            this.midasChart.Titles.Add(this.midasChart.Title);
            this.midasChart.ZoomOutIncrement = 1.5D;
            // 
            // PYCurve
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(799, 411);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.txtNode);
            this.Controls.Add(this.lblNode);
            this.Controls.Add(this.txtAcas);
            this.Controls.Add(this.lblAcas);
            this.Controls.Add(this.panelGrid);
            this.Controls.Add(this.panelPYChart);
            this.Name = "PYCurve";
            this.NDlgType = MLib.MFormBaseType.E_NDLG_CUSTOM;
            this.Text = "p-y 곡선";
            this.panelPYChart.ResumeLayout(false);
            this.panelGrid.ResumeLayout(false);
            this.panelGrid.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion InitComponentFunc ( Windows Forms Designer )

        #region properties

        /// <summary>
        /// Exposes the grid manager of editGrid, captured in both constructors.
        /// </summary>
        public MAF.UI.Forms.Grid.GridEditManager GridManager
        {
            get { return _gridManager; }
        }

        #endregion properties

        #region init Function

        /// <summary>
        /// The data load is deferred to the Load event, so it runs only after construction and
        /// after the node keys are set.
        /// </summary>
        private void InitHandler()
        {
            Load += new System.EventHandler(this.OnLoadForm);
        }

        /// <summary>초기컨트롤 설정</summary>
        private void InitCtrl()
        {
            // tr_ACAS
            DBAdapter dbAdapter = DBAdapter.GetDocPoint();
            // Without a connection, every step below is skipped, including the chart styling.
            if (!dbAdapter.isConnectDB())
                return;

            uint acasK = 0;
            // The case name is found in two steps: the POsifK key gives an analysis case key,
            // which then gives the case record.
            dbAdapter.postAdapter.GetAcasKByPOsifK(_curPOsifK, ref acasK);
            T_ACAS_CS acasName = new T_ACAS_CS();
            dbAdapter.stagAdapter.GetAcas(acasK, acasName);
            this.txtAcas.Text = acasName.strName;
            this.txtNode.Text = _curNodeID.ToString();

            // Chart
            ChtManager.SetChartTitleName(_strGraphTitle);
            ChtManager.ChartComponent.Title.Font = CommonParam.fontBold;
            ChtManager.ChartComponent.Title.ForeColor = Color.Black;
            ChtManager.SetChartAxisTitleName(_strXAxisTitle, _strYAxisTitle);

            ChtManager.EnableAutoPlotPoint(true);

            ChtManager.SetShowSymbol(true);

            ChtManager.SetEnableToolbar(false);
            ChtManager.ShowLegend(false);
            ChtManager.EnableTooltip(false);
            ChtManager.EnableContextMenu(true);
            ChtManager.EnableZoom(true);
            ChtManager.EnableEffectAutoHighlight(true);

            ChtManager.SetXAxisPlotPoint(2);
            ChtManager.SetYAxisPlotPoint(2);

            ChtManager.SetXAxisDisplayExponents(true);
            ChtManager.SetYAxisDisplayExponents(true);

            // The same chart font is applied to both axes. The primaryXAxis variable is reused for
            // the Y axis.
            ChartAxis primaryXAxis = ChtManager.GetPrimaryXAxis();
            string strChartFontName = primaryXAxis.Font.FontFamily.Name;
            Font chartFont = CommonParam.chartFont;
            primaryXAxis.Font = chartFont;
            primaryXAxis = ChtManager.GetPrimaryYAxis();
            strChartFontName = primaryXAxis.Font.FontFamily.Name;
            chartFont = CommonParam.chartFont;
            primaryXAxis.Font = chartFont;

            // Repeats the constructor colours, so both constructors end with the same chart look.
            midasChart.BackInterior = CommonParam.syncBrushChartBack;
            midasChart.ChartArea.BackInterior = CommonParam.syncBrushChartBack;

            midasChart.PrimaryXAxis.ForeColor = Color.Black;
            midasChart.PrimaryXAxis.LineType.ForeColor = Color.Black;

            midasChart.PrimaryYAxis.ForeColor = Color.Black;
            midasChart.PrimaryYAxis.LineType.ForeColor = Color.Black;
        }

        /// <summary>
        /// Rebuilds the grid from scratch. ClearGrid drops the styles, so the column formats are
        /// reapplied before the rows are filled. BeginUpdate/EndUpdate wrap the whole rebuild.
        /// </summary>
        private void InitGrid()
        {
            GridManager.BeginUpdate();
            GridManager.ClearGrid();   // 이거 하면 GridStyleInfo도 다 날라 간다

            // Three columns: column 0 is hidden, column 1 holds y and column 2 holds p.
            int nCol = 3;

            int nHeaderRow = 0;
            int nHeaderCol = 0;

            GirdHeaderInfo gridHeader = new GirdHeaderInfo()
            {
                RowHeaderCount = 1,
                ColCount = nCol,
                ColHeaderWidth = 100,
            };
            editGrid.InitGrid(gridHeader);
            GridStyleInfo style = GridManager.GetTableStyleInfo();
            style.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            style.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            style.ReadOnly = true;

            GridManager.ShowHideCol(0, false);
            // Taller header row, because both header texts contain a line break before the unit.
            GridManager.SetRowHeight(0, 40);
            //                                  셀: col Y 값
            GridManager.SetCellText(nHeaderRow, nHeaderCol + 1, String.Format("{0}({1})", "y\n", cAdapter.GetUnitSystem(D_UNITSYS._LENGTH)));
            // Scientific format with up to three decimals; for example, 0.0125 is shown as
            // 1.25E-02.
            SetGridColStyleFormat(nHeaderCol + 1, GridCellTypeName.Static, typeof(double), "#.###E+00");
            //                      셀: col1 길이: p 값
            GridManager.SetCellText(nHeaderRow, nHeaderCol + 2, String.Format("{0}({1})", "p\n", cAdapter.GetUnitSystem(D_UNITSYS._UNITFORCE)));
            SetGridColStyleFormat(nHeaderCol + 2, GridCellTypeName.Static, typeof(double), "#.###E+00");

            ResetGridData();
            GridManager.EndUpdate();
        }

        /// <summary>
        /// Sets the cell type and value type on the column style, then applies the display format
        /// through the manager.
        /// </summary>
        private void SetGridColStyleFormat(int colIndex, string cellType, System.Type valueType, string strCellFormat)
        {
            GridStyleInfo styleInfo = GridManager.GetColumnStyleInfo(colIndex);
            styleInfo.CellType = cellType;
            styleInfo.CellValueType = valueType;
            GridManager.SetColumnCellFormat(colIndex, strCellFormat);
        }

        /// <summary>
        /// Inserts one row per record after the header rows, so record i lands at row headerCount +
        /// i. An empty list inserts no rows.
        /// </summary>
        private void ResetGridData()
        {
            int idxRow = _gridManager.GetRowHeaderCount();
            int nInsertRowCount = _lstPYCurve.Count;
            _gridManager.InsertRowRange(idxRow, nInsertRowCount);

            GridModel model = GridManager.GetGridModel();
            double dy, dp;
            int pRow = idxRow;

            foreach (T_PYCURVE_RES_CS pycurve in _lstPYCurve)
            {
                dy = pycurve.dy;
                dp = pycurve.dp;
                model[pRow, 1].CellValue = dy;
                model[pRow, 2].CellValue = dp;

                pRow++;
            }
        }

        /// <summary>
        /// Plots _lstPYCurve as one line series with red diamond markers, then sets the axis
        /// ranges. The divisions by _lstPYCurve.Count assume the list is non-empty.
        /// </summary>
        private void ChartRedraw()
        {
            double dy, dp;
            double dxMax = double.MinValue;
            double dxMin = double.MaxValue;
            double dyMax = double.MinValue;
            double dyMin = double.MaxValue;

            // chart
            ChartSeries pChartSeries = new ChartSeries("", ChartSeriesType.Line);
            pChartSeries.Style.Border.Width = 2;
            pChartSeries.Style.Symbol.Shape = ChartSymbolShape.Diamond;
            pChartSeries.Style.Interior = CommonParam.syncBrushChartLine;
            pChartSeries.Style.Symbol.Size = new Size(7, 7);
            pChartSeries.Style.Symbol.Color = Color.Red;
            pChartSeries.Style.Symbol.Border.Color = Color.Red;

            _series.Clear();

            double sum = 0;
            foreach (T_PYCURVE_RES_CS pycurve in _lstPYCurve)
            {
                dy = pycurve.dy;
                dp = pycurve.dp;
                dxMax = math.Max(dxMax, dy);
                dxMin = math.Min(dxMin, dy);
                dyMax = math.Max(dyMax, dp);
                dyMin = math.Min(dyMin, dp);

                pChartSeries.Points.Add(dy, dp);
                // The sum of absolute deflections later gives a mean used to pad the X range.
                sum += math.Abs(dy);
            }

            _series.Add(pChartSeries);

            ChtManager.ChartSeriesClear();
            ChtManager.SetChartAxisTitleName(_strXAxisTitle, _strYAxisTitle);
            // If the chart rejects the series, the axis ranges and formats are left as they were.
            if (!ChtManager.SetSeriesData(_series))
                return;

            // Widens X by the mean absolute deflection on both sides. For example, y = -2, 1, 4
            // gives a sum of 7 and a mean of about 2.33, so the range becomes about [-4.33, 6.33].
            dxMin = dxMin - sum / _lstPYCurve.Count;
            dxMax = dxMax + sum / _lstPYCurve.Count;

            _chtMinMaxInfoX.Min = dxMin;
            _chtMinMaxInfoX.Max = dxMax;
            // Pushes each end 10% away from zero; for example, p in [-50, 200] becomes [-55, 220].
            // An end at exactly 0 gets no padding.
            _chtMinMaxInfoY.Min = dyMin > 0 ? dyMin * .9 : dyMin * 1.1;
            _chtMinMaxInfoY.Max = dyMax > 0 ? dyMax * 1.1 : dyMax * .9;

            // For X this uses the padded bounds: with [-4.33, 6.33], the span of 10.67 exceeds
            // both magnitudes, so the interval is 10.67 / 9, about 1.19.
            double tmp = math.Max(math.Abs(dxMax), math.Abs(dxMin)); // chart 시작과 끝을 변경되도록 수정
            tmp = math.Max(tmp, dxMax - dxMin);
            _chtMinMaxInfoX.Interval = tmp / 9;

            // For Y this uses the unpadded values: with -50 and 200, the span of 250 wins, giving
            // an interval of 31.25.
            tmp = math.Max(math.Abs(dyMax), math.Abs(dyMin)); // chart 시작과 끝을 변경되도록 수정
            tmp = math.Max(tmp, dyMax - dyMin);
            _chtMinMaxInfoY.Interval = tmp / 8;

            {
                string strFormat = ChtManager.GetPrimaryXAxis().Format;
                // Each axis label format is updated from that axis's maximum value before the
                // ranges are applied.
                GridStyleHelper.UpdateAxisExpFormulaOnGeneralType(ref strFormat, dxMax, 3, false);
                ChtManager.GetPrimaryXAxis().Format = strFormat;
                strFormat = ChtManager.GetPrimaryYAxis().Format;
                GridStyleHelper.UpdateAxisExpFormulaOnGeneralType(ref strFormat, dyMax, 3, false);
                ChtManager.GetPrimaryYAxis().Format = strFormat;

                ChtManager.SetChartAxisMinMaxInfo(_chtMinMaxInfoX, _chtMinMaxInfoY);
            }
        }

        #endregion init Function

        #region event hander

        #region dlg event hander

        /// <summary>
        /// Returns before clearing when there is no connection, so the previous records, initially
        /// the two seeded ones, remain. Otherwise the list is emptied and refilled with the query
        /// results in their returned order.
        /// </summary>
        void UpdateData()
        {
            DBAdapter dbAdapter = DBAdapter.GetDocPoint();
            if (!dbAdapter.isConnectDB())
                return;

            _lstPYCurve.Clear();
            List<T_PYCURVE_RES_CS> lstPyCur = new List<T_PYCURVE_RES_CS>();
            dbAdapter.postAdapter.GetFPile_pyCurve(_curPOsifK, _curPileID, _curNodeK, lstPyCur, _curType);
            for (int i = 0; i < lstPyCur.Count; i++)
                _lstPYCurve.Add(lstPyCur[i]);

        }

        /// <summary>
        /// Public so the caller can refresh the view. Data must be loaded before the grid and chart
        /// are built, because both read _lstPYCurve.
        /// </summary>
        public void ResetDlg()
        {

            UpdateData();
            InitGrid();
            ChartRedraw();
        }

        private void OnLoadForm(object sender, EventArgs e)
        {
            // If the database is not connected, UpdateData returns before clearing, and these two
            // default records are what the grid and chart show.
            _lstPYCurve.Add(new T_PYCURVE_RES_CS());
            _lstPYCurve.Add(new T_PYCURVE_RES_CS());
            InitCtrl();
            ResetDlg();
        }

        /// <summary>
        /// Closing always reports Cancel to the caller.
        /// </summary>
        private void OnClickedBtnClose(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        #endregion dlg event hander

        #endregion event hander
    }
}
