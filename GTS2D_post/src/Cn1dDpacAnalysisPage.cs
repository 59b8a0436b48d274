/*
 * Shows a results page that compares drain-spacing analysis cases at one check position. A
 * user-edited column of reference values (degrees or times, depending on the chosen result
 * criterion) is saved and sent, with the checked cases and a reference case, to the post adapter.
 * The returned series are plotted on three charts: settlement, residual settlement, and whichever
 * of degree or time is not the criterion. On load the page attaches the selection observer, fills
 * the combos and the grid from the stored lists, then calls ResetDlg. Every redraw runs
 * UpdateGraphData, which writes the grid back to the lists and the database first, and then the
 * three chart redraw methods. The flags _isInitChanging and _isChangedByNotify are shared by the
 * combo and grid handlers, so refills done in code and selection changes pushed from outside do
 * not start extra redraws.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GTS2D_adp;
using MLib;
using MAF.UI.Forms.Grid;
using MAF.UI.Forms.Chart;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Chart;
using Syncfusion.Drawing;
using gdbAdapter;
using gdbCommand;

namespace GTS2D_post
{
    /// <summary>
    /// Page control that takes part in three external channels: post selection (notify), language
    /// switching (LangUpdate) and database update hints (notifyUpdate).
    /// </summary>
    public class Cn1dDpacAnalysisPage : UserControl, ObserverPostSelect, ObserverLanguage, DBUpdateConnector
    {
        private IContainer components;
        private Panel pnlInput;
        private NORBEVIAGridPreComponent valueGrid;
        private ListView lstDpac;
        private ColumnHeader colSelection;
        private ColumnHeader colHeight;
        private Button btnRedraw;
        private Label lblResultType;
        private Label lblRefAcas;
        private Label lblDpacGroup;
        private Label lblCalcPosition;
        private MComboBoxStrNDataOld cmbResultType;
        private MComboBoxStrNDataOld cmbRefAcas;
        private MComboBoxStrNDataOld cmbDpacGroup;
        private MComboBoxStrNDataOld cmbCalcPosition;
        private TabControl tabResult;
        private MIDASChartComponent chartSettle;
        private TabPage tabResSettlePage;
        private MIDASChartComponent chartResSettle;
        private TabPage tabValuePage;
        private MIDASChartComponent chartValue;
        private TabPage tabSettlePage;

        /// <summary>
        /// True while combos, the list or the grid are being filled in code. The combo handlers
        /// return early and the grid insert and modify callbacks refuse edits while it is set.
        /// </summary>
        private bool _isInitChanging;
        /// <summary>
        /// Set only inside CurrentXPointChanged, so that selecting the position combo from an
        /// outside notification does not start a second redraw through its handler.
        /// </summary>
        private bool _isChangedByNotify;
        private GridPreManager _gridManager;
        private ChartManager chartSettleManager;
        private ChartManager chartResSettleManager;
        private ChartManager chartValueManager;

        /// <summary>
        /// Used both as the DataTable name and as the single column name. GetValueGrid reads cells
        /// by this name, so the table must be rebuilt whenever it changes.
        /// </summary>
        string _strGridTitle = TM._LS("IDS_POST_DEGREE_P");

        /// <summary>
        /// Stored reference times. The grid value is truncated to int when saved, so 12.7 is kept
        /// as 12.
        /// </summary>
        List<int> _aRefTime = new List<int>();
        /// <summary>
        /// Stored reference degrees. Only the list matching the current result type is refreshed
        /// from the grid on each redraw; the other is passed through unchanged.
        /// </summary>
        List<double> _aRefCompac = new List<double>();

        /// <summary>
        /// Result sets returned by GetCn1dDpacResultAnalysis. Each element becomes one chart series
        /// with its own legend text; which list is plotted depends on the result type combo.
        /// </summary>
        List<T_CN1D_RERPOT_RESULT_CS> _aTimeResult = new List<T_CN1D_RERPOT_RESULT_CS>();
        List<T_CN1D_RERPOT_RESULT_CS> _aCompacResult = new List<T_CN1D_RERPOT_RESULT_CS>();

        /// <summary>
        /// Series built on each redraw for the three charts. Each list is cleared before it is
        /// refilled.
        /// </summary>
        List<ChartSeries> _seriesSettle = new List<ChartSeries>();
        List<ChartSeries> _seriesResSettle = new List<ChartSeries>();
        List<ChartSeries> _seriesValue = new List<ChartSeries>();

        /// <summary>
        /// Axis ranges, one X/Y pair per chart, overwritten on every successful redraw and then
        /// handed to that chart's manager.
        /// </summary>
        MinMaxInfo _chtSettleMinMaxInfoX = new MinMaxInfo(0, 0, 0);
        MinMaxInfo _chtSettleMinMaxInfoY = new MinMaxInfo(0, 0, 0);

        MinMaxInfo _chtResSettleMinMaxInfoX = new MinMaxInfo(0, 0, 0);
        MinMaxInfo _chtResSettleMinMaxInfoY = new MinMaxInfo(0, 0, 0);

        MinMaxInfo _chtValueMinMaxInfoX = new MinMaxInfo(0, 0, 0);
        MinMaxInfo _chtValueMinMaxInfoY = new MinMaxInfo(0, 0, 0);

        /// <summary>
        /// Builds the controls, loads the localized texts, and takes the three chart managers and
        /// the grid manager that the redraw and grid methods use later. The colors set here
        /// override the designer's chart backgrounds and axis colors.
        /// </summary>
        public Cn1dDpacAnalysisPage()
        {
            InitializeComponent();
            ApplyLanguage();
            // Mono selects the bound combos' first items before Load; their handlers wait for
            // InitCtrls, so the stored reference lists are read before a redraw saves them.
            _isInitChanging = true;

            // Detaching the post-selection observer is tied to Disposed; the observer itself is
            // only attached in OnLoadForm.
            this.Disposed += new EventHandler(OnDisposed);


            // Must be taken before InitializeValueTable runs, because that method installs its
            // callbacks and styles through this manager.
            _gridManager = valueGrid.GridManager;

            chartSettleManager = chartSettle.GetManager();
            chartSettle.BackInterior = CommonParam.syncBrushChartBack;
            chartSettle.ChartArea.BackInterior = CommonParam.syncBrushChartBack;
            chartSettle.PrimaryXAxis.ForeColor = Color.Black;
            chartSettle.PrimaryXAxis.LineType.ForeColor = Color.Black;
            chartSettle.PrimaryYAxis.ForeColor = Color.Black;
            chartSettle.PrimaryYAxis.LineType.ForeColor = Color.Black;

            chartResSettleManager = chartResSettle.GetManager();
            chartResSettle.BackInterior = CommonParam.syncBrushChartBack;
            chartResSettle.ChartArea.BackInterior = CommonParam.syncBrushChartBack;
            chartResSettle.PrimaryXAxis.ForeColor = Color.Black;
            chartResSettle.PrimaryXAxis.LineType.ForeColor = Color.Black;
            chartResSettle.PrimaryYAxis.ForeColor = Color.Black;
            chartResSettle.PrimaryYAxis.LineType.ForeColor = Color.Black;

            chartValueManager = chartValue.GetManager();
            chartValue.BackInterior = CommonParam.syncBrushChartBack;
            chartValue.ChartArea.BackInterior = CommonParam.syncBrushChartBack;
            chartValue.PrimaryXAxis.ForeColor = Color.Black;
            chartValue.PrimaryXAxis.LineType.ForeColor = Color.Black;
            chartValue.PrimaryYAxis.ForeColor = Color.Black;
            chartValue.PrimaryYAxis.LineType.ForeColor = Color.Black;
        }

        /// <summary>
        /// Disposes the designer container, which owns the four combos created with it, before the
        /// base control is disposed.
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
        /// Lays out the input panel (four combos, the redraw button, the checked drain list and the
        /// value grid) and a tab control holding the three charts. The captions set here are
        /// replaced by ApplyLanguage, and all event handlers are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            GridBaseStyle gridBaseStyle1 = new GridBaseStyle();
            GridBaseStyle gridBaseStyle2 = new GridBaseStyle();
            GridBaseStyle gridBaseStyle3 = new GridBaseStyle();
            GridBaseStyle gridBaseStyle4 = new GridBaseStyle();
            GridBaseStyle gridBaseStyle5 = new GridBaseStyle();
            pnlInput = new Panel();
            valueGrid = new NORBEVIAGridPreComponent();
            lstDpac = new ListView();
            colSelection = new ColumnHeader();
            colHeight = new ColumnHeader();
            btnRedraw = new Button();
            lblResultType = new Label();
            lblRefAcas = new Label();
            lblDpacGroup = new Label();
            lblCalcPosition = new Label();
            cmbResultType = new MComboBoxStrNDataOld(components);
            cmbRefAcas = new MComboBoxStrNDataOld(components);
            cmbDpacGroup = new MComboBoxStrNDataOld(components);
            cmbCalcPosition = new MComboBoxStrNDataOld(components);
            tabResult = new TabControl();
            tabSettlePage = new TabPage();
            chartSettle = new MIDASChartComponent();
            tabResSettlePage = new TabPage();
            chartResSettle = new MIDASChartComponent();
            tabValuePage = new TabPage();
            chartValue = new MIDASChartComponent();
            pnlInput.SuspendLayout();
            tabResult.SuspendLayout();
            tabSettlePage.SuspendLayout();
            tabResSettlePage.SuspendLayout();
            tabValuePage.SuspendLayout();
            SuspendLayout();
            // 
            // pnlInput
            // 
            pnlInput.Controls.Add(valueGrid);
            pnlInput.Controls.Add(lstDpac);
            pnlInput.Controls.Add(btnRedraw);
            pnlInput.Controls.Add(lblResultType);
            pnlInput.Controls.Add(lblRefAcas);
            pnlInput.Controls.Add(lblDpacGroup);
            pnlInput.Controls.Add(lblCalcPosition);
            pnlInput.Controls.Add(cmbResultType);
            pnlInput.Controls.Add(cmbRefAcas);
            pnlInput.Controls.Add(cmbDpacGroup);
            pnlInput.Controls.Add(cmbCalcPosition);
            pnlInput.Location = new Point(3, 3);
            pnlInput.Name = "pnlInput";
            pnlInput.Size = new Size(340, 303);
            pnlInput.TabIndex = 1;
            // 
            // valueGrid
            // 
            valueGrid.AutoSize = true;
            gridBaseStyle1.Name = "Row Header";
            gridBaseStyle1.StyleInfo.BaseStyle = "Header";
            gridBaseStyle1.StyleInfo.CellType = "RowHeaderCell";
            gridBaseStyle1.StyleInfo.Enabled = true;
            gridBaseStyle1.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Left;
            gridBaseStyle1.StyleInfo.Interior = new BrushInfo(GradientStyle.Horizontal, Color.FromArgb(203, 199, 184), Color.FromArgb(238, 234, 216));
            gridBaseStyle2.Name = "MIDAS Header";
            gridBaseStyle2.StyleInfo.AutoSize = true;
            gridBaseStyle2.StyleInfo.Interior = new BrushInfo(Color.Silver);
            gridBaseStyle3.Name = "Column Header";
            gridBaseStyle3.StyleInfo.BaseStyle = "Header";
            gridBaseStyle3.StyleInfo.CellType = "ColumnHeaderCell";
            gridBaseStyle3.StyleInfo.Enabled = false;
            gridBaseStyle3.StyleInfo.Font.Bold = false;
            gridBaseStyle3.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Right;
            gridBaseStyle4.Name = "Standard";
            gridBaseStyle4.StyleInfo.CheckBoxOptions.CheckedValue = "True";
            gridBaseStyle4.StyleInfo.CheckBoxOptions.UncheckedValue = "False";
            gridBaseStyle4.StyleInfo.Font.Facename = "Tahoma";
            gridBaseStyle4.StyleInfo.Interior = new BrushInfo(SystemColors.Window);
            gridBaseStyle5.Name = "Header";
            gridBaseStyle5.StyleInfo.Borders.Bottom = new GridBorder(GridBorderStyle.None);
            gridBaseStyle5.StyleInfo.Borders.Left = new GridBorder(GridBorderStyle.None);
            gridBaseStyle5.StyleInfo.Borders.Right = new GridBorder(GridBorderStyle.None);
            gridBaseStyle5.StyleInfo.Borders.Top = new GridBorder(GridBorderStyle.None);
            gridBaseStyle5.StyleInfo.CellType = "Header";
            gridBaseStyle5.StyleInfo.Font.Bold = true;
            gridBaseStyle5.StyleInfo.Interior = new BrushInfo(GradientStyle.Vertical, Color.FromArgb(203, 199, 184), Color.FromArgb(238, 234, 216));
            gridBaseStyle5.StyleInfo.VerticalAlignment = GridVerticalAlignment.Middle;
            valueGrid.BaseStylesMap.AddRange(new GridBaseStyle[] {
                gridBaseStyle1,
                gridBaseStyle2,
                gridBaseStyle3,
                gridBaseStyle4,
                gridBaseStyle5});
            valueGrid.BorderStyle = BorderStyle.Fixed3D;
            valueGrid.ColWidthEntries.AddRange(new GridColWidth[] {
                new GridColWidth(0, 35), new GridColWidth(0, 35), new GridColWidth(0, 35), new GridColWidth(0, 35), new GridColWidth(0, 35),
                new GridColWidth(0, 35), new GridColWidth(0, 35), new GridColWidth(0, 35), new GridColWidth(0, 35), new GridColWidth(0, 36),
                new GridColWidth(0, 35), new GridColWidth(0, 35), new GridColWidth(0, 35), new GridColWidth(0, 35), new GridColWidth(0, 35),
                new GridColWidth(0, 35), new GridColWidth(0, 35), new GridColWidth(0, 35), new GridColWidth(0, 35), new GridColWidth(0, 35),
                new GridColWidth(0, 35), new GridColWidth(0, 35), new GridColWidth(0, 35), new GridColWidth(0, 35), new GridColWidth(0, 35),
                new GridColWidth(0, 35), new GridColWidth(0, 35), new GridColWidth(0, 35), new GridColWidth(0, 35), new GridColWidth(0, 35),
                new GridColWidth(0, 35), new GridColWidth(0, 35), new GridColWidth(0, 35), new GridColWidth(0, 35), new GridColWidth(0, 35),
                new GridColWidth(0, 35), new GridColWidth(0, 35), new GridColWidth(0, 35), new GridColWidth(0, 35), new GridColWidth(0, 35),
                new GridColWidth(0, 35), new GridColWidth(0, 35), new GridColWidth(0, 35), new GridColWidth(0, 35), new GridColWidth(0, 35),
                new GridColWidth(0, 35), new GridColWidth(0, 35), new GridColWidth(0, 35), new GridColWidth(0, 35), new GridColWidth(0, 35),
                new GridColWidth(0, 35), new GridColWidth(0, 35), new GridColWidth(0, 35), new GridColWidth(0, 35), new GridColWidth(0, 35),
                new GridColWidth(0, 35), new GridColWidth(0, 35), new GridColWidth(0, 35), new GridColWidth(0, 35), new GridColWidth(0, 35),
                new GridColWidth(0, 35), new GridColWidth(0, 35), new GridColWidth(0, 35), new GridColWidth(0, 35), new GridColWidth(0, 35),
                new GridColWidth(0, 35), new GridColWidth(0, 35), new GridColWidth(0, 35), new GridColWidth(0, 35), new GridColWidth(0, 35)});
            valueGrid.CurrentCellMoving = (EN_GRID_CELL_MOVING)3;
            valueGrid.HScrollBehavior = GridScrollbarMode.Disabled;
            valueGrid.Location = new Point(181, 140);
            valueGrid.Name = "valueGrid";
            valueGrid.RowHeightEntries.AddRange(new GridRowHeight[] {
                new GridRowHeight(0, 21), new GridRowHeight(0, 21), new GridRowHeight(0, 21), new GridRowHeight(0, 21), new GridRowHeight(0, 21),
                new GridRowHeight(0, 21), new GridRowHeight(0, 21), new GridRowHeight(0, 21), new GridRowHeight(0, 21), new GridRowHeight(0, 21),
                new GridRowHeight(0, 21), new GridRowHeight(0, 21), new GridRowHeight(0, 21), new GridRowHeight(0, 21), new GridRowHeight(0, 21),
                new GridRowHeight(0, 21), new GridRowHeight(0, 21), new GridRowHeight(0, 21), new GridRowHeight(0, 21), new GridRowHeight(0, 21),
                new GridRowHeight(0, 21), new GridRowHeight(0, 21), new GridRowHeight(0, 21), new GridRowHeight(0, 21), new GridRowHeight(0, 21),
                new GridRowHeight(0, 21), new GridRowHeight(0, 21), new GridRowHeight(0, 21), new GridRowHeight(0, 21), new GridRowHeight(0, 21),
                new GridRowHeight(0, 21), new GridRowHeight(0, 21), new GridRowHeight(0, 21), new GridRowHeight(0, 21), new GridRowHeight(0, 21),
                new GridRowHeight(0, 21), new GridRowHeight(0, 21), new GridRowHeight(0, 21), new GridRowHeight(0, 21), new GridRowHeight(0, 21),
                new GridRowHeight(0, 21), new GridRowHeight(0, 21), new GridRowHeight(0, 21), new GridRowHeight(0, 21), new GridRowHeight(0, 21),
                new GridRowHeight(0, 21), new GridRowHeight(0, 21), new GridRowHeight(0, 21), new GridRowHeight(0, 21), new GridRowHeight(0, 21),
                new GridRowHeight(0, 21), new GridRowHeight(0, 21), new GridRowHeight(0, 21), new GridRowHeight(0, 21), new GridRowHeight(0, 21),
                new GridRowHeight(0, 21), new GridRowHeight(0, 21), new GridRowHeight(0, 21), new GridRowHeight(0, 21), new GridRowHeight(0, 21),
                new GridRowHeight(0, 21), new GridRowHeight(0, 21), new GridRowHeight(0, 21), new GridRowHeight(0, 21), new GridRowHeight(0, 21),
                new GridRowHeight(0, 21), new GridRowHeight(0, 21), new GridRowHeight(0, 21), new GridRowHeight(0, 21), new GridRowHeight(0, 21)});
            valueGrid.Size = new Size(156, 161);
            valueGrid.TabIndex = 10;
            valueGrid.VScrollBehavior = (GridScrollbarMode)10;
            // 
            // lstDpac
            // 
            lstDpac.CheckBoxes = true;
            lstDpac.Columns.AddRange(new ColumnHeader[] {
                colSelection,
                colHeight});
            lstDpac.FullRowSelect = true;
            lstDpac.HideSelection = false;
            lstDpac.ShowItemToolTips = true;
            lstDpac.Location = new Point(6, 140);
            lstDpac.Name = "lstDpac";
            lstDpac.Size = new Size(169, 161);
            lstDpac.TabIndex = 9;
            lstDpac.UseCompatibleStateImageBehavior = false;
            lstDpac.View = View.Details;
            // 
            // colSelection
            // 
            colSelection.Text = "선택";
            colSelection.Width = 40;
            // 
            // colHeight
            // 
            colHeight.Text = "배수재 간격";
            colHeight.TextAlign = HorizontalAlignment.Right;
            colHeight.Width = 100;
            // 
            // btnRedraw
            // 
            btnRedraw.Location = new Point(6, 111);
            btnRedraw.Name = "btnRedraw";
            btnRedraw.Size = new Size(331, 23);
            btnRedraw.TabIndex = 8;
            btnRedraw.Text = "압밀도 저장 및 그래프 새로 그리기";
            btnRedraw.UseVisualStyleBackColor = true;
            btnRedraw.Click += new EventHandler(OnClickedBtnRedraw);
            // 
            // lblResultType
            // 
            lblResultType.AutoSize = true;
            lblResultType.Location = new Point(4, 88);
            lblResultType.Name = "lblResultType";
            lblResultType.Size = new Size(77, 12);
            lblResultType.TabIndex = 6;
            lblResultType.Text = "결과분석기준";
            // 
            // lblRefAcas
            // 
            lblRefAcas.AutoSize = true;
            lblRefAcas.Location = new Point(4, 63);
            lblRefAcas.Name = "lblRefAcas";
            lblRefAcas.Size = new Size(89, 12);
            lblRefAcas.TabIndex = 4;
            lblRefAcas.Text = "참조해석케이스";
            // 
            // lblDpacGroup
            // 
            lblDpacGroup.AutoSize = true;
            lblDpacGroup.Location = new Point(4, 35);
            lblDpacGroup.Name = "lblDpacGroup";
            lblDpacGroup.Size = new Size(129, 12);
            lblDpacGroup.TabIndex = 2;
            lblDpacGroup.Text = "배수재간격 해석케이스";
            // 
            // lblCalcPosition
            // 
            lblCalcPosition.AutoSize = true;
            lblCalcPosition.Location = new Point(4, 8);
            lblCalcPosition.Name = "lblCalcPosition";
            lblCalcPosition.Size = new Size(53, 12);
            lblCalcPosition.TabIndex = 0;
            lblCalcPosition.Text = "검토위치";
            // 
            // cmbResultType
            // 
            cmbResultType.DisplayMember = "strValue";
            cmbResultType.DropDownHeight = 200;
            cmbResultType.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbResultType.FormattingEnabled = true;
            cmbResultType.IntegralHeight = false;
            cmbResultType.IsMeasuring = true;
            cmbResultType.Location = new Point(172, 85);
            cmbResultType.Name = "cmbResultType";
            cmbResultType.Size = new Size(165, 20);
            cmbResultType.TabIndex = 7;
            cmbResultType.ValueMember = "Key";
            cmbResultType.SelectedIndexChanged += new EventHandler(OnSelectedIndexChangedCmbResultType);
            // 
            // cmbRefAcas
            // 
            cmbRefAcas.DisplayMember = "strValue";
            cmbRefAcas.DropDownHeight = 200;
            cmbRefAcas.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbRefAcas.Enabled = false;
            cmbRefAcas.FormattingEnabled = true;
            cmbRefAcas.IntegralHeight = false;
            cmbRefAcas.IsMeasuring = true;
            cmbRefAcas.Location = new Point(172, 58);
            cmbRefAcas.Name = "cmbRefAcas";
            cmbRefAcas.Size = new Size(165, 20);
            cmbRefAcas.TabIndex = 5;
            cmbRefAcas.ValueMember = "Key";
            cmbRefAcas.SelectedIndexChanged += new EventHandler(OnSelectedIndexChangedCmbRefAcas);
            // 
            // cmbDpacGroup
            // 
            cmbDpacGroup.DisplayMember = "strValue";
            cmbDpacGroup.DropDownHeight = 200;
            cmbDpacGroup.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbDpacGroup.FormattingEnabled = true;
            cmbDpacGroup.IntegralHeight = false;
            cmbDpacGroup.IsMeasuring = true;
            cmbDpacGroup.Location = new Point(172, 31);
            cmbDpacGroup.Name = "cmbDpacGroup";
            cmbDpacGroup.Size = new Size(165, 20);
            cmbDpacGroup.TabIndex = 3;
            cmbDpacGroup.ValueMember = "Key";
            cmbDpacGroup.SelectedIndexChanged += new EventHandler(OnSelectedIndexChangedCmbDpacGroup);
            // 
            // cmbCalcPosition
            // 
            cmbCalcPosition.DisplayMember = "strValue";
            cmbCalcPosition.DropDownHeight = 200;
            cmbCalcPosition.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbCalcPosition.FormattingEnabled = true;
            cmbCalcPosition.IntegralHeight = false;
            cmbCalcPosition.IsMeasuring = true;
            cmbCalcPosition.Location = new Point(172, 5);
            cmbCalcPosition.Name = "cmbCalcPosition";
            cmbCalcPosition.Size = new Size(165, 20);
            cmbCalcPosition.TabIndex = 1;
            cmbCalcPosition.ValueMember = "Key";
            cmbCalcPosition.SelectedIndexChanged += new EventHandler(OnSelectedIndexChangedCmbCalcPosition);
            // 
            // tabResult
            // 
            tabResult.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            tabResult.Controls.Add(tabSettlePage);
            tabResult.Controls.Add(tabResSettlePage);
            tabResult.Controls.Add(tabValuePage);
            tabResult.Location = new Point(346, 3);
            tabResult.Name = "tabResult";
            tabResult.SelectedIndex = 0;
            tabResult.Size = new Size(568, 305);
            tabResult.TabIndex = 2;
            // 
            // tabSettlePage
            // 
            tabSettlePage.Controls.Add(chartSettle);
            tabSettlePage.Location = new Point(4, 22);
            tabSettlePage.Name = "tabSettlePage";
            tabSettlePage.Size = new Size(560, 279);
            tabSettlePage.TabIndex = 0;
            tabSettlePage.Text = "발생침하량";
            tabSettlePage.UseVisualStyleBackColor = true;
            // 
            // chartSettle
            // 
            chartSettle.AutoHighlight = true;
            chartSettle.BackInterior = new BrushInfo(GradientStyle.Vertical, Color.FromArgb(254, 218, 193), Color.Transparent);
            chartSettle.ChartArea.AutoScale = true;
            chartSettle.ChartArea.BackInterior = new BrushInfo(Color.Transparent);
            chartSettle.ChartAreaMargins = new ChartMargins(10, 10, 10, 10);
            chartSettle.ChartInterior = new BrushInfo(Color.Transparent);
            chartSettle.ChartTitleName = "chart title";
            chartSettle.DisplaySeriesContextMenu = false;
            chartSettle.Dock = DockStyle.Fill;
            chartSettle.EnableXZooming = true;
            chartSettle.EnableYZooming = true;
            chartSettle.Legend.Location = new Point(503, 54);
            chartSettle.Legends.Add(chartSettle.Legend);
            chartSettle.LegendsPlacement = ChartPlacement.Outside;
            chartSettle.Location = new Point(0, 0);
            chartSettle.Name = "chartSettle";
            chartSettle.PrimaryXAxis.EdgeLabelsDrawingMode = ChartAxisEdgeLabelsDrawingMode.ClippingProtection;
            chartSettle.PrimaryXAxis.GridLineType.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            chartSettle.PrimaryXAxis.GridLineType.ForeColor = Color.FromArgb(182, 182, 183);
            chartSettle.PrimaryXAxis.GridLineType.Width = 0.5f;
            chartSettle.PrimaryXAxis.LineType.ForeColor = Color.FromArgb(182, 182, 183);
            chartSettle.PrimaryXAxis.RangePaddingType = ChartAxisRangePaddingType.None;
            chartSettle.PrimaryXAxis.TickColor = Color.FromArgb(182, 182, 183);
            chartSettle.PrimaryXAxis.TitleColor = SystemColors.ControlText;
            chartSettle.PrimaryXAxis.TitleFont = new Font("Tahoma", 8f);
            chartSettle.PrimaryYAxis.EdgeLabelsDrawingMode = ChartAxisEdgeLabelsDrawingMode.ClippingProtection;
            chartSettle.PrimaryYAxis.ForceZero = true;
            chartSettle.PrimaryYAxis.GridLineType.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            chartSettle.PrimaryYAxis.GridLineType.ForeColor = Color.FromArgb(182, 182, 183);
            chartSettle.PrimaryYAxis.GridLineType.Width = 0.5f;
            chartSettle.PrimaryYAxis.LineType.ForeColor = Color.FromArgb(182, 182, 183);
            chartSettle.PrimaryYAxis.TickColor = Color.FromArgb(182, 182, 183);
            chartSettle.PrimaryYAxis.TitleColor = SystemColors.ControlText;
            chartSettle.PrimaryYAxis.TitleFont = new Font("Tahoma", 8f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            chartSettle.ShadowColor = new BrushInfo(Color.FromArgb(155, 169, 169, 169));
            chartSettle.Size = new Size(560, 279);
            chartSettle.TabIndex = 0;
            chartSettle.Title.Name = "Default";
            chartSettle.Titles.Add(chartSettle.Title);
            chartSettle.ZoomOutIncrement = 1.5;
            // 
            // tabResSettlePage
            // 
            tabResSettlePage.Controls.Add(chartResSettle);
            tabResSettlePage.Location = new Point(4, 22);
            tabResSettlePage.Name = "tabResSettlePage";
            tabResSettlePage.Size = new Size(560, 279);
            tabResSettlePage.TabIndex = 1;
            tabResSettlePage.Text = "잔류침하량";
            tabResSettlePage.UseVisualStyleBackColor = true;
            // 
            // chartResSettle
            // 
            chartResSettle.AutoHighlight = true;
            chartResSettle.BackInterior = new BrushInfo(GradientStyle.Vertical, Color.FromArgb(254, 218, 193), Color.Transparent);
            chartResSettle.ChartArea.AutoScale = true;
            chartResSettle.ChartArea.BackInterior = new BrushInfo(Color.Transparent);
            chartResSettle.ChartAreaMargins = new ChartMargins(10, 10, 10, 10);
            chartResSettle.ChartInterior = new BrushInfo(Color.Transparent);
            chartResSettle.ChartTitleName = "chart title";
            chartResSettle.DisplaySeriesContextMenu = false;
            chartResSettle.Dock = DockStyle.Fill;
            chartResSettle.EnableXZooming = true;
            chartResSettle.EnableYZooming = true;
            chartResSettle.Legend.Location = new Point(503, 54);
            chartResSettle.Legends.Add(chartResSettle.Legend);
            chartResSettle.LegendsPlacement = ChartPlacement.Outside;
            chartResSettle.Location = new Point(0, 0);
            chartResSettle.Name = "chartResSettle";
            chartResSettle.PrimaryXAxis.EdgeLabelsDrawingMode = ChartAxisEdgeLabelsDrawingMode.ClippingProtection;
            chartResSettle.PrimaryXAxis.GridLineType.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            chartResSettle.PrimaryXAxis.GridLineType.ForeColor = Color.FromArgb(182, 182, 183);
            chartResSettle.PrimaryXAxis.GridLineType.Width = 0.5f;
            chartResSettle.PrimaryXAxis.LineType.ForeColor = Color.FromArgb(182, 182, 183);
            chartResSettle.PrimaryXAxis.RangePaddingType = ChartAxisRangePaddingType.None;
            chartResSettle.PrimaryXAxis.TickColor = Color.FromArgb(182, 182, 183);
            chartResSettle.PrimaryXAxis.TitleColor = SystemColors.ControlText;
            chartResSettle.PrimaryXAxis.TitleFont = new Font("Tahoma", 8f);
            chartResSettle.PrimaryYAxis.EdgeLabelsDrawingMode = ChartAxisEdgeLabelsDrawingMode.ClippingProtection;
            chartResSettle.PrimaryYAxis.ForceZero = true;
            chartResSettle.PrimaryYAxis.GridLineType.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            chartResSettle.PrimaryYAxis.GridLineType.ForeColor = Color.FromArgb(182, 182, 183);
            chartResSettle.PrimaryYAxis.GridLineType.Width = 0.5f;
            chartResSettle.PrimaryYAxis.LineType.ForeColor = Color.FromArgb(182, 182, 183);
            chartResSettle.PrimaryYAxis.TickColor = Color.FromArgb(182, 182, 183);
            chartResSettle.PrimaryYAxis.TitleColor = SystemColors.ControlText;
            chartResSettle.PrimaryYAxis.TitleFont = new Font("Tahoma", 8f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            chartResSettle.ShadowColor = new BrushInfo(Color.FromArgb(155, 169, 169, 169));
            chartResSettle.Size = new Size(560, 279);
            chartResSettle.TabIndex = 4;
            chartResSettle.Title.Name = "Default";
            chartResSettle.Titles.Add(chartResSettle.Title);
            chartResSettle.ZoomOutIncrement = 1.5;
            // 
            // tabValuePage
            // 
            tabValuePage.Controls.Add(chartValue);
            tabValuePage.Location = new Point(4, 22);
            tabValuePage.Name = "tabValuePage";
            tabValuePage.Size = new Size(560, 279);
            tabValuePage.TabIndex = 2;
            tabValuePage.Text = "압밀기간";
            tabValuePage.UseVisualStyleBackColor = true;
            // 
            // chartValue
            // 
            chartValue.AutoHighlight = true;
            chartValue.BackInterior = new BrushInfo(GradientStyle.Vertical, Color.FromArgb(254, 218, 193), Color.Transparent);
            chartValue.ChartArea.AutoScale = true;
            chartValue.ChartArea.BackInterior = new BrushInfo(Color.Transparent);
            chartValue.ChartAreaMargins = new ChartMargins(10, 10, 10, 10);
            chartValue.ChartInterior = new BrushInfo(Color.Transparent);
            chartValue.ChartTitleName = "chart title";
            chartValue.DisplaySeriesContextMenu = false;
            chartValue.Dock = DockStyle.Fill;
            chartValue.EnableXZooming = true;
            chartValue.EnableYZooming = true;
            chartValue.Legend.Location = new Point(503, 54);
            chartValue.Legends.Add(chartValue.Legend);
            chartValue.LegendsPlacement = ChartPlacement.Outside;
            chartValue.Location = new Point(0, 0);
            chartValue.Name = "chartValue";
            chartValue.PrimaryXAxis.EdgeLabelsDrawingMode = ChartAxisEdgeLabelsDrawingMode.ClippingProtection;
            chartValue.PrimaryXAxis.GridLineType.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            chartValue.PrimaryXAxis.GridLineType.ForeColor = Color.FromArgb(182, 182, 183);
            chartValue.PrimaryXAxis.GridLineType.Width = 0.5f;
            chartValue.PrimaryXAxis.LineType.ForeColor = Color.FromArgb(182, 182, 183);
            chartValue.PrimaryXAxis.RangePaddingType = ChartAxisRangePaddingType.None;
            chartValue.PrimaryXAxis.TickColor = Color.FromArgb(182, 182, 183);
            chartValue.PrimaryXAxis.TitleColor = SystemColors.ControlText;
            chartValue.PrimaryXAxis.TitleFont = new Font("Tahoma", 8f);
            chartValue.PrimaryYAxis.EdgeLabelsDrawingMode = ChartAxisEdgeLabelsDrawingMode.ClippingProtection;
            chartValue.PrimaryYAxis.ForceZero = true;
            chartValue.PrimaryYAxis.GridLineType.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            chartValue.PrimaryYAxis.GridLineType.ForeColor = Color.FromArgb(182, 182, 183);
            chartValue.PrimaryYAxis.GridLineType.Width = 0.5f;
            chartValue.PrimaryYAxis.LineType.ForeColor = Color.FromArgb(182, 182, 183);
            chartValue.PrimaryYAxis.TickColor = Color.FromArgb(182, 182, 183);
            chartValue.PrimaryYAxis.TitleColor = SystemColors.ControlText;
            chartValue.PrimaryYAxis.TitleFont = new Font("Tahoma", 8f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            chartValue.ShadowColor = new BrushInfo(Color.FromArgb(155, 169, 169, 169));
            chartValue.Size = new Size(560, 279);
            chartValue.TabIndex = 3;
            chartValue.Title.Name = "Default";
            chartValue.Titles.Add(chartValue.Title);
            chartValue.ZoomOutIncrement = 1.5;
            // 
            // Cn1dDpacAnalysisPage
            // 
            AutoScaleMode = AutoScaleMode.None;
            Controls.Add(tabResult);
            Controls.Add(pnlInput);
            Name = "Cn1dDpacAnalysisPage";
            Size = new Size(914, 308);
            Tag = "배수재간격해석 결과분석";
            Load += new EventHandler(OnLoadForm);
            pnlInput.ResumeLayout(false);
            pnlInput.PerformLayout();
            tabResult.ResumeLayout(false);
            tabSettlePage.ResumeLayout(false);
            tabResSettlePage.ResumeLayout(false);
            tabValuePage.ResumeLayout(false);
            ResumeLayout(false);
        }

        /// <summary>
        /// Rebuilds the result type combo with its two keys and sets every localized caption. The
        /// flag keeps the combo handler from firing while the items are replaced, and LangUpdate
        /// reuses this method at run time.
        /// </summary>
        private void ApplyLanguage()
        {
            _isInitChanging = true;
            cmbResultType.ResetItem();
            cmbResultType.AddItem((uint)EN_CN1D_DPAC_RESULT_TYPE.DPAC_DEGREE_STANDARD, TM._LS("IDS_POST_CN1D_DPAC_DEGREE_STANDARD"));
            cmbResultType.AddItem((uint)EN_CN1D_DPAC_RESULT_TYPE.DPAC_DATE_STANDARD, TM._LS("IDS_POST_CN1D_DPAC_DATE_STANDARD"));

            colSelection.Text = TM._LS("IDS_SELECT");
            colHeight.Text = TM._LS("IDS_DRAINCTC2");
            btnRedraw.Text = TM._LS("IDS_POST_CN1D_DPAC_REDRAW_DEGREE");
            lblResultType.Text = TM._LS("IDS_POST_RESULTTYPE");
            lblRefAcas.Text = TM._LS("IDS_REFACAS");
            lblDpacGroup.Text = TM._LS("IDS_POST_CN1D_DPAC_ACAS");
            lblCalcPosition.Text = TM._LS("IDS_CALPOSITION");

            tabSettlePage.Text = TM._LS("IDS_POST_SETTLE");
            tabResSettlePage.Text = TM._LS("IDS_RESSETTLE");
            tabValuePage.Text = TM._LS("IDS_POST_CN1D_DPAC_DATE");

            Tag = TM._LS("IDS_POST_CN1D_DPAC_ANAL");
            _isInitChanging = false;
        }

        /// <summary>
        /// Registers for post selection changes, after which notify receives them. DettachObserver
        /// undoes this when the control is disposed.
        /// </summary>
        private void AttachObserver()
        {
            DBAdapter docPoint = DBAdapter.GetDocPoint();

            docPoint.PostSelectControl.AttachObserver(this);
        }

        private void DettachObserver()
        {
            DBAdapter docPoint = DBAdapter.GetDocPoint();

            docPoint.PostSelectControl.DettachObserver(this);
        }

        /// <summary>
        /// Reacts only to a change of the current x-point. Other selection types, or a failed
        /// GetSelectInfo, leave the page as it is.
        /// </summary>
        public void notify(PostSelectionNotify selNotify)
        {
            DBAdapter docPoint = DBAdapter.GetDocPoint();

            PostSelectType selType;
            uint selectedKey;

            if (false == docPoint.PostSelectControl.GetSelectInfo(out selType, out selectedKey))
            {
                return;
            }

            switch (selType)
            {
                case PostSelectType.CURRENT_XPOINT:
                    CurrentXPointChanged(selectedKey);
                    break;
            }
        }

        /// <summary>
        /// Maps the selected point key to a check position key. If the database is closed or the
        /// lookup fails, nothing changes. Otherwise the position combo is set while
        /// _isChangedByNotify suppresses its handler, and the page then recomputes and redraws
        /// once.
        /// </summary>
        private void CurrentXPointChanged(uint selectedKey)
        {
            DBAdapter docPoint = DBAdapter.GetDocPoint();

            if (false == docPoint.isConnectDB())
            {
                return;
            }

            uint stlpKey = 0;

            if (false == docPoint.postAdapter.GetStlpKByPXpntK(selectedKey, ref stlpKey))
            {
                return;
            }

            _isChangedByNotify = true;
            cmbCalcPosition.SetCurrentSelByKey(stlpKey);
            
            UpdateGraphData();

            ChartSettleRedraw();
            ChartResSettleRedraw();
            ChartValueRedraw();

            _isChangedByNotify = false;
        }

        /// <summary>
        /// Full rebuild, in this order: positions, then the drain list (which reads the current
        /// group name), then the reference case for that group, then the redraw that depends on all
        /// three. It is called from load and on unit updates.
        /// </summary>
        public void ResetDlg()
        {
            InitLocationCombo();
            InitDpacList();
            SetCmbRefAcasByDpacGroup();

            RedrawDlg();
        }

        /// <summary>
        /// Recomputes the results, which also saves the grid values, and then refreshes all three
        /// charts from the same result lists.
        /// </summary>
        public void RedrawDlg()
        {
            UpdateGraphData();

            ChartSettleRedraw();
            ChartResSettleRedraw();
            ChartValueRedraw();
        }

        /// <summary>
        /// Lists only check positions flagged bCalc that have a nonzero point key after the lookup
        /// has run against every analysis case. The item text shows the X coordinate, as in "X =
        /// 12.5".
        /// </summary>
        private void InitLocationCombo()
        {
            DBAdapter docPoint = DBAdapter.GetDocPoint();
            if (!docPoint.isConnectDB()) return;
            _isInitChanging = true;

            cmbCalcPosition.ResetItem();
            uint[] ckeyStlpK;
            int cntStlpk = docPoint.bndrAdapter.GetStlpKeyList(out ckeyStlpK);

            uint[] aAcasK;
            int cntAcasK = docPoint.stagAdapter.GetAcasKeyList(out aAcasK);

            T_STLP_CS V = new T_STLP_CS();
            for (int i = 0; i < cntStlpk; i++)
            {
                if (docPoint.bndrAdapter.GetStlp(ckeyStlpK[i], V))
                {
                    uint key = 0;
                    for (int j = 0; j < cntAcasK; j++)
                    {
                        docPoint.postAdapter.GetPXpntKByStlpK(aAcasK[j], ckeyStlpK[i], ref key);
                    }

                    if (key != 0 && V.bCalc)
                        cmbCalcPosition.AddItem(ckeyStlpK[i], string.Format("X = {0}", V.X));
                }
            }
            // Mono drops the bound combo's selection as rows are added: the first position is shown.
            if (cmbCalcPosition.Items.Count > 0) cmbCalcPosition.SelectedIndex = 0;

            _isInitChanging = false;
        }

        /// <summary>
        /// Lists every analysis case linked to the selected drain group that has results, checked
        /// by default. Column 1 shows the spacing to two decimals, so 1.5 shows as 1.5 and 2 as 2.
        /// </summary>
        private void InitDpacList()
        {
            DBAdapter docPoint = DBAdapter.GetDocPoint();
            if (!docPoint.isConnectDB())
            {
                return;
            }

            _isInitChanging = true;
            lstDpac.Items.Clear();

            string strGroupName = cmbDpacGroup.GetCurSelStr();
            List<uint> aAcaskey = new List<uint>();
            List<double> aHeignt = new List<double>();

            int cnt = docPoint.stagAdapter.GetDpacLinkedAcasKeyList(strGroupName, aAcaskey, aHeignt);

            ListViewItem item = null;
            for (int i = 0; i < cnt; i++)
            {
                if (docPoint.postAdapter.IsResultEnable(aAcaskey[i]) == false)
                {
                    continue;
                }

                item = new ListViewItem();
                item.Checked = true;
                // The first column holds only the check box, so its text stays empty.
                item.Text = "";
                item.SubItems.Add(String.Format("{0:0.##}", aHeignt[i]));
                // A third sub-item keeps the case key even though the list has only two column
                // headers; UpdateGraphData parses SubItems[2] to collect the checked keys.
                item.SubItems.Add(aAcaskey[i].ToString());

                lstDpac.Items.Add(item);
            }

            _isInitChanging = false;
        }

        /// <summary>
        /// Fills the drain group and reference case combos, resets the result type, prepares the
        /// grid and sets the chart axis fonts. If the database is not connected it returns before
        /// any of this, and the flag set by the constructor is not cleared.
        /// </summary>
        private void InitCtrls()
        {
            DBAdapter docPoint = DBAdapter.GetDocPoint();
            if (!docPoint.isConnectDB())
            {
                return;
            }

            _isInitChanging = true;
            cmbDpacGroup.ResetItem();
            List<string> strRefNames = new List<string>();
            int cntRefNames = docPoint.stagAdapter.GetDpacRefNameList(strRefNames);
            for (int i = 0; i < cntRefNames; ++i)
            {
                // Group keys are only the 1-based position; groups are later looked up by their
                // name string through GetCurSelStr.
                cmbDpacGroup.AddItem((uint)(i + 1), strRefNames[i], false);
            }
            cmbDpacGroup.Refresh();

            cmbRefAcas.ResetItem();
            uint[] aAcaskey;
            int cntAcas = docPoint.stagAdapter.GetAcasKeyList(out aAcaskey);
            T_ACAS_CS AcasCS = new T_ACAS_CS();

            uint actl = 0;
            uint src = 0;
            uint mat = 0;

            for (int i = 0; i < cntAcas; ++i)
            {
                // Drain-spacing cases and cases for which isPlacAcas is true are not offered as
                // references.
                if (docPoint.stagAdapter.isDpacAcas(aAcaskey[i])) continue;
                if (docPoint.stagAdapter.isPlacAcas(aAcaskey[i])) continue;

                if (docPoint.stagAdapter.GetAcas(aAcaskey[i], AcasCS))
                {
                    // Only cases of type EN_CN1D or EN_STAGE_CONST are considered, and only those
                    // whose converted actual type is EN_CN1D are added.
                    if (AcasCS.nAnalysisType == (int)EN_ANALYSIS_TYPE.EN_CN1D || AcasCS.nAnalysisType == (int)EN_ANALYSIS_TYPE.EN_STAGE_CONST)
                    {
                        if (docPoint.stagAdapter.Convert2ActlTypeByAcasType(AcasCS.nAnalysisType, ref actl, ref src, ref mat))
                        {
                            if (actl == (int)EN_ACTUAL_ANALYSIS_TYPE.EN_CN1D)
                                cmbRefAcas.AddItem(aAcaskey[i], AcasCS.strName, false);
                        }
                    }
                }
            }
            cmbRefAcas.Refresh();

            // Selects the reference case stored for the current group. The combo is disabled in
            // the designer, so the selection comes only from code.
            SetCmbRefAcasByDpacGroup();

            cmbResultType.ResetItem();
            cmbResultType.AddItem((uint)EN_CN1D_DPAC_RESULT_TYPE.DPAC_DEGREE_STANDARD, TM._LS("IDS_POST_CN1D_DPAC_DEGREE_STANDARD"));
            cmbResultType.AddItem((uint)EN_CN1D_DPAC_RESULT_TYPE.DPAC_DATE_STANDARD, TM._LS("IDS_POST_CN1D_DPAC_DATE_STANDARD"));
            // Under Mono the refilled combo keeps no selection: the degree criterion the grid starts with.
            cmbResultType.SelectedIndex = 0;

            // Loads the stored reference lists. InitValueGrid, called next from OnLoadForm, relies
            // on them to fill the grid.
            InitializeValueTable();

            ChartAxis axisinfo = chartSettleManager.GetPrimaryXAxis();
            var font = CommonParam.chartFont;
            axisinfo.Font = font;
            axisinfo = chartSettleManager.GetPrimaryYAxis();
            font = CommonParam.chartFont;
            axisinfo.Font = font;

            axisinfo = chartResSettleManager.GetPrimaryXAxis();
            font = CommonParam.chartFont;
            axisinfo.Font = font;
            axisinfo = chartResSettleManager.GetPrimaryYAxis();
            font = CommonParam.chartFont;
            axisinfo.Font = font;

            axisinfo = chartValueManager.GetPrimaryXAxis();
            font = CommonParam.chartFont;
            axisinfo.Font = font;
            axisinfo = chartValueManager.GetPrimaryYAxis();
            font = CommonParam.chartFont;
            axisinfo.Font = font;


            _isInitChanging = false;
        }

        /// <summary>
        /// Sets the grid callbacks, a one-column double table, a right-aligned numeric column 1,
        /// column widths (20 for the header column, 110 for the values), a 30-pixel row 0 and
        /// sorting on column 0. It then reads the stored time and degree lists from the database.
        /// </summary>
        private void InitializeValueTable()
        {
            // Setup Handler
            _gridManager.INSRecord = OnInsertRecord;
            _gridManager.MODRecord = OnModifyRecord;
            _gridManager.RowDeleted = OnRowDeleted;

            // Set ColumTitle
            SetTableData();

            // Set Range Style
            List<GridRangeStyle> GRslist = new List<GridRangeStyle>();
            GridRangeStyle GRS1;
            GridStyleHelper.MakeTextBoxCellType_Right(out GRS1, GridRangeInfo.Cols(1, 1), typeof(double));
            GRslist.Add(GRS1);
            _gridManager.SetGridRangeStyles(GRslist);

            // Set ColumnWidth
            List<GridColWidth> ColList = new List<GridColWidth>();
            ColList.Add(new GridColWidth(0, 20));
            ColList.Add(new GridColWidth(1, 110));
            _gridManager.SetColWidthInfo(ColList);

            // Set RowHeight
            List<GridRowHeight> RowList = new List<GridRowHeight>();
            RowList.Add(new GridRowHeight(0, 30));
            _gridManager.SetRowHeightInfo(RowList);

            // Set Sort
            GridModelDataBinder M = _gridManager.GetDataBinder();
            M.Sort(0);

            DBAdapter docPoint = DBAdapter.GetDocPoint();
            if (docPoint.isConnectDB())
            {
                docPoint.postAdapter.GetDpacTimeCompac4ResultAnalysis(_aRefTime, _aRefCompac);
            }
        }

        /// <summary>
        /// Grid insert callback: new rows are refused while the page is filling itself and accepted
        /// otherwise.
        /// </summary>
        private bool OnInsertRecord(int rowIndex)
        {
            if (_isInitChanging) return false;

            return true;
        }

        /// <summary>
        /// Grid modify callback with the same rule as OnInsertRecord.
        /// </summary>
        private bool OnModifyRecord(int rowIndex, object DBKeyPrevious)
        {
            if (_isInitChanging) return false;

            return true;
        }

        private void OnRowDeleted(int rowIndex)
        {
        }

        /// <summary>
        /// Gives the grid its initial empty table: one double column named after _strGridTitle,
        /// defaulting to 0.
        /// </summary>
        internal void SetTableData()
        {
            System.Data.DataTable T = new System.Data.DataTable(_strGridTitle);
            DataColumn CF;

            CF = T.Columns.Add(_strGridTitle);
            CF.DataType = typeof(double);
            CF.DefaultValue = 0;
            _gridManager.SetDataTable(T);
        }

        /// <summary>
        /// Builds a new table named with the current _strGridTitle and fills it from the list that
        /// matches the result type. A reference degree list of 10, 50, 90 gives three rows. Only
        /// values saved by an earlier redraw appear; edits made since then are not copied.
        /// </summary>
        internal void ResetTableData()
        {
            System.Data.DataTable T = new System.Data.DataTable(_strGridTitle);
            DataColumn CF;

            CF = T.Columns.Add(_strGridTitle);
            CF.DataType = typeof(double);
            CF.DefaultValue = 0;
            // Duplicate values are allowed, as in SetTableData, so the stored lists load whole.
            CF.Unique = false;

            DataRow R;

            uint key = cmbResultType.GetCurSelKey();

            if (EN_CN1D_DPAC_RESULT_TYPE.DPAC_DEGREE_STANDARD == (EN_CN1D_DPAC_RESULT_TYPE)key)
            {
                for (int r = 0; r < _aRefCompac.Count; r++)
                {
                    R = T.NewRow();
                    R[0] = _aRefCompac[r];

                    T.Rows.Add(R);
                }
            }
            else
            {
                for (int r = 0; r < _aRefTime.Count; r++)
                {
                    R = T.NewRow();
                    R[0] = _aRefTime[r];

                    T.Rows.Add(R);
                }
            }

            // Replaces the grid's table, so the column name now matches the new _strGridTitle that
            // GetValueGrid will look up.
            _gridManager.ResetDataTable(T, false);
        }

        /// <summary>
        /// Clears and refills the existing grid table from the stored list for the current result
        /// type. BeginUpdate and EndUpdate wrap the change. It must run before the first redraw,
        /// which saves the grid back into the lists.
        /// </summary>
        void InitValueGrid()
        {
            DBAdapter docPoint = DBAdapter.GetDocPoint();
            if (!docPoint.isConnectDB())
            {
                return;
            }

            System.Data.DataTable T = _gridManager.GetDataTable();

            _gridManager.BeginUpdate();
            T.Clear();

            DataRow R;

            uint key = cmbResultType.GetCurSelKey();

            if (EN_CN1D_DPAC_RESULT_TYPE.DPAC_DEGREE_STANDARD == (EN_CN1D_DPAC_RESULT_TYPE)key)
            {
                for (int r = 0; r < _aRefCompac.Count; r++)
                {
                    R = T.NewRow();
                    R[0] = _aRefCompac[r];

                    T.Rows.Add(R);
                }
            }
            else
            {
                for (int r = 0; r < _aRefTime.Count; r++)
                {
                    R = T.NewRow();
                    R[0] = _aRefTime[r];

                    T.Rows.Add(R);
                }
            }

            _gridManager.EndUpdate();
        }

        /// <summary>
        /// Copies the grid column into the list for the current result type and writes both lists
        /// to the database. The row loop starts at 1, so a grid with rows 0 to 3 yields the three
        /// values in rows 1, 2 and 3.
        /// </summary>
        void GetValueGrid()
        {
            DBAdapter docPoint = DBAdapter.GetDocPoint();
            if (!docPoint.isConnectDB())
            {
                return;
            }

            uint key = cmbResultType.GetCurSelKey();

            if (EN_CN1D_DPAC_RESULT_TYPE.DPAC_DEGREE_STANDARD == (EN_CN1D_DPAC_RESULT_TYPE)key)
            {
                _aRefCompac.Clear();

                for (int r = 1; r < _gridManager.GetRowCount(); r++)
                {
                    // The cell is read by the column name _strGridTitle and cast straight to
                    // double.
                    double val = (double)_gridManager.GetDataValue(r, _strGridTitle);
                    _aRefCompac.Add(val);
                }
            }
            else
            {
                _aRefTime.Clear();

                for (int r = 1; r < _gridManager.GetRowCount(); r++)
                {
                    double val = (double)_gridManager.GetDataValue(r, _strGridTitle);
                    _aRefTime.Add((int)val);
                }
            }

            docPoint.postAdapter.SetDpacTimeCompac4ResultAnalysis(_aRefTime, _aRefCompac);
        }

        /// <summary>
        /// Saves the grid, then collects the checked case keys from the list. With at least one
        /// key, it asks the post adapter to fill _aTimeResult and _aCompacResult for the chosen
        /// position, the reference case and the two reference lists. With no checked case it
        /// returns before that call.
        /// </summary>
        private void UpdateGraphData()
        {
            DBAdapter docPoint = DBAdapter.GetDocPoint();
            if (!docPoint.isConnectDB())
            {
                return;
            }

            GetValueGrid();


            uint nStlpk = cmbCalcPosition.GetCurSelKey();

            uint nAcask = 0;
            List<uint> aDpacs = new List<uint>();
            foreach (ListViewItem item in lstDpac.Items)
            {
                // Items whose hidden key text does not parse as uint are skipped, as are unchecked
                // ones.
                if (item.Checked && uint.TryParse(item.SubItems[2].Text, out nAcask))
                {
                    aDpacs.Add(nAcask);
                }
            }

            if (aDpacs.Count < 1)
            {
                return;
            }

            uint nRefAcask = cmbRefAcas.GetCurSelKey();
            docPoint.postAdapter.GetCn1dDpacResultAnalysis(nStlpk, aDpacs, nRefAcask, _aRefTime, _aRefCompac, _aTimeResult, _aCompacResult);
        }

        /// <summary>
        /// Plots settlement against the X values of each result set. The criterion picks the list:
        /// the degree standard uses _aCompacResult, the date standard uses _aTimeResult. With an
        /// empty list the method returns and the chart keeps what it showed before.
        /// </summary>
        private void ChartSettleRedraw()
        {
            System.Collections.Generic.List<BrushInfo> aBrush = CommonParam.syncBrushRandomChartLine;

            int nBrushIndex = 0;
            int NumSymbol = 7;

            double x = 0;
            double y = 0;
            double minX = double.MaxValue, maxX = double.MinValue; // init min..max
            double minY = double.MaxValue, maxY = double.MinValue; // init min..max
            double intervalY = double.MaxValue;

            _seriesSettle.Clear();

            List<T_CN1D_RERPOT_RESULT_CS> aResult;
            string title = string.Empty;

            uint select = cmbResultType.GetCurSelKey();
            if (EN_CN1D_DPAC_RESULT_TYPE.DPAC_DEGREE_STANDARD == (EN_CN1D_DPAC_RESULT_TYPE)select)
            {
                aResult = _aCompacResult;
                title = TM._LS("IDS_POST_DEGREE_P");
            }
            else
            {
                aResult = _aTimeResult;
                title = TM._LS("IDS_POST_CN1DDATE_D");
            }

            if (aResult.Count == 0)
            {
                return;
            }

            foreach (T_CN1D_RERPOT_RESULT_CS val in aResult)
            {
                ChartSeries series = new ChartSeries();

                series.Text = val.strLegend;
                series.Type = ChartSeriesType.Line;
                series.Style.Border.Width = 2.0f;
                // Brushes cycle through the shared list and restart at index 0 after the last one.
                series.Style.Interior = aBrush[nBrushIndex++];
                if (nBrushIndex >= aBrush.Count) nBrushIndex = 0;
                // Symbol shapes run 7 to 13, then wrap to 1: the eighth series gets shape 1.
                series.Style.Symbol.Shape = (ChartSymbolShape)(NumSymbol++);
                if (NumSymbol >= 14) NumSymbol = 1;

                for (int i = 0; i < val.aX.Count; i++)
                {
                    x = val.aX[i];
                    // A series with fewer Y values than X values is padded with 0 for the missing
                    // points.
                    y = (i > val.aSettleY.Count - 1) ? 0 : val.aSettleY[i];

                    maxX = Math.Max(maxX, x);
                    minX = Math.Min(minX, x);
                    maxY = Math.Max(maxY, y);
                    minY = Math.Min(minY, y);

                    series.Points.Add(x, y);
                }
                _seriesSettle.Add(series);
            }

            chartSettleManager.ChartSeriesClear();
            chartSettleManager.SetYAxisPlotPoint(5);

            chartSettleManager.ChartComponent.Title.Font = CommonParam.fontBold;
            chartSettleManager.ChartComponent.Title.ForeColor = Color.Black;
            chartSettleManager.SetChartTitleName(TM._LS("IDS_POST_CN1D_DPAC_RESULT_SETTLE"));
            chartSettleManager.SetChartAxisTitleName(TM._LS("IDS_DRAINCTC"), TM._LS("IDS_POST_SETTLE"));
            // If the manager rejects the series, the legend and axis settings below are skipped.
            if (!chartSettleManager.SetSeriesData(_seriesSettle))
            {
                return;
            }

            chartSettleManager.ChartComponent.Legend.ShowBorder = false;
            chartSettleManager.ChartComponent.Legend.ShowSymbol = true;
            chartSettleManager.ChartComponent.Legend.RepresentationType = ChartLegendRepresentationType.SeriesType;
            chartSettleManager.ChartComponent.Legend.Text = title;

            //set x-axis min & max
            intervalY = (Math.Abs(maxX - minX) / aResult.Count);
            if (maxX == minX)
            {
                intervalY = 1;
            }
            _chtSettleMinMaxInfoX.Min = minX - intervalY;
            _chtSettleMinMaxInfoX.Max = maxX + intervalY;
            _chtSettleMinMaxInfoX.Interval = intervalY;

            // The Y interval is a fifth of the range. Example: Y from 0 to 50 gives 10 and an axis
            // from -10 to 60. A range under 0.00001 uses 1.
            intervalY = (Math.Abs(maxY - minY) / 5);
            if (maxY - minY < 0.00001)
            {
                intervalY = 1;
            }
            _chtSettleMinMaxInfoY.Min = minY - intervalY;
            _chtSettleMinMaxInfoY.Max = maxY + intervalY;
            _chtSettleMinMaxInfoY.Interval = intervalY;

            chartSettleManager.SetChartAxisMinMaxInfo(_chtSettleMinMaxInfoX, _chtSettleMinMaxInfoY);
        }

        /// <summary>
        /// Same flow and axis rules as ChartSettleRedraw, but it plots aResSettleY with the
        /// residual settlement titles.
        /// </summary>
        private void ChartResSettleRedraw()
        {
            System.Collections.Generic.List<BrushInfo> aBrush = CommonParam.syncBrushRandomChartLine;

            int nBrushIndex = 0;
            int NumSymbol = 7;

            double x = 0;
            double y = 0;
            double minX = double.MaxValue, maxX = double.MinValue; // init min..max
            double minY = double.MaxValue, maxY = double.MinValue; // init min..max
            double intervalY = double.MaxValue;

            _seriesResSettle.Clear();

            List<T_CN1D_RERPOT_RESULT_CS> aResult;
            string title = string.Empty;

            uint select = cmbResultType.GetCurSelKey();
            if (EN_CN1D_DPAC_RESULT_TYPE.DPAC_DEGREE_STANDARD == (EN_CN1D_DPAC_RESULT_TYPE)select)
            {
                aResult = _aCompacResult;
                title = TM._LS("IDS_POST_DEGREE_P");
            }
            else
            {
                aResult = _aTimeResult;
                title = TM._LS("IDS_POST_CN1DDATE_D");
            }

            if (aResult.Count == 0)
            {
                return;
            }

            foreach (T_CN1D_RERPOT_RESULT_CS val in aResult)
            {
                ChartSeries series = new ChartSeries();

                series.Text = val.strLegend;
                series.Type = ChartSeriesType.Line;
                series.Style.Border.Width = 2.0f;
                series.Style.Interior = aBrush[nBrushIndex++];
                if (nBrushIndex >= aBrush.Count) nBrushIndex = 0;
                series.Style.Symbol.Shape = (ChartSymbolShape)(NumSymbol++);
                if (NumSymbol >= 14) NumSymbol = 1;

                for (int i = 0; i < val.aX.Count; i++)
                {
                    x = val.aX[i];
                    y = (i >= val.aResSettleY.Count) ? 0 : val.aResSettleY[i];

                    maxX = Math.Max(maxX, x);
                    minX = Math.Min(minX, x);
                    maxY = Math.Max(maxY, y);
                    minY = Math.Min(minY, y);

                    series.Points.Add(x, y);
                }
                _seriesResSettle.Add(series);
            }

            chartResSettleManager.ChartSeriesClear();
            chartResSettleManager.SetYAxisPlotPoint(5);

            chartResSettleManager.ChartComponent.Title.Font = CommonParam.fontBold;
            chartResSettleManager.ChartComponent.Title.ForeColor = Color.Black;
            chartResSettleManager.SetChartTitleName(TM._LS("IDS_POST_CN1D_DPAC_RESULT_RESSETTLE"));
            chartResSettleManager.SetChartAxisTitleName(TM._LS("IDS_DRAINCTC"), TM._LS("IDS_RESSETTLE"));
            if (!chartResSettleManager.SetSeriesData(_seriesResSettle))
            {
                return;
            }

            chartResSettleManager.ChartComponent.Legend.ShowBorder = false;
            chartResSettleManager.ChartComponent.Legend.ShowSymbol = true;
            chartResSettleManager.ChartComponent.Legend.RepresentationType = ChartLegendRepresentationType.SeriesType;
            chartResSettleManager.ChartComponent.Legend.Text = title;

            //set x-axis min & max
            intervalY = (Math.Abs(maxX - minX) / aResult.Count);
            if (maxX == minX)
            {
                intervalY = 1;
            }
            _chtResSettleMinMaxInfoX.Min = minX - intervalY;
            _chtResSettleMinMaxInfoX.Max = maxX + intervalY;
            _chtResSettleMinMaxInfoX.Interval = intervalY;

            intervalY = (Math.Abs(maxY - minY) / 5);
            if (maxY - minY < 0.00001)
            {
                intervalY = 1;
            }
            _chtResSettleMinMaxInfoY.Min = minY - intervalY;
            _chtResSettleMinMaxInfoY.Max = maxY + intervalY;
            _chtResSettleMinMaxInfoY.Interval = intervalY;

            chartResSettleManager.SetChartAxisMinMaxInfo(_chtResSettleMinMaxInfoX, _chtResSettleMinMaxInfoY);
        }

        /// <summary>
        /// Same flow as the other two redraws, but it plots aValueY. Under the degree standard the
        /// Y axis is the time label; under the date standard it is the degree label. The chart
        /// title is the localized pattern filled with the matching value name.
        /// </summary>
        private void ChartValueRedraw()
        {
            System.Collections.Generic.List<BrushInfo> aBrush = CommonParam.syncBrushRandomChartLine;

            int nBrushIndex = 0;
            int NumSymbol = 7;

            double x = 0;
            double y = 0;
            double minX = double.MaxValue, maxX = double.MinValue; // init min..max
            double minY = double.MaxValue, maxY = double.MinValue; // init min..max
            double intervalY = double.MaxValue;

            _seriesValue.Clear();

            List<T_CN1D_RERPOT_RESULT_CS> aResult;
            string title = string.Empty;
            string axisTitle = string.Empty;
            string axisTitleY = string.Empty;

            uint select = cmbResultType.GetCurSelKey();
            if (EN_CN1D_DPAC_RESULT_TYPE.DPAC_DEGREE_STANDARD == (EN_CN1D_DPAC_RESULT_TYPE)select)
            {
                aResult = _aCompacResult;
                title = TM._LS("IDS_POST_DEGREE_P");
                axisTitle = TM._LS("IDS_POST_CN1D_DPAC_DATE");
                axisTitleY = TM._LS("IDS_POST_CN1DDATE_D");
            }
            else
            {
                aResult = _aTimeResult;
                title = TM._LS("IDS_POST_CN1DDATE_D");
                axisTitle = TM._LS("IDS_CN1DDEGREE");
                axisTitleY = TM._LS("IDS_POST_DEGREE_P");
            }

            if (aResult.Count == 0)
            {
                return;
            }

            foreach (T_CN1D_RERPOT_RESULT_CS val in aResult)
            {
                ChartSeries series = new ChartSeries();

                series.Text = val.strLegend;
                series.Type = ChartSeriesType.Line;
                series.Style.Border.Width = 2.0f;
                series.Style.Interior = aBrush[nBrushIndex++];
                if (nBrushIndex >= aBrush.Count) nBrushIndex = 0;
                series.Style.Symbol.Shape = (ChartSymbolShape)(NumSymbol++);
                if (NumSymbol >= 14) NumSymbol = 1;

                for (int i = 0; i < val.aX.Count; i++)
                {
                    x = val.aX[i];
                    y = (i >= val.aValueY.Count) ? 0 : val.aValueY[i];

                    maxX = Math.Max(maxX, x);
                    minX = Math.Min(minX, x);
                    maxY = Math.Max(maxY, y);
                    minY = Math.Min(minY, y);

                    series.Points.Add(x, y);
                }
                _seriesValue.Add(series);
            }

            chartValueManager.ChartSeriesClear();
            chartValueManager.SetYAxisPlotPoint(5);

            chartValueManager.ChartComponent.Title.Font = CommonParam.fontBold;
            chartValueManager.ChartComponent.Title.ForeColor = Color.Black;
            chartValueManager.SetChartTitleName(String.Format(GTS2D_adp.TM._LS("IDS_POST_CN1D_DPAC_RESULT_"), axisTitle));
            chartValueManager.SetChartAxisTitleName(TM._LS("IDS_DRAINCTC"), axisTitleY);
            if (!chartValueManager.SetSeriesData(_seriesValue))
            {
                return;
            }

            chartValueManager.ChartComponent.Legend.ShowBorder = false;
            chartValueManager.ChartComponent.Legend.ShowSymbol = true;
            chartValueManager.ChartComponent.Legend.RepresentationType = ChartLegendRepresentationType.SeriesType;
            chartValueManager.ChartComponent.Legend.Text = title;

            //set x-axis min & max
            intervalY = (Math.Abs(maxX - minX) / aResult.Count);
            if (maxX == minX)
            {
                intervalY = 1;
            }
            _chtValueMinMaxInfoX.Min = minX - intervalY;
            _chtValueMinMaxInfoX.Max = maxX + intervalY;
            _chtValueMinMaxInfoX.Interval = intervalY;

            intervalY = (Math.Abs(maxY - minY) / 5);
            if (maxY - minY < 0.00001)
            {
                intervalY = 1;
            }
            _chtValueMinMaxInfoY.Min = minY - intervalY;
            _chtValueMinMaxInfoY.Max = maxY + intervalY;
            _chtValueMinMaxInfoY.Interval = intervalY;

            chartValueManager.SetChartAxisMinMaxInfo(_chtValueMinMaxInfoX, _chtValueMinMaxInfoY);
        }

        /// <summary>
        /// Looks up the reference case stored for the current group by its name and selects it. The
        /// empty CmbRefAcas handler means this change starts nothing.
        /// </summary>
        void SetCmbRefAcasByDpacGroup()
        {
            DBAdapter docPoint = DBAdapter.GetDocPoint();
            if (!docPoint.isConnectDB()) return;

            string strDpacGroup = cmbDpacGroup.GetCurSelStr();

            uint nRefAcasKey = docPoint.stagAdapter.GetDpacRefAcasKey(strDpacGroup);

            cmbRefAcas.SetCurrentSelByKey(nRefAcasKey);
        }

        #region # UpdateConnector #

        /// <summary>
        /// Only the _UNIT update hint is handled, with a full ResetDlg; every other hint is
        /// ignored.
        /// </summary>
        public void notifyUpdate(int lHint, int nDBID, int nCMD, bool bDirectDrawLabel)
        {
            if (lHint == gdbAdapter.D_UPDATE._UNIT)
            {
                ResetDlg();
            }
        }

        /// <summary>
        /// Connects to NotifyCtrl while a window handle exists, so notifyUpdate is only called for
        /// a live control.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            NotifyCtrl.connect(this);
            base.OnHandleCreated(e);
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            NotifyCtrl.disconnect(this);
            base.OnHandleDestroyed(e);
        }
        #endregion

        #region # OnEvent
        /// <summary>
        /// Order matters: attach the observer, fill the combos and load the lists, put the lists
        /// into the grid, then ResetDlg, which saves the grid and redraws. The chart tabs stay
        /// hidden during this and are shown once at the end.
        /// </summary>
        private void OnLoadForm(object sender, EventArgs e)
        {
            tabResult.Hide();
            AttachObserver();
            InitCtrls();
            InitValueGrid();
            ResetDlg();
            tabResult.Show();
        }

        private void OnDisposed(object sender, EventArgs e)
        {
            DettachObserver();
        }

        /// <summary>
        /// A user change of position only recomputes and redraws.
        /// </summary>
        private void OnSelectedIndexChangedCmbCalcPosition(object sender, EventArgs e)
        {
            if (_isInitChanging || _isChangedByNotify)
            {
                return;
            }

            RedrawDlg();
        }

        /// <summary>
        /// A new drain group rebuilds the case list and the reference case before the redraw,
        /// because UpdateGraphData reads both.
        /// </summary>
        private void OnSelectedIndexChangedCmbDpacGroup(object sender, EventArgs e)
        {
            if (_isInitChanging || _isChangedByNotify)
            {
                return;
            }

            InitDpacList();
            SetCmbRefAcasByDpacGroup();
            RedrawDlg();
        }

        private void OnSelectedIndexChangedCmbRefAcas(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Switching the criterion renames the grid column and retitles the value tab and the
        /// button. It then rebuilds the grid table under the new name before the redraw, since
        /// GetValueGrid reads cells by _strGridTitle.
        /// </summary>
        private void OnSelectedIndexChangedCmbResultType(object sender, EventArgs e)
        {
            if (_isInitChanging || _isChangedByNotify)
            {
                return;
            }

            uint key = cmbResultType.GetCurSelKey();

            _strGridTitle = key == (uint)EN_CN1D_DPAC_RESULT_TYPE.DPAC_DEGREE_STANDARD ? TM._LS("IDS_POST_DEGREE_P") : TM._LS("IDS_POST_CN1DDATE_D");
            tabValuePage.Text = key == (uint)EN_CN1D_DPAC_RESULT_TYPE.DPAC_DEGREE_STANDARD ? TM._LS("IDS_POST_CN1D_DPAC_DATE") : TM._LS("IDS_CN1DDEGREE");
            btnRedraw.Text = key == (uint)EN_CN1D_DPAC_RESULT_TYPE.DPAC_DEGREE_STANDARD ? TM._LS("IDS_POST_CN1D_DPAC_REDRAW_DEGREE") : TM._LS("IDS_POST_REDRAW_CN1DDATE");

            ResetTableData();

            RedrawDlg();
        }

        /// <summary>
        /// The button runs the same path as any redraw, so it also saves the grid values to the
        /// database.
        /// </summary>
        private void OnClickedBtnRedraw(object sender, EventArgs e)
        {
            RedrawDlg();
        }
        #endregion

        /// <summary>
        /// Language change entry point; reapplies every caption and refills the result type items.
        /// </summary>
        public void LangUpdate()
        {
            ApplyLanguage();
        }
    }
}
