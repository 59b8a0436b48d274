/*
 * Shows a docked grid of per-node result values read from the post-processing database for the
 * keys held in CurPOsifK, CurPLsifK and CurPCiclK. ShowTable either reuses the pane found by the
 * table name or builds a new grid control, fills it and docks it at the bottom. RedrawTable clears
 * the grid and rebuilds headers and rows from GetDataTable, and it runs again when a unit-change
 * notification arrives. A new table connects to NotifyCtrl and disconnects when its control is
 * disposed. GirdHeaderInfo carries header sizes that PostDlgGrid.InitGrid applies to an editable
 * grid.
 */
using System.Windows.Forms;

using MIDAS.GRAPHICAL;

using gdbAdapter;
using point = MIDAS.MATH.Dimensional2.FLOAT_POINT;
using System.Drawing;

namespace GTS2D_post
{
	using System.Data;
	using System.Drawing;
	using System.Text;
	using tuple = System.Tuple<uint, uint, uint>;

	/// <summary>
	/// The three key properties must be set before ShowTable or RedrawTable, because GetDataTable
	/// reads them to select which records to load.
	/// </summary>
	public class NewmarkAccelResultTable : GTS2D_adp.DBUpdateConnector
	{
		/// <summary>
		/// Serves both as the grid control's Name and as the key for finding its docking pane, so
		/// the two lookups depend on this one value.
		/// </summary>
		const string _TableName = "NewmarkAccelResultTable";

		MAF.UI.Forms.Grid.GridPostManager _gridManager;
		MAF.UI.Forms.Grid.NORBEVIAGridPostComponent _table;
		private uint _CurPOsifK;
		private uint _CurPLsifK;
		private uint _CurPCiclK;

		public uint CurPOsifK { get { return _CurPOsifK; } set { _CurPOsifK = value; } }
		public uint CurPLsifK { get { return _CurPLsifK; } set { _CurPLsifK = value; } }
		public uint CurPCiclK { get { return _CurPCiclK; } set { _CurPCiclK = value; } }
		public NewmarkAccelResultTable()
		{

		}
		
