/*
 * Shows a grid of Newmark results for every group of the stage given by CurPLsifK, in a pane
 * docked at the bottom. ShowTable reuses the pane named by _TableName when it holds a
 * NORBEVIAGridPostComponent. Otherwise it builds the grid, fills it, docks it and connects this
 * object to NotifyCtrl. Every fill goes through RedrawTable, which rebuilds header, styles and
 * rows from the database via InitializeTable and GetDataTable. Through notifyUpdate a unit change
 * redraws the table, while document destruction or a selection-pre hint closes the pane; disposing
 * the grid disconnects the notification.
 */
using System;
using System.Drawing;
using System.Data;
using System.Collections.Generic;
using System.Windows.Forms;
using BCGSoft.ControlBars;
using BCGSoft.Controls.Shared;
using MAF.UI.Forms.Grid;

namespace GTS2D_post
{
	public class NewmarkResultTable : GTS2D_adp.DBUpdateConnector
	{
		#region Variable
		private uint _CurPOsifK;
		private uint _CurPLsifK;
        /// <summary>
        /// Passed negated as the fourth argument of GetNewmarkData; it is read on every redraw, so
        /// it must be set before ShowTable.
        /// </summary>
        private bool _bPositive;

		/// <summary>
		/// Both the grid's Name and every pane lookup in ShowTable and notifyUpdate use this
		/// string.
		/// </summary>
		private const string _TableName = "NewmarkResultTable";
		private NORBEVIAGridPostComponent _table;
		private GridPostManager        _gridManager = null;
		#endregion

        #region public property
        public uint CurPOsifK
        {
            get
            {
                return _CurPOsifK;
            }
            set
            {
                _CurPOsifK = value;
            }
        }

        public uint CurPLsifK
        {
            get
            {
                return _CurPLsifK;
            }
            set
            {
                _CurPLsifK = value;
            }

        }

        public bool Positive
        {
            get
            {
                return _bPositive;
            }
            set
            {
                _bPositive = value;
            }
        }
        #endregion

        #region public method
        #endregion

