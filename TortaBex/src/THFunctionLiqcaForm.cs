/*
 * Edits the time-history functions that the document's dynamic adapter stores, one record at a
 * time. The left list holds each function's name, with its key in a hidden second subitem. The
 * record is edited either as time/value rows in a grid (acceleration type) or as sine parameters,
 * and a chart previews it. Every load and save goes through the shared `_data` buffer: `Data2Dlg`
 * copies it into the controls and `Dlg2Data` copies the controls back before add, modify or
 * export. The buttons only send commands to the adapter. The list itself changes only when
 * `notifyUpdate` replays the adapter's update buffer. Two flags stop selection and text events
 * from reloading or redrawing while the code itself is changing controls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using Syncfusion.Windows.Forms.Chart;
using Syncfusion.Windows.Forms.Grid;

using GTS2D_adp;
using GTS2D_cmd;

using MAF.UI.Forms.Grid;
using MAF.UI.Forms.Chart;
using TortaBex.Properties;

namespace TortaBex
{
	/// <summary>
	/// Summary description for THFunctionLiqcaForm.
	/// </summary>
	public class THFunctionLiqcaForm : SFormBase, DBUpdateConnector
	{
		/// <summary>
		/// Key of the record shown in the controls. Zero means none: `Data2Dlg` then loads defaults
		/// instead of fetching a record.
		/// </summary>
		private uint _selKey = 0;
		/// <summary>
		/// Shared scratch record. `InitList`, `InsertItem` and `ModifyItem` also fetch into it, so
		/// its contents always reflect the last fetch or the last `Dlg2Data`.
		/// </summary>
		private gdbAdapter.T_FTFC_CS _data = new gdbAdapter.T_FTFC_CS();

		/// <summary>
		/// Localized axis titles, also used as the grid's column names. `Dlg2Data` and
		/// `ChartRedraw4Accel` look up cells by these exact strings.
		/// </summary>
		private string sbXTitle = string.Empty;
		private string sbYTitle = string.Empty;

		/// <summary>
		/// Axis range holders reused by every redraw. They are handed to the chart manager before
		/// the series is set, then filled with the new min, max and interval.
		/// </summary>
		private MinMaxInfo _chtMinMaxInfoX = new MinMaxInfo(0, 0, 0);
		private MinMaxInfo _chtMinMaxInfoY = new MinMaxInfo(0, 0, 0);

		private GridPreManager _gridManager;
		private ChartManager _chtManager;

		/// <summary>
		/// Holds exactly one series after each redraw; it is cleared and refilled every time.
		/// </summary>
		private List<ChartSeries> _series = new List<ChartSeries>();

		private bool _isListChanging = false;	// List의 값 변화시 chart를 변경하지 않는다.
		private bool _isSineChanging = false;	// sin데이터의 값변화시 chart를 변경하지 않는다.

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ListView lstFunction;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.TextBox txtName;
		private System.Windows.Forms.Label lblName;
		private MAF.UI.Forms.Grid.NORBEVIAGridPreComponent edgFuncGrid;
		private System.Windows.Forms.GroupBox grpType;
		private System.Windows.Forms.RadioButton rdoSine;
		private System.Windows.Forms.RadioButton rdoAccel;
		private System.Windows.Forms.GroupBox grpScale;
		private GTS2D_adp.UnitLable untMaxValue;
		private GTS2D_adp.UnitText edtMaxValue;
		private GTS2D_adp.UnitText edtScaling;
		private System.Windows.Forms.RadioButton rdoMaxValue;
		private System.Windows.Forms.RadioButton rdoScale;
		private MAF.UI.Forms.Chart.MIDASChartComponent chtFunc;
		private System.Windows.Forms.Button btnAdd;
		private System.Windows.Forms.Button btnModify;
		private System.Windows.Forms.Button btnDelete;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.Button btnEarthquake;
		private System.Windows.Forms.Button btnImport;
		private System.Windows.Forms.Button btnExport;
		private System.Windows.Forms.GroupBox grpSine;
		private System.Windows.Forms.Label lblPhi;
		private System.Windows.Forms.Label lblF;
		private System.Windows.Forms.Label lblA3;
		private GTS2D_adp.UnitText edtPhi;
		private GTS2D_adp.UnitText edtF;
		private GTS2D_adp.UnitText edtA3;
		private System.Windows.Forms.Label lblMinTime;
		private GTS2D_adp.UnitText edtMaxTime;
		private GTS2D_adp.UnitText edtMinTime;
		private System.Windows.Forms.Label lblMaxTime;
		private System.Windows.Forms.Label untMaxTime;
		private System.Windows.Forms.Label untMinTime;
		private System.Windows.Forms.PictureBox pictureBox1;
		private GTS2D_adp.UnitLable untA3;
		private System.Windows.Forms.Label untPhi;
		private System.Windows.Forms.Label untF;
		private System.Windows.Forms.GroupBox grpGraph;

		#region Constructor - Destructor
		/// <summary>
		/// Constructor
		/// </summary>
		public THFunctionLiqcaForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Must run before `InitializeTable`, because `SetTableData` names the grid columns
			// with `sbXTitle` and `sbYTitle`, which are set here.
			ApplyLanguage();

			// `GManager` has to be assigned before `InitializeTable`, which registers the
			// callbacks on it and configures it.
			this.GManager = edgFuncGrid.GridManager;
			_chtManager = chtFunc.GetManager();

			// Registers the grid callbacks, builds the two-column table and sets its styles. The
			// form's data is loaded later, in `OnLoadForm`.
			InitializeTable();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Apply Language
		/// </summary>
		protected override void ApplyLanguage()
		{
			// List View
			columnHeader1.Text = TM._LS("IDS_NAME");

			// 이름
			lblName.Text = TM._LS("IDS_NAME");

			// 시간함수 데이터 종류
			grpType.Text = TM._LS("IDS_DYNA_THFUNCTION_TYPE");
			rdoSine.Text = TM._LS("IDS_SINE_WAVE");
			rdoAccel.Text = TM._LS("IDS_EQ_WAVE");

			// 스케일링
			grpScale.Text = TM._LS("IDS_SCALE");
			rdoMaxValue.Text = TM._LS("IDS_MAXVALUE");
			rdoScale.Text = TM._LS("IDS_SCALE_FACTOR");

			// Tool Bar
			btnAdd.Text = TM._LS("IDS_ADD");
			btnModify.Text = TM._LS("IDS_MODIFY");
			btnDelete.Text = TM._LS("IDS_DEL");
			btnClose.Text = TM._LS("IDS_CLOSE");

			// 지진파/ 불러오기
			btnEarthquake.Text = TM._LS("IDS_HISTORY_WAVE_");
			btnImport.Text = TM._LS("IDS_IMPORT2");
			btnExport.Text = TM._LS("IDS_EXPORT");

			// Sine Wave Data
			grpSine.Text = TM._LS("IDS_SINE_WAVE_DATA");
			lblPhi.Text = TM._LS("IDS_PHI");

			lblMinTime.Text = TM._LS("IDS_MIN_TIME");
			lblMaxTime.Text = TM._LS("IDS_MAX_TIME");
			grpGraph.Text = TM._LS("IDS_CMD_LIQCA_TH_GRAPH");

			// Form 타이틀
			this.Text = TM._LS("IDS_EQ_FUNCTION");

			sbXTitle = TM._LS("IDS_DYNA_THFUNCTION_TIME_SEC");
			// The Y title embeds the current acceleration unit string. A unit change therefore
			// also changes the grid column name that cells are read by.
			sbYTitle = string.Format(TM._LS("IDS_ACCELERATION_"), gdbAdapter.cAdapter.GetUnitSystem(gdbAdapter.D_UNITSYS._ACCELERATION));
		}
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle1 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
			Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle2 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
			Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle3 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
			Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle4 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
			Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle5 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
			this.lstFunction = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.txtName = new System.Windows.Forms.TextBox();
			this.lblName = new System.Windows.Forms.Label();
			this.edgFuncGrid = new MAF.UI.Forms.Grid.NORBEVIAGridPreComponent();
			this.grpType = new System.Windows.Forms.GroupBox();
			this.rdoSine = new System.Windows.Forms.RadioButton();
			this.rdoAccel = new System.Windows.Forms.RadioButton();
			this.grpScale = new System.Windows.Forms.GroupBox();
			this.untMaxValue = new GTS2D_adp.UnitLable(this.components);
			this.edtMaxValue = new GTS2D_adp.UnitText(this.components);
			this.edtScaling = new GTS2D_adp.UnitText(this.components);
			this.rdoMaxValue = new System.Windows.Forms.RadioButton();
			this.rdoScale = new System.Windows.Forms.RadioButton();
			this.chtFunc = new MAF.UI.Forms.Chart.MIDASChartComponent();
			this.btnAdd = new System.Windows.Forms.Button();
			this.btnModify = new System.Windows.Forms.Button();
			this.btnDelete = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.btnEarthquake = new System.Windows.Forms.Button();
			this.btnImport = new System.Windows.Forms.Button();
			this.btnExport = new System.Windows.Forms.Button();
			this.grpSine = new System.Windows.Forms.GroupBox();
			this.untPhi = new System.Windows.Forms.Label();
			this.untF = new System.Windows.Forms.Label();
			this.untA3 = new GTS2D_adp.UnitLable(this.components);
			this.untMaxTime = new System.Windows.Forms.Label();
			this.untMinTime = new System.Windows.Forms.Label();
			this.lblMaxTime = new System.Windows.Forms.Label();
			this.lblMinTime = new System.Windows.Forms.Label();
			this.edtMaxTime = new GTS2D_adp.UnitText(this.components);
			this.edtMinTime = new GTS2D_adp.UnitText(this.components);
			this.lblPhi = new System.Windows.Forms.Label();
			this.lblF = new System.Windows.Forms.Label();
			this.lblA3 = new System.Windows.Forms.Label();
			this.edtPhi = new GTS2D_adp.UnitText(this.components);
			this.edtF = new GTS2D_adp.UnitText(this.components);
			this.edtA3 = new GTS2D_adp.UnitText(this.components);
			this.grpGraph = new System.Windows.Forms.GroupBox();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.grpType.SuspendLayout();
			this.grpScale.SuspendLayout();
			this.grpSine.SuspendLayout();
			this.grpGraph.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// lstFunction
			// 
			this.lstFunction.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.columnHeader1});
			this.lstFunction.FullRowSelect = true;
			this.lstFunction.GridLines = true;
			this.lstFunction.HideSelection = false;
			this.lstFunction.ShowItemToolTips = true;
			this.lstFunction.Location = new System.Drawing.Point(13, 13);
			this.lstFunction.Name = "lstFunction";
			this.lstFunction.Size = new System.Drawing.Size(198, 369);
			this.lstFunction.TabIndex = 0;
			this.lstFunction.UseCompatibleStateImageBehavior = false;
			this.lstFunction.View = System.Windows.Forms.View.Details;
			this.lstFunction.SelectedIndexChanged += new System.EventHandler(this.OnSelectedIndexChangedLstFunction);
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "이름";
			this.columnHeader1.Width = 170;
			// 
			// txtName
			// 
			this.txtName.Location = new System.Drawing.Point(266, 12);
			this.txtName.Name = "txtName";
			this.txtName.Size = new System.Drawing.Size(186, 21);
			this.txtName.TabIndex = 2;
			// 
			// lblName
			// 
			this.lblName.AutoSize = true;
			this.lblName.Location = new System.Drawing.Point(218, 17);
			this.lblName.Name = "lblName";
			this.lblName.Size = new System.Drawing.Size(29, 12);
			this.lblName.TabIndex = 1;
			this.lblName.Text = "이름";
			// 
			// edgFuncGrid
			// 
			this.edgFuncGrid.AutoSize = true;
			gridBaseStyle1.Name = "Row Header";
			gridBaseStyle1.StyleInfo.BaseStyle = "Header";
			gridBaseStyle1.StyleInfo.CellType = "RowHeaderCell";
			gridBaseStyle1.StyleInfo.Enabled = true;
			gridBaseStyle1.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
			gridBaseStyle2.Name = "MIDAS Header";
			gridBaseStyle2.StyleInfo.AutoSize = true;
			gridBaseStyle2.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.Silver);
			gridBaseStyle3.Name = "Column Header";
			gridBaseStyle3.StyleInfo.BaseStyle = "Header";
			gridBaseStyle3.StyleInfo.CellType = "ColumnHeaderCell";
			gridBaseStyle3.StyleInfo.Enabled = false;
			gridBaseStyle3.StyleInfo.Font.Bold = false;
			gridBaseStyle3.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
			gridBaseStyle4.Name = "Standard";
			gridBaseStyle4.StyleInfo.CheckBoxOptions.CheckedValue = "True";
			gridBaseStyle4.StyleInfo.CheckBoxOptions.UncheckedValue = "False";
			gridBaseStyle4.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Window);
			gridBaseStyle5.Name = "Header";
			gridBaseStyle5.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
			gridBaseStyle5.StyleInfo.Borders.Left = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
			gridBaseStyle5.StyleInfo.Borders.Right = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
			gridBaseStyle5.StyleInfo.Borders.Top = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
			gridBaseStyle5.StyleInfo.CellType = "Header";
			gridBaseStyle5.StyleInfo.Font.Bold = true;
			gridBaseStyle5.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Control);
			gridBaseStyle5.StyleInfo.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
			this.edgFuncGrid.BaseStylesMap.AddRange(new Syncfusion.Windows.Forms.Grid.GridBaseStyle[] {
			gridBaseStyle1,
			gridBaseStyle2,
			gridBaseStyle3,
			gridBaseStyle4,
			gridBaseStyle5});
			this.edgFuncGrid.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.edgFuncGrid.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
			new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
			new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
			new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 36),
			new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
			new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
			new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
			new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
			new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
			new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
			new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
			new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
			new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
			new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
			new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
			new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
			new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
			new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
			new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
			new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
			new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
			new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
			new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
			new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
			new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
			new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
			new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
			new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
			new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
			new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
			new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
			new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
			new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
			new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
			new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
			new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35)});
			this.edgFuncGrid.CurrentCellMoving = ((MAF.UI.Forms.Grid.EN_GRID_CELL_MOVING)(3));
			this.edgFuncGrid.HScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Automatic;
			this.edgFuncGrid.Location = new System.Drawing.Point(220, 68);
			this.edgFuncGrid.Name = "edgFuncGrid";
			this.edgFuncGrid.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
			new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
			new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
			new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
			new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
			new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
			new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
			new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
			new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
			new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
			new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
			new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
			new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
			new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
			new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
			new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
			new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
			new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
			new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
			new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
			new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
			new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
			new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
			new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
			new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
			new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
			new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
			new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
			new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
			new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
			new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
			new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
			new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
			new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
			new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
			new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21)});
			this.edgFuncGrid.Size = new System.Drawing.Size(232, 314);
			this.edgFuncGrid.TabIndex = 5;
			this.edgFuncGrid.VScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Enabled;
			// 
			// grpType
			// 
			this.grpType.Controls.Add(this.rdoSine);
			this.grpType.Controls.Add(this.rdoAccel);
			this.grpType.Location = new System.Drawing.Point(458, 5);
			this.grpType.Name = "grpType";
			this.grpType.Size = new System.Drawing.Size(187, 50);
			this.grpType.TabIndex = 7;
			this.grpType.TabStop = false;
			this.grpType.Text = "시간함수 데이터 종류";
			// 
			// rdoSine
			// 
			this.rdoSine.AutoSize = true;
			this.rdoSine.Location = new System.Drawing.Point(98, 24);
			this.rdoSine.Name = "rdoSine";
			this.rdoSine.Size = new System.Drawing.Size(59, 16);
			this.rdoSine.TabIndex = 1;
			this.rdoSine.Text = "정현파";
			this.rdoSine.UseVisualStyleBackColor = true;
			this.rdoSine.Click += new System.EventHandler(this.OnClickedRdoTHType);
			// 
			// rdoAccel
			// 
			this.rdoAccel.AutoSize = true;
			this.rdoAccel.Checked = true;
			this.rdoAccel.Location = new System.Drawing.Point(6, 24);
			this.rdoAccel.Name = "rdoAccel";
			this.rdoAccel.Size = new System.Drawing.Size(59, 16);
			this.rdoAccel.TabIndex = 0;
			this.rdoAccel.TabStop = true;
			this.rdoAccel.Text = "가진파";
			this.rdoAccel.UseVisualStyleBackColor = true;
			this.rdoAccel.Click += new System.EventHandler(this.OnClickedRdoTHType);
			// 
			// grpScale
			// 
			this.grpScale.Controls.Add(this.untMaxValue);
			this.grpScale.Controls.Add(this.edtMaxValue);
			this.grpScale.Controls.Add(this.edtScaling);
			this.grpScale.Controls.Add(this.rdoMaxValue);
			this.grpScale.Controls.Add(this.rdoScale);
			this.grpScale.Location = new System.Drawing.Point(651, 5);
			this.grpScale.Name = "grpScale";
			this.grpScale.Size = new System.Drawing.Size(439, 50);
			this.grpScale.TabIndex = 8;
			this.grpScale.TabStop = false;
			this.grpScale.Text = "스케일링";
			// 
			// untMaxValue
			// 
			this.untMaxValue.AutoSize = true;
			this.untMaxValue.Location = new System.Drawing.Point(363, 25);
			this.untMaxValue.Name = "untMaxValue";
			this.untMaxValue.Size = new System.Drawing.Size(66, 12);
			this.untMaxValue.TabIndex = 4;
			this.untMaxValue.Text = "mm/sec^2";
			this.untMaxValue.UnitType = 0;
			// 
			// edtMaxValue
			// 
			this.edtMaxValue.Location = new System.Drawing.Point(294, 20);
			this.edtMaxValue.Name = "edtMaxValue";
			this.edtMaxValue.Size = new System.Drawing.Size(65, 21);
			this.edtMaxValue.TabIndex = 3;
			this.edtMaxValue.Text = "1.0";
			this.edtMaxValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.edtMaxValue.TransValue = true;
			this.edtMaxValue.UnitType = 0;
			this.edtMaxValue.UnitValue = 1D;
			this.edtMaxValue.valueTypeDouble = true;
			// 
			// edtScaling
			// 
			this.edtScaling.Location = new System.Drawing.Point(113, 20);
			this.edtScaling.Name = "edtScaling";
			this.edtScaling.Size = new System.Drawing.Size(65, 21);
			this.edtScaling.TabIndex = 2;
			this.edtScaling.Text = "1.0";
			this.edtScaling.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.edtScaling.TransValue = true;
			this.edtScaling.UnitType = 0;
			this.edtScaling.UnitValue = 1D;
			this.edtScaling.valueTypeDouble = true;
			// 
			// rdoMaxValue
			// 
			this.rdoMaxValue.AutoSize = true;
			this.rdoMaxValue.Location = new System.Drawing.Point(210, 24);
			this.rdoMaxValue.Name = "rdoMaxValue";
			this.rdoMaxValue.Size = new System.Drawing.Size(59, 16);
			this.rdoMaxValue.TabIndex = 1;
			this.rdoMaxValue.Text = "최대값";
			this.rdoMaxValue.UseVisualStyleBackColor = true;
			this.rdoMaxValue.Click += new System.EventHandler(this.OnClickedRdoScaling);
			// 
			// rdoScale
			// 
			this.rdoScale.AutoSize = true;
			this.rdoScale.Checked = true;
			this.rdoScale.Location = new System.Drawing.Point(7, 24);
			this.rdoScale.Name = "rdoScale";
			this.rdoScale.Size = new System.Drawing.Size(83, 16);
			this.rdoScale.TabIndex = 0;
			this.rdoScale.TabStop = true;
			this.rdoScale.Text = "스케일팩터";
			this.rdoScale.UseVisualStyleBackColor = true;
			this.rdoScale.Click += new System.EventHandler(this.OnClickedRdoScaling);
			// 
			// chtFunc
			// 
			this.chtFunc.AutoHighlight = true;
			this.chtFunc.BackColor = System.Drawing.SystemColors.Control;
			this.chtFunc.BackInterior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.White);
			this.chtFunc.ChartArea.AutoScale = true;
			this.chtFunc.ChartArea.BackInterior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.Transparent);
			this.chtFunc.ChartAreaMargins = new Syncfusion.Windows.Forms.Chart.ChartMargins(10, 10, 10, 10);
			this.chtFunc.ChartInterior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.Transparent);
			this.chtFunc.ChartTitleName = "chart title";
			this.chtFunc.DisplaySeriesContextMenu = false;
			this.chtFunc.EnableXZooming = true;
			this.chtFunc.EnableYZooming = true;
			this.chtFunc.Legend.Location = new System.Drawing.Point(575, 54);
			this.chtFunc.Legends.Add(this.chtFunc.Legend);
			this.chtFunc.LegendsPlacement = Syncfusion.Windows.Forms.Chart.ChartPlacement.Outside;
			this.chtFunc.Location = new System.Drawing.Point(458, 61);
			this.chtFunc.Name = "chtFunc";
			this.chtFunc.PrimaryXAxis.EdgeLabelsDrawingMode = Syncfusion.Windows.Forms.Chart.ChartAxisEdgeLabelsDrawingMode.ClippingProtection;
			this.chtFunc.PrimaryXAxis.GridLineType.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
			this.chtFunc.PrimaryXAxis.GridLineType.ForeColor = System.Drawing.Color.FromArgb(182, 182, 183);
			this.chtFunc.PrimaryXAxis.GridLineType.Width = 0.5F;
			this.chtFunc.PrimaryXAxis.LineType.ForeColor = System.Drawing.Color.FromArgb(182, 182, 183);
			this.chtFunc.PrimaryXAxis.RangePaddingType = Syncfusion.Windows.Forms.Chart.ChartAxisRangePaddingType.None;
			this.chtFunc.PrimaryXAxis.TickColor = System.Drawing.Color.FromArgb(182, 182, 183);
			this.chtFunc.PrimaryXAxis.TitleColor = System.Drawing.SystemColors.ControlText;
			this.chtFunc.PrimaryXAxis.TitleFont = new System.Drawing.Font("Tahoma", 8F);
			this.chtFunc.PrimaryYAxis.EdgeLabelsDrawingMode = Syncfusion.Windows.Forms.Chart.ChartAxisEdgeLabelsDrawingMode.ClippingProtection;
			this.chtFunc.PrimaryYAxis.GridLineType.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
			this.chtFunc.PrimaryYAxis.GridLineType.ForeColor = System.Drawing.Color.FromArgb(182, 182, 183);
			this.chtFunc.PrimaryYAxis.GridLineType.Width = 0.5F;
			this.chtFunc.PrimaryYAxis.LineType.ForeColor = System.Drawing.Color.FromArgb(182, 182, 183);
			this.chtFunc.PrimaryYAxis.TickColor = System.Drawing.Color.FromArgb(182, 182, 183);
			this.chtFunc.PrimaryYAxis.TitleColor = System.Drawing.SystemColors.ControlText;
			this.chtFunc.PrimaryYAxis.TitleFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.chtFunc.ShadowColor = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.FromArgb(155, 169, 169, 169));
			this.chtFunc.Size = new System.Drawing.Size(632, 292);
			this.chtFunc.TabIndex = 8;
			this.chtFunc.Title.Name = TM._LS("IDS_SWX_PROP_DIAGRAM_DIR_DEFAULT");
			this.chtFunc.Titles.Add(this.chtFunc.Title);
			this.chtFunc.ZoomOutIncrement = 1.5D;
			// 
			// btnAdd
			// 
			this.btnAdd.Location = new System.Drawing.Point(773, 359);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Size = new System.Drawing.Size(75, 23);
			this.btnAdd.TabIndex = 10;
			this.btnAdd.Text = "추가";
			this.btnAdd.UseVisualStyleBackColor = true;
			this.btnAdd.Click += new System.EventHandler(this.OnClickedBtnAdd);
			// 
			// btnModify
			// 
			this.btnModify.Location = new System.Drawing.Point(854, 359);
			this.btnModify.Name = "btnModify";
			this.btnModify.Size = new System.Drawing.Size(75, 23);
			this.btnModify.TabIndex = 11;
			this.btnModify.Text = "수정";
			this.btnModify.UseVisualStyleBackColor = true;
			this.btnModify.Click += new System.EventHandler(this.OnClickedBtnModify);
			// 
			// btnDelete
			// 
			this.btnDelete.Location = new System.Drawing.Point(935, 359);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new System.Drawing.Size(75, 23);
			this.btnDelete.TabIndex = 12;
			this.btnDelete.Text = "삭제";
			this.btnDelete.UseVisualStyleBackColor = true;
			this.btnDelete.Click += new System.EventHandler(this.OnClickedBtnDelete);
			// 
			// btnClose
			// 
			this.btnClose.Location = new System.Drawing.Point(1016, 359);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(75, 23);
			this.btnClose.TabIndex = 13;
			this.btnClose.Text = "닫기";
			this.btnClose.UseVisualStyleBackColor = true;
			this.btnClose.Click += new System.EventHandler(this.OnClickedBtnClose);
			// 
			// btnEarthquake
			// 
			this.btnEarthquake.Location = new System.Drawing.Point(376, 39);
			this.btnEarthquake.Name = "btnEarthquake";
			this.btnEarthquake.Size = new System.Drawing.Size(76, 23);
			this.btnEarthquake.TabIndex = 4;
			this.btnEarthquake.Text = "역사지진파 ...";
			this.btnEarthquake.UseVisualStyleBackColor = true;
			this.btnEarthquake.Click += new System.EventHandler(this.OnClickedBtnHistory);
			// 
			// btnImport
			// 
			this.btnImport.Location = new System.Drawing.Point(220, 39);
			this.btnImport.Name = "btnImport";
			this.btnImport.Size = new System.Drawing.Size(75, 23);
			this.btnImport.TabIndex = 3;
			this.btnImport.Text = "불러오기 ...";
			this.btnImport.UseVisualStyleBackColor = true;
			this.btnImport.Click += new System.EventHandler(this.OnClickedBtnImport);
			// 
			// btnExport
			// 
			this.btnExport.Location = new System.Drawing.Point(298, 39);
			this.btnExport.Name = "btnExport";
			this.btnExport.Size = new System.Drawing.Size(75, 23);
			this.btnExport.TabIndex = 19;
			this.btnExport.Text = "내보내기 ...";
			this.btnExport.UseVisualStyleBackColor = true;
			this.btnExport.Click += new System.EventHandler(this.OnClickedBtnExport);
			// 
			// grpSine
			// 
			this.grpSine.Controls.Add(this.grpGraph);
			this.grpSine.Controls.Add(this.untPhi);
			this.grpSine.Controls.Add(this.untF);
			this.grpSine.Controls.Add(this.untA3);
			this.grpSine.Controls.Add(this.pictureBox1);
			this.grpSine.Controls.Add(this.lblPhi);
			this.grpSine.Controls.Add(this.lblF);
			this.grpSine.Controls.Add(this.lblA3);
			this.grpSine.Controls.Add(this.edtPhi);
			this.grpSine.Controls.Add(this.edtF);
			this.grpSine.Controls.Add(this.edtA3);
			this.grpSine.Location = new System.Drawing.Point(220, 68);
			this.grpSine.Name = "grpSine";
			this.grpSine.Size = new System.Drawing.Size(232, 314);
			this.grpSine.TabIndex = 6;
			this.grpSine.TabStop = false;
			this.grpSine.Text = "정현파 데이터";
			// 
			// untPhi
			// 
			this.untPhi.AutoSize = true;
			this.untPhi.Location = new System.Drawing.Point(161, 82);
			this.untPhi.Name = "untPhi";
			this.untPhi.Size = new System.Drawing.Size(38, 12);
			this.untPhi.TabIndex = 8;
			this.untPhi.Text = "[deg]";
			// 
			// untF
			// 
			this.untF.AutoSize = true;
			this.untF.Location = new System.Drawing.Point(161, 54);
			this.untF.Name = "untF";
			this.untF.Size = new System.Drawing.Size(38, 12);
			this.untF.TabIndex = 5;
			this.untF.Text = "[cps]";
			// 
			// untA3
			// 
			this.untA3.AutoSize = true;
			this.untA3.Location = new System.Drawing.Point(161, 24);
			this.untA3.Name = "untA3";
			this.untA3.Size = new System.Drawing.Size(66, 12);
			this.untA3.TabIndex = 2;
			this.untA3.Text = "mm/sec^2";
			this.untA3.UnitType = 0;
			// 
			// untMaxTime
			// 
			this.untMaxTime.AutoSize = true;
			this.untMaxTime.Location = new System.Drawing.Point(162, 56);
			this.untMaxTime.Name = "untMaxTime";
			this.untMaxTime.Size = new System.Drawing.Size(26, 12);
			this.untMaxTime.TabIndex = 16;
			this.untMaxTime.Text = "sec";
			// 
			// untMinTime
			// 
			this.untMinTime.AutoSize = true;
			this.untMinTime.Location = new System.Drawing.Point(162, 28);
			this.untMinTime.Name = "untMinTime";
			this.untMinTime.Size = new System.Drawing.Size(26, 12);
			this.untMinTime.TabIndex = 13;
			this.untMinTime.Text = "sec";
			// 
			// lblMaxTime
			// 
			this.lblMaxTime.AutoSize = true;
			this.lblMaxTime.Location = new System.Drawing.Point(10, 56);
			this.lblMaxTime.Name = "lblMaxTime";
			this.lblMaxTime.Size = new System.Drawing.Size(53, 12);
			this.lblMaxTime.TabIndex = 14;
			this.lblMaxTime.Text = "최대시간";
			// 
			// lblMinTime
			// 
			this.lblMinTime.AutoSize = true;
			this.lblMinTime.Location = new System.Drawing.Point(10, 28);
			this.lblMinTime.Name = "lblMinTime";
			this.lblMinTime.Size = new System.Drawing.Size(53, 12);
			this.lblMinTime.TabIndex = 11;
			this.lblMinTime.Text = "최소시간";
			// 
			// edtMaxTime
			// 
			this.edtMaxTime.Location = new System.Drawing.Point(74, 51);
			this.edtMaxTime.Name = "edtMaxTime";
			this.edtMaxTime.Size = new System.Drawing.Size(85, 21);
			this.edtMaxTime.TabIndex = 15;
			this.edtMaxTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.edtMaxTime.TransValue = true;
			this.edtMaxTime.UnitType = 0;
			this.edtMaxTime.UnitValue = 0D;
			this.edtMaxTime.valueTypeDouble = true;
			this.edtMaxTime.TextChanged += new System.EventHandler(this.OnTextChangedSineInfo);
			// 
			// edtMinTime
			// 
			this.edtMinTime.Location = new System.Drawing.Point(74, 23);
			this.edtMinTime.Name = "edtMinTime";
			this.edtMinTime.Size = new System.Drawing.Size(85, 21);
			this.edtMinTime.TabIndex = 12;
			this.edtMinTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.edtMinTime.TransValue = true;
			this.edtMinTime.UnitType = 0;
			this.edtMinTime.UnitValue = 0D;
			this.edtMinTime.valueTypeDouble = true;
			this.edtMinTime.TextChanged += new System.EventHandler(this.OnTextChangedSineInfo);
			// 
			// lblPhi
			// 
			this.lblPhi.AutoSize = true;
			this.lblPhi.Location = new System.Drawing.Point(9, 82);
			this.lblPhi.Name = "lblPhi";
			this.lblPhi.Size = new System.Drawing.Size(14, 12);
			this.lblPhi.TabIndex = 6;
			this.lblPhi.Text = "Φ";
			// 
			// lblF
			// 
			this.lblF.AutoSize = true;
			this.lblF.Location = new System.Drawing.Point(9, 53);
			this.lblF.Name = "lblF";
			this.lblF.Size = new System.Drawing.Size(8, 12);
			this.lblF.TabIndex = 3;
			this.lblF.Text = "f";
			// 
			// lblA3
			// 
			this.lblA3.AutoSize = true;
			this.lblA3.Location = new System.Drawing.Point(9, 25);
			this.lblA3.Name = "lblA3";
			this.lblA3.Size = new System.Drawing.Size(30, 12);
			this.lblA3.TabIndex = 0;
			this.lblA3.Text = "amp";
			// 
			// edtPhi
			// 
			this.edtPhi.Location = new System.Drawing.Point(73, 76);
			this.edtPhi.Name = "edtPhi";
			this.edtPhi.Size = new System.Drawing.Size(85, 21);
			this.edtPhi.TabIndex = 7;
			this.edtPhi.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.edtPhi.TransValue = true;
			this.edtPhi.UnitType = 0;
			this.edtPhi.UnitValue = 0D;
			this.edtPhi.valueTypeDouble = true;
			this.edtPhi.TextChanged += new System.EventHandler(this.OnTextChangedSineInfo);
			// 
			// edtF
			// 
			this.edtF.Location = new System.Drawing.Point(73, 48);
			this.edtF.Name = "edtF";
			this.edtF.Size = new System.Drawing.Size(85, 21);
			this.edtF.TabIndex = 4;
			this.edtF.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.edtF.TransValue = true;
			this.edtF.UnitType = 0;
			this.edtF.UnitValue = 0D;
			this.edtF.valueTypeDouble = true;
			this.edtF.TextChanged += new System.EventHandler(this.OnTextChangedSineInfo);
			// 
			// edtA3
			// 
			this.edtA3.Location = new System.Drawing.Point(73, 20);
			this.edtA3.Name = "edtA3";
			this.edtA3.Size = new System.Drawing.Size(85, 21);
			this.edtA3.TabIndex = 1;
			this.edtA3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.edtA3.TransValue = true;
			this.edtA3.UnitType = 0;
			this.edtA3.UnitValue = 0D;
			this.edtA3.valueTypeDouble = true;
			this.edtA3.TextChanged += new System.EventHandler(this.OnTextChangedSineInfo);
			// 
			// grpGraph
			// 
			this.grpGraph.Controls.Add(this.untMaxTime);
			this.grpGraph.Controls.Add(this.untMinTime);
			this.grpGraph.Controls.Add(this.lblMaxTime);
			this.grpGraph.Controls.Add(this.lblMinTime);
			this.grpGraph.Controls.Add(this.edtMaxTime);
			this.grpGraph.Controls.Add(this.edtMinTime);
			this.grpGraph.Location = new System.Drawing.Point(7, 106);
			this.grpGraph.Name = "grpGraph";
			this.grpGraph.Size = new System.Drawing.Size(217, 85);
			this.grpGraph.TabIndex = 19;
			this.grpGraph.TabStop = false;
			this.grpGraph.Text = "그래프 표시";
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackColor = System.Drawing.Color.White;
			this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pictureBox1.Image = global::TortaBex.Properties.Resources.LiqcaSineExp;
			this.pictureBox1.Location = new System.Drawing.Point(6, 199);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(218, 53);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pictureBox1.TabIndex = 18;
			this.pictureBox1.TabStop = false;
			// 
			// THFunctionLiqcaForm
			// 
			this.AcceptButton = this.btnAdd;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(1102, 394);
			this.Controls.Add(this.grpSine);
			this.Controls.Add(this.btnImport);
			this.Controls.Add(this.btnExport);
			this.Controls.Add(this.btnEarthquake);
			this.Controls.Add(this.btnAdd);
			this.Controls.Add(this.btnModify);
			this.Controls.Add(this.btnDelete);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.chtFunc);
			this.Controls.Add(this.grpScale);
			this.Controls.Add(this.grpType);
			this.Controls.Add(this.edgFuncGrid);
			this.Controls.Add(this.lblName);
			this.Controls.Add(this.txtName);
			this.Controls.Add(this.lstFunction);
			this.Name = "THFunctionLiqcaForm";
			this.Text = "지진파함수";
			this.Load += new System.EventHandler(this.OnLoadForm);
			this.grpType.ResumeLayout(false);
			this.grpType.PerformLayout();
			this.grpScale.ResumeLayout(false);
			this.grpScale.PerformLayout();
			this.grpSine.ResumeLayout(false);
			this.grpSine.PerformLayout();
			this.grpGraph.ResumeLayout(false);
			this.grpGraph.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		#region Public Properties
		/// <summary>
		/// Select Function's Key ID
		/// </summary>
		public uint SelKey
		{
			get { return _selKey; }
			set { _selKey = value; }
		}

		/// <summary>
		/// Chart용 Function Data
		/// </summary>
		public gdbAdapter.T_FTFC_CS SelData
		{
			set { _data = value; }
			get { return _data; }
		}

		/// <summary>
		/// Grid Manager
		/// </summary>
		public GridPreManager GManager
		{
			get { return _gridManager; }
			set { _gridManager = value; }
		}
		#endregion Public Properties
		#region DBUpdateConnector 멤버
		/// <summary>
		/// DB의 변화에 따라 반영처리
		/// </summary>
		/// <param name="lHint">UPDATE_NOTIFY의 종류</param>
		/// <param name="nDBID">CDBIF::DBID</param>
		/// <param name="nCMD">COMMAND::CMD</param>
		/// <param name="bDirectDrawLabel">다이렉트로 라벨 이미지를 디스플레이에 찍을 것인지를 결정</param>
		public void notifyUpdate(int lHint, int nDBID, int nCMD, bool bDirectDrawLabel)
		{
			// Only the after-buffer notification is handled; every other hint is ignored.
			if (lHint != gdbAdapter.D_UPDATE._BUFFER_AFTER) return;
			this.UpdateBuffer();
		}
		/// <summary>
		/// Buffer 내용을 반영
		/// </summary>
		private void UpdateBuffer()
		{
			// Nothing happens when there is no document or the buffer is empty.
			DBAdapter adp = DBAdapter.GetDocPoint();
			if (adp == null) return;
			if (adp.NCurrentBufferSize < 1) return;

			// `keyPrev` carries the old key from an `FTFC_MFD` entry to the `FTFC_MFS` entry after
			// it. For example, a buffer of [MFD 7, MFS 9] calls `ModifyItem(7, 9)`.
			uint key = 0;
			uint keyPrev = 0;
			for (int i = 0; i < adp.NCurrentBufferSize; i++)
			{
				int nCMD = adp.UpdateCommand[i];
				key = (uint)adp.UpdateKey[i];

				if (nCMD == gdbAdapter.D_CMD.FTFC_ADD)
				{
					this.InsertItem(key);
				}
				else if (nCMD == gdbAdapter.D_CMD.FTFC_DEL)
				{
					this.DeleteItem(key);
				}
				else if (nCMD == gdbAdapter.D_CMD.FTFC_MFS)
				{
					// After use it is reset to 0, so a later `MFS` without a preceding `MFD`
					// passes 0 as the old key.
					this.ModifyItem(keyPrev, key);
					keyPrev = 0;
				}
				else if (nCMD == gdbAdapter.D_CMD.FTFC_MFD)
				{
					keyPrev = key;
				}
			}
		}
		/// <summary>
		/// ListView 내 추가된 Item 반영
		/// </summary>
		/// <param name="key">추가된 Item의 고유 키</param>
		private void InsertItem(uint key)
		{
			DBAdapter adp = DBAdapter.GetDocPoint();
			if (!adp.isConnectDB()) return;

			// Fills `SelData` with the new record. If the fetch fails, no list row is added.
			if (!adp.dynaAdapter.GetFtfc(key, SelData)) return;

			ListViewItem item = new ListViewItem();
			item.Text = SelData.strName;
			// The key string in subitem 1 is what `DeleteItem` and `ModifyItem` match on.
			item.SubItems.Add(key.ToString());
			lstFunction.Items.Add(item);

			// Scrolls to the just-appended row, which is the last item.
			lstFunction.EnsureVisible(lstFunction.Items[lstFunction.Items.Count - 1].Index);
		}
		/// <summary>
		/// ListView 내 삭제된 Item 반영
		/// </summary>
		/// <param name="key">삭제된 Item의 고유 키</param>
		private void DeleteItem(uint key)
		{
			int nCount = lstFunction.Items.Count;
			if (nCount < 1) return;

			List<int> delIndex = new List<int>();
			uint itemKey = 0;
			for (int i = 0; i < lstFunction.Items.Count; i++)
			{
				if (!UInt32.TryParse(lstFunction.Items[i].SubItems[1].Text, out itemKey)) continue;

				if (key == itemKey)
				{
					delIndex.Add(i);
				}
			}

			// Removes in reverse index order, so each removal leaves the indices still to be
			// removed unchanged.
			for (int i = delIndex.Count - 1; i >= 0; i--)
			{
				lstFunction.Items.RemoveAt(delIndex[i]);
			}
			lstFunction.Update();

			// Clears every selection with the flag set, so these changes do not trigger
			// `Data2Dlg`.
			_isListChanging = true;
			foreach (ListViewItem item in lstFunction.Items)
			{
				item.Selected = false;
			}
			_isListChanging = false;

			// Picks the row to select next. In a list of 5, deleting index 2 leaves 4 rows, and 2
			// < 3 selects index 2, the row that followed. Deleting index 4 fails the test and
			// selects the last row, index 3.
			int selIndex = -1;

			if (delIndex.Count > 0 && lstFunction.Items.Count > 0)
			{
				if (delIndex[0] < (lstFunction.Items.Count - 1))
				{
					selIndex = delIndex[0];
				}
				else
				{
					selIndex = lstFunction.Items.Count - 1;
				}
			}

			if (selIndex >= 0)
			{
				// The flag is already cleared here, so this selection fires the selection handler,
				// which loads that record into the controls.
				lstFunction.Items[selIndex].Selected = true;
				lstFunction.EnsureVisible(selIndex);
			}
		}
		/// <summary>
		/// ListView 내 변경된 Item 반영
		/// </summary>
		/// <param name="oldKey">KEY 변경 전의 Item의 고유 키</param>
		/// <param name="newKey">KEY 변경 후의 Item의 고유 키</param>
		private void ModifyItem(uint oldKey, uint newKey)
		{
			DBAdapter adp = DBAdapter.GetDocPoint();
			if (!adp.isConnectDB()) return;

			uint itemKey = 0;
			for (int i = 0; i < lstFunction.Items.Count; i++)
			{
				// Rows whose key text does not parse are skipped. Every row matching `oldKey` is
				// updated.
				if (!UInt32.TryParse(lstFunction.Items[i].SubItems[1].Text, out itemKey)) continue;

				if (oldKey == itemKey)
				{
					// The row takes the name and key of the refetched record. When the fetch
					// fails, the row keeps its old text and key.
					if (adp.dynaAdapter.GetFtfc(newKey, SelData))
					{
						lstFunction.Items[i].Text = SelData.strName;
						lstFunction.Items[i].SubItems[1].Text = newKey.ToString();
						lstFunction.EnsureVisible(i);
					}
				}
			}
			lstFunction.Update();
		}
		#endregion

		#region Inherited Interface Method
		/// <summary>
		/// InitCtrls
		/// </summary>
		public override void InitCtrls()
		{
			// Chart 제목, Line, SYmbol
			_chtManager.SetChartTitleName("");
			// The chart is prepared for line-only plots without toolbar, legend, tooltip or
			// context menu; only zooming stays on.
			_chtManager.EnableAutoPlotPoint(false);
			_chtManager.SetShowSymbol(false);

			// Tooltip, Legend, DragZoom Mode
			_chtManager.SetEnableToolbar(false);
			_chtManager.ShowLegend(false);
			_chtManager.EnableTooltip(false);
			_chtManager.EnableContextMenu(false);
			_chtManager.EnableZoom(true);
			_chtManager.EnableEffectAutoHighlight(false);

			//--------------------------------------------------
			ChartAxis axis = _chtManager.GetPrimaryXAxis();
			axis.Font = CommonParam.chartFont;

			axis = _chtManager.GetPrimaryYAxis();
			axis.Font = CommonParam.chartFont;

			// 배경색
			chtFunc.BackInterior = CommonParam.syncBrushChartBack;
			chtFunc.ChartArea.BackInterior = CommonParam.syncBrushChartBack;

			chtFunc.PrimaryXAxis.ForeColor = Color.Black;
			chtFunc.PrimaryXAxis.LineType.ForeColor = Color.Black;

			chtFunc.PrimaryYAxis.ForeColor = Color.Black;
			chtFunc.PrimaryYAxis.LineType.ForeColor = Color.Black;
			//--------------------------------------------------
			// 최대값 Text설정
			edtMaxValue.SetUnitType(gdbAdapter.D_UNITSYS._ACCELERATION);
			untMaxValue.SetUnitType(gdbAdapter.D_UNITSYS._ACCELERATION);
			edtScaling.SetUnitType(gdbAdapter.D_UNITSYS._NONE);

			edtA3.SetUnitType(gdbAdapter.D_UNITSYS._ACCELERATION);
			untA3.SetUnitType(gdbAdapter.D_UNITSYS._ACCELERATION);
			edtF.SetUnitType(gdbAdapter.D_UNITSYS._NONE);
			edtPhi.SetUnitType(gdbAdapter.D_UNITSYS._NONE);
			edtMinTime.SetUnitType(gdbAdapter.D_UNITSYS._NONE);
			edtMaxTime.SetUnitType(gdbAdapter.D_UNITSYS._NONE);

			// Reassigns the formula image between `BeginInit` and `EndInit` of the picture box.
			ISupportInitialize pictureInit = pictureBox1;
			pictureInit.BeginInit();
			pictureBox1.Image = Resources.LiqcaSineExp;
			pictureInit.EndInit();
			//--------------------------------------------------

			InitList();
		}
		/// <summary>
		/// Adp Data > Dlg
		/// </summary>
		public override void Data2Dlg()
		{
			DBAdapter adp = DBAdapter.GetDocPoint();
			adp.isConnectDB();

			// A key that no longer resolves to a record falls back to 0, which loads defaults
			// below.
			if (SelKey > 0)
			{
				if (!adp.dynaAdapter.GetFtfc(SelKey, SelData))
				{
					SelKey = 0;
				}
			}

			if (SelKey < 1)
			{
				// With no record selected, the controls show a freshly initialized record.
				SelData.Initialize();
			}

			//--------------------------------------------------
			txtName.Text = SelData.strName;

			// THFunction Type
			rdoAccel.Checked = (SelData.nFuncType == 0);		// Equake
			// Only 0 and 1 select a type. Any other value leaves both buttons unchecked, and
			// `ChangeTHType` then takes its non-acceleration branch.
			rdoSine.Checked = (SelData.nFuncType == 1);	// Sine Wave

			// Scaling
			rdoScale.Checked = (SelData.nScaleMethod == 0);		// Scale Factor
			rdoMaxValue.Checked = (SelData.nScaleMethod == 1);	// Max Volume

			// Only the editor for the chosen scaling method is enabled; the other keeps its value
			// but cannot be edited.
			this.edtScaling.Enabled = rdoScale.Checked;
			this.edtMaxValue.Enabled = rdoMaxValue.Checked;

			this.edtScaling.SetValue(SelData.dScaleFactor);
			this.edtMaxValue.SetValue(SelData.dMaxValue);

			// Sin
			this._isSineChanging = true;  // 사용자 입력(OnTextChangedSineInfo()에서 데이터를 읽어두고, ChartRedraw4Sine()에서 그림을 그린다.

			// These `SetValue` calls raise `TextChanged`. The flag set above makes
			// `OnTextChangedSineInfo` ignore them, so the sine chart is drawn once, by
			// `ChangeTHType` below.
			this.edtA3.SetValue(SelData.dSinA3);
			this.edtF.SetValue(SelData.dSinF);
			this.edtPhi.SetValue(SelData.dSinPhi);
			this.edtMinTime.SetValue(SelData.dSinMinT);
			this.edtMaxTime.SetValue(SelData.dSinMaxT);

			this._isSineChanging = false;

			// Shows the grid or the sine panel, reloads the grid from `SelData` for acceleration,
			// and redraws the chart.
			this.ChangeTHType();
		}
		/// <summary>
		/// Dlg > adp Data
		/// </summary>
		public override bool Dlg2Data()
		{
			// A pending grid edit is committed first. If that commit fails, `SelData` is left
			// untouched and false is returned.
			if (GManager.IsEditing() && !GManager.SaveCurrentEditing())
			{
				return false;
			}

			// The record is reset, then filled from the controls. Both the sine fields and the
			// grid rows are copied whichever type is selected.
			SelData.Initialize();

			SelData.strName = txtName.Text;

			// THFunction Type
			SelData.nFuncType = rdoAccel.Checked ? 0 : 1;

			// Scaling
			SelData.nScaleMethod = rdoScale.Checked ? 0 : 1;
			SelData.dScaleFactor = this.edtScaling.GetValue();
			SelData.dMaxValue = this.edtMaxValue.GetValue();

			SelData.dSinA3 = this.edtA3.GetValue();
			SelData.dSinF = this.edtF.GetValue();
			SelData.dSinPhi = this.edtPhi.GetValue();
			SelData.dSinMinT = this.edtMinTime.GetValue();
			SelData.dSinMaxT = this.edtMaxTime.GetValue();

			double arrVal = 0;

			// Rows are read from index 1 up to `GetRowCount() - 1`, the same range
			// `ChartRedraw4Accel` plots. Time and value of each row are appended as a pair.
			for (int i = 1; i < GManager.GetRowCount(); i++)
			{
				object val = GManager.GetDataValue(i, this.sbXTitle);
				if (DBNull.Value.Equals(val))
				{
					// A null or non-numeric cell aborts with false. `SelData` then keeps the
					// header fields and any rows appended so far.
					return false;
				}

				if (!double.TryParse(val.ToString(), out arrVal))
				{
					return false;
				}

				SelData.aTime.Add(arrVal);

				val = GManager.GetDataValue(i, this.sbYTitle);
				if (DBNull.Value.Equals(val))
				{
					return false;
				}

				if (!double.TryParse(val.ToString(), out arrVal))
				{
					return false;
				}

				SelData.aValue.Add(arrVal);
			}

			return true;
		}
		#endregion

		#region EventControl
		protected override void OnHandleCreated(EventArgs e)
		{
			base.OnHandleCreated(e);

			// EventHandler를 등록한다.
			NotifyCtrl.connect(this);
		}

		/// <summary>
		/// Disconnecting when the handle is destroyed pairs with the connect in `OnHandleCreated`,
		/// so `notifyUpdate` is only received while the window exists.
		/// </summary>
		protected override void OnHandleDestroyed(EventArgs e)
		{
			base.OnHandleDestroyed(e);

			// EventHandler를 해제한다.
			NotifyCtrl.disconnect(this);
		}

		/// <summary>
		/// OnLoadForm
		/// </summary>
		void OnLoadForm(object sender, EventArgs e)
		{
			InitCtrls();

			Data2Dlg();

			// 고유번호가 있을 경우 해당 Item을 Select시킨다.
			if (_selKey > 0)
			{
				// Finds the list row by the name of the loaded record. The first row with that
				// name is used.
				ListViewItem curItem = null;
				foreach (ListViewItem item in lstFunction.Items)
				{
					if (item.Text == this.SelData.strName)
					{
						curItem = item;
						break;
					}
				}
				if (curItem != null)
				{
					// Selecting the row fires the selection handler, which looks the key up by
					// name again and reruns `Data2Dlg`.
					curItem.Selected = true;
					curItem.EnsureVisible();
				}
			}
		}

		/// <summary>
		/// OnClickedRdoTHType
		/// </summary>
		private void OnClickedRdoTHType(object sender, EventArgs e)
		{
			this.ChangeTHType();
		}
		/// <summary>
		/// OnClickedRdoScaling
		/// </summary>
		private void OnClickedRdoScaling(object sender, EventArgs e)
		{
			this.edtScaling.Enabled = rdoScale.Checked;
			this.edtMaxValue.Enabled = rdoMaxValue.Checked;
		}

		/// <summary>
		/// OnClickedBtnAdd
		/// </summary>
		private void OnClickedBtnAdd(object sender, EventArgs e)
		{
			if (!Dlg2Data())
				return;

			DBAdapter adp = DBAdapter.GetDocPoint();
			adp.isConnectDB();

			// The list is not touched here; `UpdateBuffer` adds a row only when the buffer holds
			// an `FTFC_ADD` entry.
			if (adp.dynaAdapter.AddFtfc(SelData))
			{
				txtName.Focus();
				txtName.SelectAll();
			}
		}
		/// <summary>
		/// OnClickedBtnModify
		/// </summary>
		private void OnClickedBtnModify(object sender, EventArgs e)
		{
			if (lstFunction.SelectedItems.Count < 1)
			{
				MessageBox.Show(TM._LS("IDS_LIST_ERROR_NOITEM"), DBAdapter.GetProductName());
				return;
			}

			if (!Dlg2Data()) return;

			DBAdapter adp = DBAdapter.GetDocPoint();
			adp.isConnectDB();

			// The key comes from the name of the first selected row, not from the key stored in
			// its subitem.
			SelKey = adp.dynaAdapter.GetFtfcKey(lstFunction.SelectedItems[0].Text);
			adp.dynaAdapter.ModifyFtfc(SelKey, SelData);
		}
		/// <summary>
		/// OnClickedBtnDelete
		/// </summary>
		private void OnClickedBtnDelete(object sender, EventArgs e)
		{
			if (lstFunction.SelectedItems.Count < 1)
			{
				MessageBox.Show(TM._LS("IDS_LIST_ERROR_NOITEM"), DBAdapter.GetProductName());
				return;
			}

			DBAdapter adp = DBAdapter.GetDocPoint();
			adp.isConnectDB();

			List<uint> delKeys = new List<uint>();

			uint delKey = 0;
			foreach (ListViewItem item in lstFunction.SelectedItems)
			{
				delKey = adp.dynaAdapter.GetFtfcKey(item.Text);
				// Names that resolve to a key below 1 are skipped, so only resolved keys are
				// passed to `DelFtfc`.
				if (delKey >= 1)
				{
					delKeys.Add(delKey);
				}
			}

			// The list rows are removed later, by `DeleteItem`, when the buffer reports `FTFC_DEL`
			// for each key.
			adp.dynaAdapter.DelFtfc(delKeys.ToArray());
		}
		/// <summary>
		/// OnClickedBtnImport
		/// </summary>
		private void OnClickedBtnImport(object sender, EventArgs e)
		{
			ImportFTFCLiqcaForm frm = new ImportFTFCLiqcaForm();
			frm.SetInitPos(MLib.MFormBaseInitPos.eLeftTop);

			if (frm.ShowDialog(this) == DialogResult.OK)
			{
				// The grid's data source is replaced by the imported lists. `InitGrid` below then
				// copies them into the table.
				this._data.aTime = frm.Time;
				this._data.aValue = frm.Value;

				// The file name becomes the function name only when the name box is empty, so a
				// typed name is kept.
				if (txtName.Text == string.Empty)
				{
					txtName.Text = frm.FileName;
					txtName.Focus();
					txtName.SelectAll();
				}

				this.InitGrid();
				this.ChartRedraw();
			}
		}
		/// <summary>
		/// OnClickedBtnExport
		/// </summary>
		private void OnClickedBtnExport(object sender, EventArgs e)
		{
			if (!Dlg2Data())
				return;

			FLIPExportFTFCForm frm = new FLIPExportFTFCForm();
			frm.SetInitPos(MLib.MFormBaseInitPos.eLeftTop);

			// `Dlg2Data` has just rebuilt these lists from the grid, so the export dialog gets the
			// rows currently shown.
			frm.Time = this._data.aTime;
			frm.Value = this._data.aValue;

			frm.ShowDialog(this);
		}
		/// <summary>
		/// OnClickedBtnHistory
		/// </summary>
		private void OnClickedBtnHistory(object sender, EventArgs e)
		{
			EarthquakeForm frm = new EarthquakeForm();
			frm.SetInitPos(MLib.MFormBaseInitPos.eLeftTop);

			if (frm.ShowDialog(this) == DialogResult.OK)
			{
				// The reader fills `_data.aTime` and `_data.aValue` and returns a count. A count
				// of 0 or less leaves the name, grid and chart unchanged.
				if (gdbAdapter.CDynaAdapter.ReadTHEQData(frm.FilePath, frm.SCALE, frm.AMPLI, this._data.aTime, this._data.aValue) > 0)
				{
					Cursor.Current = Cursors.WaitCursor;

					txtName.Text = frm.EqName;

					InitGrid();
					ChartRedraw();
				}
			}
		}

		/// <summary>
		/// OnSelectedIndexChangedLstFunction
		/// </summary>
		private void OnSelectedIndexChangedLstFunction(object sender, EventArgs e)
		{
			// Ignored while the code itself changes the selection; see `DeleteItem` and
			// `InitList`.
			if (this._isListChanging)
				return;

			if (lstFunction.SelectedItems.Count == 0)
				return;

			DBAdapter adp = DBAdapter.GetDocPoint();
			adp.isConnectDB();

			// The key is looked up by the row's name, then `Data2Dlg` loads that record into every
			// control.
			SelKey = adp.dynaAdapter.GetFtfcKey(lstFunction.SelectedItems[0].Text);

			this.Data2Dlg();
		}

		/// <summary>
		/// OnClickedBtnClose
		/// </summary>
		private void OnClickedBtnClose(object sender, EventArgs e)
		{
			// Closes with `Cancel`; records already sent to the adapter stay saved.
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}

		/// <summary>
		/// CheckError
		/// </summary>
		/// <param name="errorInfo"></param>
		private void OnValidateError(GridValidateErrorInfo errorInfo)
		{
			PreGridMsg.GetInstance().DisplayErrorMessage(errorInfo, GManager);
		}
		/// <summary>
		/// CheckError
		/// </summary>
		/// <param name="rowIndex"></param>
		/// <returns></returns>
		private bool OnInsertRecord(int rowIndex)
		{
			// Grid insert callback. A row that fails validation shows a message and returns false.
			// Otherwise the result of redrawing the chart is returned.
			GridValidateErrorInfo errorInfo = GManager.ValidateRowValues(rowIndex);
			if (errorInfo.ErrorCode != GridValidateErrorInfo.enError.none)
			{
				PreGridMsg.GetInstance().DisplayErrorMessage(errorInfo, GManager);
				return false;
			}

			return this.ChartRedraw();
		}
		/// <summary>
		/// OnModifyRecord
		/// </summary>
		private bool OnModifyRecord(int rowIndex, object DBKeyPrevious)
		{
			GridValidateErrorInfo errorInfo = GManager.ValidateRowValues(rowIndex);
			if (errorInfo.ErrorCode != GridValidateErrorInfo.enError.none)
			{
				PreGridMsg.GetInstance().DisplayErrorMessage(errorInfo, GManager);
				return false;
			}

			return this.ChartRedraw();
		}
		/// <summary>
		/// OnRowDeleled
		/// </summary>
		/// <param name="rowIndex"></param>
		private void OnRowDeleted(int rowIndex)
		{
			this.ChartRedraw();
		}
		/// <summary>
		/// OnPasteClipboard
		/// </summary>
		private bool OnPasteClipboard(int rowIndex, int colIndex, DataTable dt)
		{
			object val;
			double arrVal = 0;
			int rowCnt = dt.Rows.Count;
			int colCnt = dt.Columns.Count;

			// A paste into the new-row line inserts fresh records; anywhere else it overwrites
			// existing table cells.
			if (GManager.IsAddNew())	// 신규.
			{
				// New rows are accepted only when the paste starts at column 1, the time column,
				// so each row lines up with the time and value columns.
				if (colIndex != 1)
				{
					return false;
				}

				for (int r = 0; r < rowCnt; r++)
				{
					for (int c = 0; c < colCnt; c++)
					{
						val = dt.Rows[r][c];

						if ((colIndex + c) == 1)
						{
							if (DBNull.Value.Equals(val))
							{
								return false;
							}

							if (!double.TryParse(val.ToString(), out arrVal))
							{
								return false;
							}
						}

						if ((colIndex + c) == 2)
						{
							val = dt.Rows[r][1];
							if (!double.TryParse(val.ToString(), out arrVal))
							{
								return false;
							}
						}
					}
				}

				// Validation has passed for every cell before any row is inserted. The unique
				// constraint on time is locked during the bulk insert.
				DataRow row = null;
				GManager.BeginUpdate();
				GManager.LockUniqueContraints();
				for (int r = 0; r < rowCnt; r++)
				{
					row = GManager.GetNewRow();
					for (int c = 0; c < colCnt; c++)
					{
						row[c] = dt.Rows[r][c];
					}

					if (!GManager.InsertRecord(row))
					{
						// On a failed insert the lock and update mode are released before
						// returning false. Rows inserted before the failure stay in the table.
						GManager.UnLockUniqueContraints();
						GManager.EndUpdate();
						return false;
					}
				}
				GManager.UnLockUniqueContraints();
				GManager.EndUpdate();
			}
			else
			{
				for (int r = 0; r < rowCnt; r++)
				{
					for (int c = 0; c < colCnt; c++)
					{
						val = dt.Rows[r][c];

						if ((colIndex + c) == 1)
						{
							if (DBNull.Value.Equals(val))
							{
								return false;
							}

							if (!double.TryParse(val.ToString(), out arrVal))
							{
								return false;
							}
						}
						else if ((colIndex + c) == 2)
						{
							if (!double.TryParse(val.ToString(), out arrVal))
							{
								return false;
							}
						}
					}
				}

				GManager.BeginUpdate();
				GManager.LockUniqueContraints();
				// Grid indices here start at 1 while table indices start at 0, hence the `-1`
				// offsets. For example, a 3×2 paste at grid row 2, column 1 writes table rows 1 to
				// 3, columns 0 and 1.
				DataTable table = GManager.GetDataTable();
				for (int r = 0; r < rowCnt; r++)
				{
					// Pasted rows beyond the end of the table, and columns beyond its width, are
					// dropped rather than appended.
					if ((rowIndex - 1 + r) >= table.Rows.Count)
					{
						break;
					}
					for (int c = 0; c < colCnt && (colIndex - 1 + c) < table.Columns.Count; c++)
					{
						table.Rows[(rowIndex - 1 + r)][(colIndex - 1 + c)] = dt.Rows[r][c];
					}
				}
				GManager.UnLockUniqueContraints();
				GManager.EndUpdate();
			}

			// The grid is refreshed and editing ended before the chart is rebuilt from the new
			// cell values.
			GManager.Refresh();
			GManager.EndEdit();

			return this.ChartRedraw();
		}
		/// <summary>
		/// OnHelpRequested
		/// </summary>
		private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
		{
			// Modal인 상태에서는 MainFrame이 Online Help를 실행할 수 없으므로 Form에서 직접 실행시킨다.
			DBAdapter adp = DBAdapter.GetDocPoint();
			if (!adp.isConnectDB()) return;

			FormMainBase frmMain = adp.CtrlManager.FormMain;
			if (frmMain != null)
			{
				frmMain.ExecuteOnlineHelp(sender, hlpevent);
			}
		}
		#endregion

		#region Private Method
		/// <summary>
		/// InitializeTable
		/// </summary>
		private void InitializeTable()
		{
			// These callbacks let grid edits, deletions and pastes redraw the chart.
			GManager.ValidateError = new GridPreManager._DValidateError(OnValidateError);
			GManager.INSRecord = new GridPreManager._DInsertRecord(OnInsertRecord);
			GManager.MODRecord = new GridPreManager._DModifyRecord(OnModifyRecord);
			GManager.RowDeleted = new GridPreManager._DRowDeleted(OnRowDeleted);
			GManager.PasteClipboard = new GridPreManager._DPasteClipboard(OnPasteClipboard);

			// The table has to exist before the column styles, widths and formats below are
			// applied to it.
			this.SetTableData();

			GManager.AllowDragSelectedCols(false);
			GManager.ResizeColsBehavior(GridResizeCellsBehavior.None);

			List<GridRangeStyle> rgStyles = new List<GridRangeStyle>();

			GridRangeStyle rgStyle;
			// Grid columns 1 and 2, time and value, are edited as right-aligned doubles.
			GridStyleHelper.MakeTextBoxCellType_Right
				(out rgStyle, GridRangeInfo.Cols(1, 2), typeof(double));
			rgStyles.Add(rgStyle);

			GManager.SetGridRangeStyles(rgStyles);

			List<GridColWidth> arrCol = new List<GridColWidth>();

			arrCol.Add(new GridColWidth(0, 30));
			arrCol.Add(new GridColWidth(1, 90));
			arrCol.Add(new GridColWidth(2, 90));

			GManager.SetColWidthInfo(arrCol);

			List<GridRowHeight> arrRows = new List<GridRowHeight>();
			arrRows.Add(new GridRowHeight(0, 50));
			GManager.SetRowHeightInfo(arrRows);

			// Both columns show four decimals; for example, 0.5 appears as 0.5000.
			GManager.SetColumnCellFormat(1, "0.0000");
			GManager.SetColumnCellFormat(2, "0.0000");

			GManager.SetPreOrderList(1, 0);
			GManager.InitializeHeaderDataForSort();
			// Rows are re-sorted whenever a cell value changes.
			GManager.SortAfterCellValueChanged(true);
		}
		/// <summary>
		/// InitList
		/// </summary>
		private void InitList()
		{
			DBAdapter adp = DBAdapter.GetDocPoint();
			adp.isConnectDB();

			uint[] arrKey = null;
			int cntData = adp.dynaAdapter.GetFtfcKeyList(out arrKey);
			if (cntData > 0)
			{
				ListViewItem item = new ListViewItem();

				// The flag keeps added rows from triggering `Data2Dlg` while the list is filled.
				_isListChanging = true;

				foreach (uint key in arrKey)
				{
					// `SelData` serves as a scratch buffer for each fetch. After the loop it holds
					// the last record, until `Data2Dlg` reloads `SelKey`.
					SelData.Initialize();

					adp.dynaAdapter.GetFtfc(key, SelData);

					item = new ListViewItem();
					item.Text = SelData.strName;
					item.SubItems.Add(key.ToString());
					lstFunction.Items.Add(item);
				}

				_isListChanging = false;
			}
		}
		/// <summary>
		/// InitGrid()
		/// </summary>
		private void InitGrid()
		{
			// Rebuilds the table from `SelData`'s lists. `aValue` must have at least as many
			// entries as `aTime`.
			DataTable table = _gridManager.GetDataTable();

			GManager.BeginUpdate();
			table.Clear();

			DataRow row;
			// For example, an `aTime` of [0, 0.01] with an `aValue` of [0, 5] gives two table
			// rows: (0, 0) and (0.01, 5).
			for (int i = 0; i < this.SelData.aTime.Count; i++)
			{
				row = table.NewRow();
				row[0] = this.SelData.aTime[i];
				row[1] = this.SelData.aValue[i];
				table.Rows.Add(row);
			}

			GManager.EndUpdate();
			GManager.Refresh();
			GManager.CurrentCellMoveTo(1, 1);
		}
		/// <summary>
		/// SetTableData
		/// </summary>
		private void SetTableData()
		{
			DataTable table = new DataTable("THFunction");
			DataColumn col = null;

			// The time column is unique and non-null, so two rows with the same time are rejected
			// by the `DataTable`. The value column allows duplicates.
			col = table.Columns.Add(this.sbXTitle);
			col.DataType = typeof(double);
			col.DefaultValue = 0.0;
			col.AllowDBNull = false;
			col.Unique = true;

			col = table.Columns.Add(this.sbYTitle);
			col.DataType = typeof(double);
			col.DefaultValue = 0.0;
			col.AllowDBNull = false;

			GManager.SetDataTable(table);
		}

		/// <summary>
		/// ChartRedraw()
		/// </summary>
		private bool ChartRedraw()
		{
			// Any state other than Sine checked goes to the acceleration path, which returns false
			// unless Accel is checked.
			if (rdoSine.Checked)
			{
				return ChartRedraw4Sine();
			}

			return ChartRedraw4Accel();
		}
		/// <summary>
		/// ChartRedraw4Sine()
		/// </summary>
		private bool ChartRedraw4Sine()
		{
			if (!rdoSine.Checked)
				return false;

			double a3 = edtA3.GetValue();
			double f = edtF.GetValue();
			double phi = edtPhi.GetValue();
			// A non-positive frequency or an empty time range returns false and leaves the
			// previous chart in place.
			if (f <= 0)
			{
				return false;
			}

			double minTime = edtMinTime.GetValue();
			double maxTime = edtMaxTime.GetValue();
			if (minTime >= maxTime)
			{
				return false;
			}

			// The sine is sampled at 500 points. With min 0 and max 10, step is 0.02, so i = 0 to
			// 498 give 0 to 9.96, and the last point is set to exactly 10.
			int cntData = 500;
			double step = (maxTime - minTime) / cntData;

			this._chtManager.SetPrimaryXAxisValueType(MAFChartValueType.Double, _chtMinMaxInfoX);
			this._chtManager.SetPrimaryYAxisValueType(MAFChartValueType.Double, _chtMinMaxInfoY);

			ChartSeries series = new ChartSeries();
			series.Type = ChartSeriesType.Line;
			series.Style.Border.Width = 2;
			series.Style.Interior = CommonParam.syncBrushChartLine;

			_series.Clear();

			double xMax = double.MinValue;
			double xMin = double.MaxValue;
			double yMax = double.MinValue;
			double yMin = double.MaxValue;

			double xData = 0;
			double yData = 0;
			for (int i = 0; i < cntData; i++)
			{
				xData = minTime + step * i;
				if (i == (cntData - 1))
				{
					xData = maxTime;
				}

				// y = A·sin(2πf·t + φ), with φ converted from degrees to radians. For example, A =
				// 2, f = 1, φ = 90 at t = 0 gives 2.
				yData = a3 * Math.Sin(2 * Math.PI * f * xData + phi * Math.PI / 180);

				xMax = Math.Max(xMax, xData);
				xMin = Math.Min(xMin, xData);
				yMax = Math.Max(yMax, yData);
				yMin = Math.Min(yMin, yData);

				series.Points.Add(xData, yData);
			}

			_series.Add(series);

			this._chtManager.ChartSeriesClear();
			this._chtManager.SetXAxisPlotPoint(2);
			this._chtManager.SetYAxisPlotPoint(2);
			this._chtManager.SetChartAxisTitleName(this.sbXTitle, this.sbYTitle);

			// If the series is rejected, false is returned before the axis ranges are updated.
			if (!this._chtManager.SetSeriesData(this._series))
			{
				return false;
			}

			_chtMinMaxInfoX.Min = xMin;
			_chtMinMaxInfoX.Max = xMax;
			_chtMinMaxInfoY.Min = yMin;
			_chtMinMaxInfoY.Max = yMax;

			// The tick interval is the largest of |max|, |min| and the span, divided by 10 for X
			// and 15 for Y. For X from 0 to 10, that is 10/10 = 1; for Y from −2 to 2, it is
			// max(2, 4)/15 ≈ 0.267.
			double distance = Math.Max(Math.Abs(xMax), Math.Abs(xMin));
			distance = Math.Max(distance, xMax - xMin);
			_chtMinMaxInfoX.Interval = distance / 10;

			distance = Math.Max(Math.Abs(yMax), Math.Abs(yMin));
			distance = Math.Max(distance, yMax - yMin);
			_chtMinMaxInfoY.Interval = distance / 15;

			this._chtManager.SetChartAxisMinMaxInfo(_chtMinMaxInfoX, _chtMinMaxInfoY);

			return true;
		}
		/// <summary>
		/// ChartRedraw4Accel()
		/// </summary>
		private bool ChartRedraw4Accel()
		{
			if (!rdoAccel.Checked)
				return false;

			// A row count below 2 leaves no rows in the loop's range, so nothing is drawn.
			if (GManager.GetRowCount() < 2)
			{
				return false;
			}

			this._chtManager.SetPrimaryXAxisValueType(MAFChartValueType.Double, _chtMinMaxInfoX);
			this._chtManager.SetPrimaryYAxisValueType(MAFChartValueType.Double, _chtMinMaxInfoY);

			ChartSeries series = new ChartSeries();
			series.Type = ChartSeriesType.Line;
			series.Style.Border.Width = 2;
			series.Style.Interior = CommonParam.syncBrushChartLine;

			_series.Clear();

			double arrVal = 0;
			double arrVol = 0;
			double xMax = double.MinValue;
			double xMin = double.MaxValue;
			double yMax = double.MinValue;
			double yMin = double.MaxValue;

			// Any null or non-numeric cell aborts the redraw with false, leaving the earlier chart
			// on screen.
			for (int i = 1; i < GManager.GetRowCount(); i++)
			{
				object val = GManager.GetDataValue(i, this.sbXTitle);
				if (DBNull.Value.Equals(val))
				{
					return false;
				}

				if (!double.TryParse(val.ToString(), out arrVal))
				{
					return false;
				}

				val = GManager.GetDataValue(i, this.sbYTitle);
				if (DBNull.Value.Equals(val))
				{
					return false;
				}

				if (!double.TryParse(val.ToString(), out arrVol))
				{
					return false;
				}

				xMax = Math.Max(xMax, arrVal);
				xMin = Math.Min(xMin, arrVal);
				yMax = Math.Max(yMax, arrVol);
				yMin = Math.Min(yMin, arrVol);

				series.Points.Add(arrVal, arrVol);
			}

			_series.Add(series);

			this._chtManager.ChartSeriesClear();
			this._chtManager.SetXAxisPlotPoint(2);
			this._chtManager.SetYAxisPlotPoint(2);
			this._chtManager.SetChartAxisTitleName(this.sbXTitle, this.sbYTitle);

			if (!this._chtManager.SetSeriesData(this._series))
			{
				return false;
			}

			_chtMinMaxInfoX.Min = xMin;
			_chtMinMaxInfoX.Max = xMax;
			_chtMinMaxInfoY.Min = yMin;
			_chtMinMaxInfoY.Max = yMax;

			// Same interval rule as the sine chart, using the grid's time and value extremes.
			double distance = Math.Max(Math.Abs(xMax), Math.Abs(xMin));
			distance = Math.Max(distance, xMax - xMin);
			_chtMinMaxInfoX.Interval = distance / 10;

			distance = Math.Max(Math.Abs(yMax), Math.Abs(yMin));
			distance = Math.Max(distance, yMax - yMin);
			_chtMinMaxInfoY.Interval = distance / 15;

			this._chtManager.SetChartAxisMinMaxInfo(_chtMinMaxInfoX, _chtMinMaxInfoY);

			return true;
		}
		/// <summary>
		/// ChangeTHType()
		/// </summary>
		private void ChangeTHType()
		{
			// Acceleration shows the grid and reloads it from `SelData`. Any grid edits not yet
			// copied into `SelData` by `Dlg2Data` are replaced.
			if (rdoAccel.Checked)
			{
				grpSine.Hide();
				edgFuncGrid.Show();

				this.InitGrid();
			}
			else
			{
				edgFuncGrid.Hide();
				grpSine.Show();
			}

			// 지진파 Equake.
			btnEarthquake.Enabled = rdoAccel.Checked;
			// Import, export, the earthquake button and scaling apply only to the acceleration
			// type, so they are disabled for a sine function.
			btnImport.Enabled = rdoAccel.Checked;
			btnExport.Enabled = rdoAccel.Checked;
			grpScale.Enabled = rdoAccel.Checked;

			// Redraws for the newly chosen type; for sine it uses the current text box values.
			this.ChartRedraw();
		}
		#endregion

		#region Class Event
		private void OnTextChangedSineInfo(object sender, EventArgs e)
		{
			// Skips the redraw while `Data2Dlg` is filling the sine fields, so loading a record
			// draws once instead of once per field.
			if(this._isSineChanging)
				return;

			this.ChartRedraw4Sine();
		}
		#endregion
	}
}