		/// <summary>
		/// Creates a new grid control on each call. Column 0 gets width 35 and row 0 gets height
		/// 21. The Disposed handler ties NotifyCtrl disconnection to the control's lifetime.
		/// </summary>
		void InitializeComponent()
		{
			_table = new MAF.UI.Forms.Grid.NORBEVIAGridPostComponent();
			_table.AutoSize = true;
			_table.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
				new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35)
			});
			_table.CurrentCellMoving = MAF.UI.Forms.Grid.EN_GRID_CELL_MOVING.UP;
			_table.Dock = System.Windows.Forms.DockStyle.Fill;
			_table.Location = new System.Drawing.Point(0, 0);
			_table.Text = GTS2D_adp.TM._LS("등가가속도 결과표", "IDS_SWX_NEWMARK_ACCEL_RESULT_TABLE");
			_table.Name = _TableName;
			_table.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
				new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21)
			});
			_table.Size = new System.Drawing.Size(689, 558);
			_table.TabIndex = 0;
			_table.Disposed += new System.EventHandler(this.OnDisposed);
		}
		/// <summary>
		/// A pane already registered under _TableName is reused. Otherwise a fresh control and pane
		/// are built.
		/// </summary>
		public void ShowTable()
		{
			BCGSoft.ControlBars.DockingPane pane = null;

			pane = GTS2D_cmd.DockingPaneManager.GetInstance().FindDockingPaneByName(_TableName);
			if (pane == null)
			{
				ShowNewTable();
				return;
			}
			ShowTable(pane);
		}
		/// <summary>
		/// _gridManager must be taken from the new control before RedrawTable uses it.
		/// DisposeWhenClose makes closing the pane dispose the control, which fires OnDisposed and
		/// disconnects this object from NotifyCtrl.
		/// </summary>
		void ShowNewTable()
		{
			InitializeComponent();

			_gridManager = _table.GetManager();
			RedrawTable();

			BCGSoft.ControlBars.DockingPane new_pane = GTS2D_cmd.DockingPaneManager.GetInstance().CreateDockingPane(_table);
			GTS2D_cmd.DockingPaneManager.GetInstance().DisposeWhenClose(new_pane);

			GTS2D_adp.NotifyCtrl.connect(this);

			GTS2D_cmd.DockingPaneManager.GetInstance().AttachDockingPane(BCGSoft.ControlBars.DockingPaneState.Bottom, new_pane);
		}
		/// <summary>
		/// If the control found in the pane is not a grid of the expected type, the pane is closed
		/// and a new table is built instead.
		/// </summary>
		void ShowTable(BCGSoft.ControlBars.DockingPane pane)
		{
			_table = (GTS2D_cmd.DockingPaneManager.GetInstance().GetControl(pane)) as MAF.UI.Forms.Grid.NORBEVIAGridPostComponent;

			if (_table == null)
			{
				pane.Close();
				ShowNewTable();
				return;
			}

			_gridManager = this._table.GetManager();
			RedrawTable();
			GTS2D_cmd.DockingPaneManager.GetInstance().ShowDockingPane(pane);
		}
		/// <summary>
		/// Clearing and refilling inside BeginUpdate/EndUpdate holds back intermediate painting,
		/// and Refresh then repaints once.
		/// </summary>
		public void RedrawTable()
		{
			_gridManager.BeginUpdate();
			InitializeTable();
			_gridManager.EndUpdate();
			_gridManager.Refresh();
		}

		/// <summary>
		/// Header count is inclusive of both ends; start 1 and end 1 gives one header row.
		/// </summary>
		protected void SetHeaderCount(int headerRowStartIndex, int headerRowEndIndex)
		{
			Syncfusion.Windows.Forms.Grid.GridControl grid = _table.Controls["MIDASGrid"] as Syncfusion.Windows.Forms.Grid.GridControl;
			grid.Rows.HeaderCount = headerRowEndIndex - headerRowStartIndex + 1;
		}

		void InitializeTable()
		{
			_gridManager.ClearGrid();

			MAF.UI.Forms.Grid.GridParam gridParam = new MAF.UI.Forms.Grid.GridParam();

			string lengthUNITSTR = gdbAdapter.cAdapter.GetUnitSystem(gdbAdapter.D_UNITSYS._LENGTH);
			string massDenUNITSTR = gdbAdapter.cAdapter.GetUnitSystem(gdbAdapter.D_UNITSYS._MASSDENSITY);
			string AreaUNITSTR = gdbAdapter.cAdapter.GetUnitSystem(gdbAdapter.D_UNITSYS._AREA);
			string nodMassUNITSTR = gdbAdapter.cAdapter.GetUnitSystem(gdbAdapter.D_UNITSYS._NOD_MASS);
			string massRatioUNITSTR = string.Format("{0}/g", nodMassUNITSTR);
			StringBuilder builder = new StringBuilder();
			// The header is one pipe-delimited row of six quoted cells: ID, X, Z and three
			// localized captions. In each cell, \n puts the unit on a second line. Six cells match
			// the six positional DataTable columns.
			builder.Append(string.Format(
				   "|'ID'|'X\n({0})'|'Z\n({1})'|'{2}\n[{3}]'|'{4}\n[{5}]'|'{6}\n[{7}]'|"
				   , lengthUNITSTR
				   , lengthUNITSTR
				   , GTS2D_adp.TM._LS("단위 부피당 절점 질량", "IDS_SWX_NEWMARK_NODAL_VOL"), massDenUNITSTR
				   , GTS2D_adp.TM._LS("영향면적", "IDS_SWX_NEWMARK_AREA"), AreaUNITSTR
				   , GTS2D_adp.TM._LS("절점질량", "IDS_SWX_NEWMARK_NODAL_MASS"), nodMassUNITSTR));
			
			Syncfusion.Windows.Forms.Grid.GridRangeStyle rangeStyle = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();

			// Columns 2 to 6 hold floats shown right-aligned in "E3" scientific format, so 1234.5
			// appears as 1.235E+003.
			rangeStyle.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cols(2, 6);
			rangeStyle.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Right;
			rangeStyle.StyleInfo.CellType = Syncfusion.Windows.Forms.Grid.GridCellTypeName.FormulaCell;
			rangeStyle.StyleInfo.CellValueType = typeof(float);
			rangeStyle.StyleInfo.Format = "E3";
			rangeStyle.StyleInfo.AutoSize = true;
			gridParam.m_aGridRangeStyles.Add(rangeStyle);//0 

			// Column 1 holds the integer ID, centered.
			gridParam.SetRangeStyleCol(typeof(int)
						, null
						, Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center
						, null
						, 1);//1

			gridParam.SetTableHeader.Add(builder.ToString());//0

			// Parse
			gridParam.Parse();

			// Create Grid information
			DataTable dt = GetDataTable();

			// With no data, the method returns after ClearGrid and before SetImportGridParam, so
			// the grid keeps no header either.
			if (dt == null) return;

			gridParam.SetDataTable(dt);

			// Total rows are header rows plus data rows; for example, 1 header row and 40 nodes
			// give 41.
			gridParam.m_nRowCount = gridParam.m_nRowHeaderCount + dt.Rows.Count;

			int nHeaderRowStartIndex = gridParam.m_nRowHeaderCount;
			int nHeaderColStartIndex = gridParam.m_nColHeaderCount;
			int nTotalRow = gridParam.m_nRowCount;
			int nTotalColumn = gridParam.m_nColumnCount;
			int idRowHeaderStartIdx = 1;
			// With one header row, start and end are both 1, so SetHeaderCount sets a header count
			// of 1.
			int idRowheaderEndIdx = idRowHeaderStartIdx + gridParam.m_nRowHeaderCount - 1;

			// Row 1 is 50 high so the two-line captions fit.
			gridParam.m_aRowHeightInfo.Add(new Syncfusion.Windows.Forms.Grid.GridRowHeight(1, (int)(50f * 1f)));//0

			int nDefaultColWidth = (int)(100f * 1f);

			// Col width
			for (int i = 1; i <= nTotalColumn; i++)
			{
				// Every column starts at width 100. ResizeToFitColWidth then adjusts the widths
				// after import.
				gridParam.m_aColWidthInfo.Add(new Syncfusion.Windows.Forms.Grid.GridColWidth(i, nDefaultColWidth));//0.
			}

			_gridManager.SetImportGridParam(gridParam);

			// Row 0 and column 0 are hidden, so the header text shown is the one placed in row 1.
			_gridManager.ShowHideRow(0, false);
			_gridManager.ShowHideCol(0, false);
			SetHeaderCount(idRowHeaderStartIdx, idRowheaderEndIdx);
			_gridManager.ResizeToFitColWidth(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Table());
		}

		/// <summary>
		/// Returns null if the database is not connected, if no keys come back for _CurPLsifK, or
		/// if any PBcgr record fails to load. Otherwise it returns a table with six unnamed columns
		/// and one row per entry read across all keys.
		/// </summary>
		private DataTable GetDataTable()
		{
			GTS2D_adp.DBAdapter dbAdapter = GTS2D_adp.DBAdapter.GetDocPoint();

			if (!dbAdapter.isConnectDB())
			{
				return null;
			}

			uint[] PBcgr_KeyList;
			if (dbAdapter.postAdapter.GetPBcgrKeyListByPLsifK(_CurPLsifK, out PBcgr_KeyList) < 1)
				return null;


			// These lists are passed by ref into GetNexcoData for each key, and rows are read from
			// index 0 up to the returned count.
			System.Collections.Generic.List<int> ID_list = new System.Collections.Generic.List<int>();
			System.Collections.Generic.List<double> X_coord = new System.Collections.Generic.List<double>();
			System.Collections.Generic.List<double> Z_coord = new System.Collections.Generic.List<double>();
			System.Collections.Generic.List<double> Percent_of_vol = new System.Collections.Generic.List<double>();
			System.Collections.Generic.List<double> Area = new System.Collections.Generic.List<double>();
			System.Collections.Generic.List<double> Accel = new System.Collections.Generic.List<double>();

			DataTable dataTable = new DataTable(_TableName);
			dataTable.Clear();
			for (int i = 0; i < 6; ++i)
			{
				dataTable.Columns.Add();
			}

			foreach (uint bcgrKey in PBcgr_KeyList)
			{
				uint Stag_idk = 0;

				bool bFlag = false;
				gdbAdapter.T_ACAS_CS acas = new gdbAdapter.T_ACAS_CS();
				gdbAdapter.T_ACTL_SNEW_CS actlsnew = new gdbAdapter.T_ACTL_SNEW_CS();
				if (!dbAdapter.postAdapter.GetAcasKByPOsifK(_CurPOsifK, ref Stag_idk))
				{
					bFlag = true;
				}
				if (!bFlag && !dbAdapter.stagAdapter.GetAcas(Stag_idk, acas))
				{
					bFlag = true;
				}
				if (!bFlag && !dbAdapter.stagAdapter.GetActlSnew(Stag_idk, actlsnew))
				{
					bFlag = true;
				}

				gdbAdapter.T_PBCGR_CS pbcgr = new gdbAdapter.T_PBCGR_CS();
				// A single failed record lookup discards the whole table, not just that key's
				// rows.
				if (!dbAdapter.postAdapter.GetPBcgr(bcgrKey, pbcgr))
				{
					return null;
				}

				// The return value is the number of entries read for this key. A count below 1
				// adds no rows.
				int nRet = dbAdapter.postAdapter.GetNexcoData(bcgrKey, pbcgr.PNmrkK, _CurPCiclK, ref ID_list, ref X_coord, ref Z_coord, ref Percent_of_vol, ref Area
				  , ref Accel);

				if(nRet>=1)
				{
					for (int i = 0; i < nRet; ++i)
					{

						DataRow dr = dataTable.NewRow();
						dr[0] = ID_list[i];
						dr[1] = X_coord[i];
						dr[2] = Z_coord[i];
						dr[3] = Percent_of_vol[i];
						dr[4] = Area[i];
						dr[5] = Accel[i];

						dataTable.Rows.Add(dr);
					}
				}
			}

			return dataTable;
		}
		void OnUnitChanged()
		{
			RedrawTable();
		}
		/// <summary>
		/// Disconnecting here stops a disposed table from receiving database notifications.
		/// </summary>
		void OnDisposed(object sender, System.EventArgs e)
		{
			GTS2D_adp.NotifyCtrl.disconnect(this);
		}

		#region DBUpdateConnector Members

		/// <summary>
		/// A unit hint redraws the table because the header text carries unit strings. A
		/// document-destroyed or _SEL_PRE hint closes the pane found by name.
		/// </summary>
		void GTS2D_adp.DBUpdateConnector.notifyUpdate(int lHint, int nDBID, int nCMD, bool bDirectDrawLabel)
		{
			if (lHint == gdbAdapter.D_UPDATE._UNIT)
			{
				OnUnitChanged();
			}
			else if (lHint == gdbAdapter.D_UPDATE._DOC_DESTROYED || lHint == gdbAdapter.D_UPDATE._SEL_PRE)
			{
				BCGSoft.ControlBars.DockingPane pane = null;

				pane = GTS2D_cmd.DockingPaneManager.GetInstance().FindDockingPaneByName(_TableName);
				pane.Close();
			}
		}

		#endregion
	}

	/// <summary>
	/// Defaults are one row header, one column header, one column, a header row height of 20 and a
	/// column width of 50.
	/// </summary>
	public class GirdHeaderInfo
	{
		private int _rowHeaderCount;
		private int _colHeaderCount;
		private int _colCount;
		private int _rowHeaderHeight;
		private int _colHeaderWidth;

		public int RowHeaderCount { get { return _rowHeaderCount; } set { _rowHeaderCount = value; } }
		public int ColHeaderCount { get { return _colHeaderCount; } set { _colHeaderCount = value; } }
		public int ColCount { get { return _colCount; } set { _colCount = value; } }
		public int RowHeaderHeight { get { return _rowHeaderHeight; } set { _rowHeaderHeight = value; } }
		public int ColHeaderWidth { get { return _colHeaderWidth; } set { _colHeaderWidth = value; } }

		public GirdHeaderInfo()
		{
			int nDefaultValue = 1;
			int nDefaultRowheaderHeight = 20;
			int nDefaultColHeaderWidth = 50;
			_rowHeaderCount = nDefaultValue;
			_colHeaderCount = nDefaultValue;
			_colCount = nDefaultValue;
			_rowHeaderHeight = nDefaultRowheaderHeight;
			_colHeaderWidth = nDefaultColHeaderWidth;
		}
	}
	public class PostDlgGrid : MAF.UI.Forms.Grid.MIDASGridEditComponent
	{
		/// <summary>
		/// Disposes the component container before the base grid.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private System.ComponentModel.IContainer components;

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
		}
		public PostDlgGrid()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The grid starts with only header rows and columns. When ColCount differs from the header
		/// column count, ColCount columns are inserted, cell [0,0] is centered and bottom-aligned,
		/// and columns ColCount through ColCount plus the header count are hidden. With the
		/// defaults, counts match and nothing is inserted; row 0 gets height 20 and column 0 gets
		/// width 50.
		/// </summary>
		internal void InitGrid(GirdHeaderInfo gridHeaderInfo)
		{
			MAF.UI.Forms.Grid.GridParam midasGridParam = new MAF.UI.Forms.Grid.GridParam();
			this.GridManager.ClearGrid();
			midasGridParam.m_nRowHeaderCount = gridHeaderInfo.RowHeaderCount;
			midasGridParam.m_nColHeaderCount = gridHeaderInfo.ColHeaderCount;
			midasGridParam.m_nRowCount = midasGridParam.m_nRowHeaderCount;
			midasGridParam.m_nColumnCount = midasGridParam.m_nColHeaderCount;

			this.GridManager.SetImportGridParam(midasGridParam);

			if (gridHeaderInfo.ColCount != midasGridParam.m_nColHeaderCount)
			{
				this.GridManager.InsertColRange(midasGridParam.m_nColHeaderCount - midasGridParam.m_nColHeaderCount, gridHeaderInfo.ColCount);
				var gridModel = this.GridManager.GetGridModel();
				gridModel[0, 0].HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
				gridModel[0, 0].VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Bottom;
				this.GridManager.ShowHideCol(gridHeaderInfo.ColCount, gridHeaderInfo.ColCount + midasGridParam.m_nColHeaderCount, false);
			}

			// Height entries are added for rows 0 to RowHeaderCount − 1.
			for (int j = 0; j < gridHeaderInfo.RowHeaderCount; j++)
			{
				Syncfusion.Windows.Forms.Grid.GridRowHeight gridRowHeight = new Syncfusion.Windows.Forms.Grid.GridRowHeight(j, gridHeaderInfo.RowHeaderHeight);
				this.RowHeightEntries.Add(gridRowHeight);
			}

			// Width entries are added for columns 0 to ColCount − 1.
			for (int i = 0; i < gridHeaderInfo.ColCount; i++)
			{
				Syncfusion.Windows.Forms.Grid.GridColWidth gridColWidth = new Syncfusion.Windows.Forms.Grid.GridColWidth(i, gridHeaderInfo.ColHeaderWidth);
				this.ColWidthEntries.Add(gridColWidth);
			}
		}
	}
}