        #region private method
        /// <summary>
        /// Builds a fresh grid with column 0 set 35 wide and row 0 set 21 high; disposing the grid
        /// runs OnDisposed, which disconnects this object from NotifyCtrl.
        /// </summary>
        private void InitializeComponent()
        {
			this._table = new NORBEVIAGridPostComponent();

			// 
			// spgrid
			// 
			this._table.AutoSize = true;
			this._table.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
																										new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35)});
			this._table.CurrentCellMoving = MAF.UI.Forms.Grid.EN_GRID_CELL_MOVING.DOWN;
			this._table.Dock = System.Windows.Forms.DockStyle.Fill;
			this._table.Location = new System.Drawing.Point(0, 0);
			this._table.Text = global::GTS2D_adp.TM._LS("Newmark 결과표", "IDS_SWX_NEWMARK_RESULT_TABLE_MAX");
			this._table.Name = _TableName;
			this._table.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
																										new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21)});
			this._table.Size = new System.Drawing.Size(689, 558);
			this._table.TabIndex = 0;
			this._table.Disposed += new EventHandler(this.OnDisposed);
        }

		/// <summary>
		/// Both paths redraw at once, so CurPLsifK and Positive must be set before this call.
		/// </summary>
		public void ShowTable()
		{
			DockingPane pane = null;
			pane = GTS2D_cmd.DockingPaneManager.GetInstance().FindDockingPaneByName(_TableName);
			if( pane == null )
			{
				ShowNewTable();
			}
			else
			{
				ShowTable(pane);
			}
		}

        private void ShowNewTable()
		{
			// Order matters: the grid must exist before its manager is taken, and it is filled
			// before being wrapped in a pane. The pane is marked for disposal on close, and this
			// object is connected before the pane is docked at the bottom.
			InitializeComponent();
			_gridManager = _table.GetManager();
			RedrawTable();
			DockingPane pane = GTS2D_cmd.DockingPaneManager.GetInstance().CreateDockingPane( _table );
			GTS2D_cmd.DockingPaneManager.GetInstance().DisposeWhenClose(pane);
			GTS2D_adp.NotifyCtrl.connect(this);
			GTS2D_cmd.DockingPaneManager.GetInstance().AttachDockingPane( DockingPaneState.Bottom, pane );
        }

        private void ShowTable( DockingPane pane )
        {
			// The pane's control may not be this grid type; then the pane is closed and a new one
			// built, otherwise this instance takes over the existing grid and its manager.
			_table = GTS2D_cmd.DockingPaneManager.GetInstance().GetControl(pane) as NORBEVIAGridPostComponent;
			if(_table == null)
			{
				pane.Close();
				ShowNewTable();
			}
			else
			{
				this._gridManager = _table.GetManager();
				RedrawTable();
				GTS2D_cmd.DockingPaneManager.GetInstance().ShowDockingPane(pane);
			}
        }

		public void RedrawTable()
		{
			// BeginUpdate and EndUpdate bracket the whole rebuild, and Refresh draws the result
			// once afterwards.
			_gridManager.BeginUpdate();
            InitializeTable();
			_gridManager.EndUpdate();
			_gridManager.Refresh();
		}

		private void InitializeTable()
		{
            _gridManager.ClearGrid();
            MAF.UI.Forms.Grid.GridParam gridParam = new MAF.UI.Forms.Grid.GridParam();
            // Unit labels are fetched on every rebuild, so after a unit change the header shows
            // the current units.
            string stringSec = gdbAdapter.cAdapter.GetUnitSystem(gdbAdapter.D_UNITSYS._SEC);
            string stringGravity = gdbAdapter.cAdapter.GetUnitSystem(gdbAdapter.D_UNITSYS._GRAVITY);
            string stringRotAccelSec = gdbAdapter.cAdapter.GetUnitSystem(gdbAdapter.D_UNITSYS._ROTACCEL_SEC);
            string stringFrequencySec = gdbAdapter.cAdapter.GetUnitSystem(gdbAdapter.D_UNITSYS._FREQUENCY_SEC);
            string stringRadian = gdbAdapter.cAdapter.GetUnitSystem(gdbAdapter.D_UNITSYS._RADIAN);
            string stringLength = gdbAdapter.cAdapter.GetUnitSystem(gdbAdapter.D_UNITSYS._LENGTH);

            System.Text.StringBuilder HeaderText = new System.Text.StringBuilder();
            // Builds seven '|'-separated header cells, each a quoted label with its unit in
            // brackets on a second line; the yield cell gets an empty string and no brackets, so
            // its second line is blank.
            HeaderText.Append(string.Format("|'{0}\n[{1}]'|'{2}\n[{3}]'|'{4}\n{5}'|'{6}\n[{7}]'|'{8}\n[{9}]'" +
               "|'{10}\n[{11}]'|'{12}\n[{13}]'|",
               GTS2D_adp.TM._LS("시간", "IDS_TIME"), stringSec,
               GTS2D_adp.TM._LS("입력지진파", "IDS_SWX_NEWMARK_INPUT_EARTHQ"), stringGravity,
               GTS2D_adp.TM._LS("항복진도", "IDS_SWX_NEWMARK_YIELD"), "",
               GTS2D_adp.TM._LS("각가속도", "IDS_SWX_NEWMARK_ACCELANG"), stringRotAccelSec,
               GTS2D_adp.TM._LS("각속도", "IDS_SWX_NEWMARK_VELANG"), stringFrequencySec,
               GTS2D_adp.TM._LS("각도", "IDS_ANGLE"), stringRadian,
               GTS2D_adp.TM._LS("변위", "IDS_DISPLACEMENT"), stringLength));

            Syncfusion.Windows.Forms.Grid.GridRangeStyle range = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            // Columns 1 to 7 are the seven data columns; they are styled as single-precision
            // values in E3 format, so 0.0123 is drawn as 1.230E-002.
            range.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cols(1, 7);
            range.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Right;
            range.StyleInfo.CellType = Syncfusion.Windows.Forms.Grid.GridCellTypeName.FormulaCell;
            range.StyleInfo.CellValueType = typeof(System.Single);
            range.StyleInfo.Format = "E3";
            range.StyleInfo.AutoSize = true;
            gridParam.m_aGridRangeStyles.Add(range);
            gridParam.SetTableHeader.Add(HeaderText.ToString());

            gridParam.Parse();

            DataTable dataTable = GetDataTable();
            // On null the method returns after ClearGrid without importing gridParam, leaving the
            // grid empty.
            if(dataTable == null)
            {
                return;
            }

            gridParam.SetDataTable(dataTable);
            // Total rows are header rows plus data rows; one header row and 200 data rows give
            // 201.
            gridParam.m_nRowCount = gridParam.m_nRowHeaderCount + dataTable.Rows.Count;

            int nHeaderRowCount = gridParam.m_nRowHeaderCount;
            int nHeaderColumnCount = gridParam.m_nColHeaderCount;
            int nRowCount = gridParam.m_nRowCount;
            int nColumnCount = gridParam.m_nColumnCount;

            int nHeaderRowStartIndex = 1;
            // Header rows start at 1, so one header row gives an end index of 1 and SetHeaderCount
            // then sets HeaderCount to 1.
            int nHeaderRowEndIndex = nHeaderRowStartIndex + gridParam.m_nRowHeaderCount - 1;

            // Row 1, the first header row, is made 50 high for its two-line label and unit.
            gridParam.m_aRowHeightInfo.Add(new Syncfusion.Windows.Forms.Grid.GridRowHeight(1, 50));

            // Each column starts 100 wide; ResizeToFitColWidth adjusts the widths at the end,
            // after the data is imported.
            int nColumnWidth = 100;
            for(int i = 1; i <= nColumnCount; i++)
            {
                gridParam.m_aColWidthInfo.Add(new Syncfusion.Windows.Forms.Grid.GridColWidth(i, nColumnWidth));
            }

			_gridManager.SetImportGridParam( gridParam );
            // Row 0 and column 0 are hidden, so the visible grid begins at row and column 1.
            _gridManager.ShowHideRow(0, false);
            _gridManager.ShowHideCol(0, false);
            SetHeaderCount(nHeaderRowStartIndex, nHeaderRowEndIndex);
            _gridManager.ResizeToFitColWidth(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Table());
        }

        protected void SetHeaderCount(int headerRowStartIndex, int headerRowEndIndex)
        {
            // Finds the inner GridControl by the child name "MIDASGrid" and sets its header rows
            // to the inclusive span, so 1 to 2 gives 2.
            Syncfusion.Windows.Forms.Grid.GridControl gridControl = (this._table.Controls["MIDASGrid"]) as Syncfusion.Windows.Forms.Grid.GridControl;
            gridControl.Rows.HeaderCount = headerRowEndIndex - headerRowStartIndex + 1;
        }

        private System.Data.DataTable GetDataTable()
        {
            // Returns null when the database is not connected, the stage has no groups, or any
            // record read fails; one failure discards the rows already gathered from earlier
            // groups.
            GTS2D_adp.DBAdapter DBAdapterDocPoint = GTS2D_adp.DBAdapter.GetDocPoint();
            if (!DBAdapterDocPoint.isConnectDB())
            {
                return null;
            }
            uint[] pnBcgrK;

            if (DBAdapterDocPoint.postAdapter.GetPBcgrKeyListByPLsifK(_CurPLsifK, out pnBcgrK) < 1)
            {
                return null;
            }

            List<double> plCentA = new List<double>();
            List<double> plCentB = new List<double>();
            List<double> plHorzInertia = new List<double>();
            List<double> plYieldAccel = new List<double>();
            List<double> plAccelA = new List<double>();
            List<double> plVelA = new List<double>();
            List<double> plAngularAccelA = new List<double>();
            List<double> plAngularVelA = new List<double>();
            List<double> plAngle = new List<double>();
            List<double> plDisp = new List<double>();

            DataTable DataTableToFill = new DataTable(_TableName);
            DataTableToFill.Clear();
            // Seven unnamed columns take the default names and the string type, so each assigned
            // double is stored as its text.
            for (int k = 0; k < 7; k++)
            {
                DataTableToFill.Columns.Add();
            }

            foreach (uint nBcrgK in pnBcgrK)
            {
                gdbAdapter.T_PBCGR_CS PBcgrData = new gdbAdapter.T_PBCGR_CS();

                if (!DBAdapterDocPoint.postAdapter.GetPBcgr(nBcrgK, PBcgrData))
                {
                    return null;
                }

                // The same lists are passed for every group, and count is the number of entries
                // then read from them starting at index 0.
                int count = DBAdapterDocPoint.postAdapter.GetNewmarkData(nBcrgK, PBcgrData.PNmrkK, !this._bPositive, false,
                    ref plCentA, ref plCentB, ref plHorzInertia, ref plYieldAccel, ref plAccelA, ref plVelA, ref plAngularAccelA,
                    ref plAngularVelA, ref plAngle, ref plDisp);
                gdbAdapter.T_PGRPT_CS PGrptData = new gdbAdapter.T_PGRPT_CS();
                // The radius comes from the circle reached in two steps: the group's
                // nMinSafetyFactorGrptK gives a PGrpt record, whose nMinSafetyFactorCiclK gives
                // the PCicl record.
                if (!DBAdapterDocPoint.postAdapter.GetPGrpt(PBcgrData.nMinSafetyFactorGrptK, PGrptData))
                {
                    return null;
                }
                gdbAdapter.T_PCICL_CS PCiclData = new gdbAdapter.T_PCICL_CS();
                if (!DBAdapterDocPoint.postAdapter.GetPCicl(PGrptData.nMinSafetyFactorCiclK, PCiclData))
                {
                    return null;
                }


                // Rows are added for whichever direction Positive selects.
                if (count >= 1)
                {
                    for (int i = 0; i < count; i++)
                    {
                        DataRow dr;

                        dr = DataTableToFill.NewRow();
                        dr[0] = plCentA[i];
                        dr[1] = plCentB[i];
                        dr[2] = plHorzInertia[i];
                        dr[3] = plYieldAccel[i];
                        dr[4] = plAccelA[i];
                        // Column 5 divides plVelA by the circle's radius, so 0.5 over a radius of
                        // 10 gives 0.05; a zero radius yields infinity or NaN, not an exception.
                        dr[5] = plVelA[i] / PCiclData.dRadius;
                        dr[6] = plVelA[i];

                        DataTableToFill.Rows.Add(dr);
                    }
                }
            }
            return DataTableToFill;
        }

        private void OnUnitChanged()
        {
            RedrawTable();
        }
        #endregion

        #region event
        private void OnDisposed(object sender, EventArgs e)
		{
            // Undoes the NotifyCtrl.connect made in ShowNewTable once the grid is disposed.
            GTS2D_adp.NotifyCtrl.disconnect(this);
        }
        #endregion

        #region Implement DB GTS2D_adp.DBUpdateConnector Member Class
        void GTS2D_adp.DBUpdateConnector.notifyUpdate(int lHint, int nDBID, int nCMD, bool bDirectDrawLabel)
        {
            // A unit change rebuilds the whole table, re-reading both unit labels and data.
            if (lHint == gdbAdapter.D_UPDATE._UNIT)
            {
                OnUnitChanged();
            }
            else if(lHint == gdbAdapter.D_UPDATE._DOC_DESTROYED || lHint == gdbAdapter.D_UPDATE._SEL_PRE)
            {
                // For document destruction or the selection-pre hint, the pane is looked up by
                // _TableName and closed; any other hint is ignored.
                DockingPane pane = null;
                pane = GTS2D_cmd.DockingPaneManager.GetInstance().FindDockingPaneByName(_TableName);
                pane.Close();
            }
        }
        #endregion
    }
}
