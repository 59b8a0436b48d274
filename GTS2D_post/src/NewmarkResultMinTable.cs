/*
 * Builds and docks a grid of Newmark time-history results for the record list chosen by CurPLsifK,
 * with Positive choosing which direction's data is read. ShowTable either reuses the docking pane
 * already registered under _TableName or builds a new grid, puts it in a new pane docked at the
 * bottom, and subscribes to update notifications. RedrawTable wraps InitializeTable in a batched
 * update. InitializeTable builds a header from the current unit system, styles the seven value
 * columns and imports the rows made by GetDataTable. CurPLsifK and Positive must be set before
 * ShowTable, because every redraw reads them again.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using BCGSoft.ControlBars;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;

using GTS2D_adp;
using GTS2D_cmd;

namespace GTS2D_post
{
    public class NewmarkResultMinTable : GTS2D_adp.DBUpdateConnector
    {
        /// <summary>
        /// This one string is the grid control's Name, the DataTable name and the key
        /// FindDockingPaneByName searches for, so an open table is found again by it.
        /// </summary>
        private const string _TableName = "NewmarkResultMinTable";
        MAF.UI.Forms.Grid.GridPostManager _gridManager;

        private MAF.UI.Forms.Grid.NORBEVIAGridPostComponent _table;

        uint _CurPOsifK;
        /// <summary>
        /// Key handed to GetPBcgrKeyListByPLsifK; it decides which result records fill the rows.
        /// </summary>
        uint _CurPLsifK;
        /// <summary>
        /// Passed inverted to GetNewmarkData as its direction flag, as the comment at that call
        /// notes.
        /// </summary>
        bool _bPositive;

        public uint CurPOsifK
        {
            get { return _CurPOsifK; }
            set { _CurPOsifK = value; }
        }
        public uint CurPLsifK
        {
            get { return _CurPLsifK; }
            set { _CurPLsifK = value; }
        }
        public bool Positive
        {
            get { return _bPositive; }
            set { _bPositive = value; }
        }

        public NewmarkResultMinTable()
        {
        }

        /// <summary>
        /// Creates a new grid component and replaces _table, so _gridManager must be taken from it
        /// again afterwards. Row 0 and column 0 get sizes here but are hidden later by
        /// InitializeTable. The Disposed hook is what later disconnects this object from
        /// notifications.
        /// </summary>
        private void InitializeComponent()
        {
            this._table = new MAF.UI.Forms.Grid.NORBEVIAGridPostComponent();
            this._table.AutoSize = true;
            this._table.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
                new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35)});
            this._table.CurrentCellMoving = MAF.UI.Forms.Grid.EN_GRID_CELL_MOVING.NONE;
            this._table.Dock = System.Windows.Forms.DockStyle.Fill;
            this._table.Location = new System.Drawing.Point(0, 0);
            this._table.Name = _TableName;
            this._table.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
                new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21)});
            this._table.Size = new System.Drawing.Size(689, 558);
            this._table.TabIndex = 0;
            this._table.Text = GTS2D_adp.TM._LS("Newmark 결과표", "IDS_SWX_NEWMARK_RESULT_TABLE_MIN");
            this._table.Disposed += new System.EventHandler(OnDisposed);
        }

        /// <summary>
        /// Entry point; lookup by name keeps a second pane from being opened while one with this
        /// name exists.
        /// </summary>
        public void ShowTable()
        {
           DockingPane pane = null;
            pane = DockingPaneManager.GetInstance().FindDockingPaneByName(_TableName);

            if (pane == null)
            {
                ShowNewTable();
                return;
            }

            ShowTable(pane);
        }

        private void ShowNewTable()
        {
            // The manager must come from the freshly built _table before RedrawTable uses it.
            InitializeComponent();

            _gridManager = _table.GetManager();
            RedrawTable();

            DockingPane pane = DockingPaneManager.GetInstance().CreateDockingPane(_table);
            // The pane is disposed when closed, which disposes the grid, fires OnDisposed and so
            // ends the subscription made below.
            DockingPaneManager.GetInstance().DisposeWhenClose(pane);

            GTS2D_adp.NotifyCtrl.connect(this);

            DockingPaneManager.GetInstance().AttachDockingPane(BCGSoft.ControlBars.DockingPaneState.Bottom, pane);

        }

        private void ShowTable(DockingPane pane)
        {
            // If the pane holds some other kind of control, the cast gives null and the pane is
            // closed and rebuilt.
            _table = DockingPaneManager.GetInstance().GetControl(pane) as MAF.UI.Forms.Grid.NORBEVIAGridPostComponent;

            if (_table == null)
            {
                pane.Close();
                ShowNewTable();
                return;
            }

            _gridManager = _table.GetManager();
            RedrawTable();

            DockingPaneManager.GetInstance().ShowDockingPane(pane);
        }

        /// <summary>
        /// BeginUpdate/EndUpdate batch the clear and re-import so the grid repaints once, in
        /// Refresh.
        /// </summary>
        public void RedrawTable()
        {
            _gridManager.BeginUpdate();
            InitializeTable();
            _gridManager.EndUpdate();
            _gridManager.Refresh();
        }

        /// <summary>
        /// Sets the header row count to the inclusive span, e.g. start 1 and end 1 give 1 header
        /// row; expects a child control named "MIDASGrid".
        /// </summary>
        protected void SetHeaderCount(int headerRowStartIndex, int headerRowEndIndex)
        {
            GridControl grid = _table.Controls["MIDASGrid"] as GridControl;
            grid.Rows.HeaderCount = headerRowEndIndex - headerRowStartIndex + 1;
        }

        private void InitializeTable()
        {
            _gridManager.ClearGrid();

            MAF.UI.Forms.Grid.GridParam param = new MAF.UI.Forms.Grid.GridParam();

            
            string strTime = gdbAdapter.cAdapter.GetUnitSystem(gdbAdapter.D_UNITSYS._SEC);
            string strGravity = gdbAdapter.cAdapter.GetUnitSystem(gdbAdapter.D_UNITSYS._GRAVITY);
            string strRotAccel = gdbAdapter.cAdapter.GetUnitSystem(gdbAdapter.D_UNITSYS._ROTACCEL_SEC);
            string strRotVel = gdbAdapter.cAdapter.GetUnitSystem(gdbAdapter.D_UNITSYS._FREQUENCY_SEC);
            string strAngle = gdbAdapter.cAdapter.GetUnitSystem(gdbAdapter.D_UNITSYS._RADIAN);
            string strDisp = gdbAdapter.cAdapter.GetUnitSystem(gdbAdapter.D_UNITSYS._LENGTH);

            StringBuilder sb = new StringBuilder();
            // Header cells are pipe-separated, quoted, and show a label over its bracketed unit on
            // two lines; there are seven cells for the seven DataTable columns.
            sb.Append(string.Format("|'{0}\n[{1}]'|'{2}\n[{3}]'|'{4}\n[{5}]'|'{6}\n[{7}]'|'{8}\n[{9}]'|'{10}\n[{11}]'|'{12}\n[{13}]'|",
                                                                    TM._LS("시간","IDS_TIME"), strTime,
                                                                    TM._LS("입력지진파","IDS_SWX_NEWMARK_INPUT_EARTHQ"), strGravity,
                                                                    TM._LS("항복진도","IDS_SWX_NEWMARK_YIELD"), strGravity,
                                                                    TM._LS("각가속도","IDS_SWX_NEWMARK_ACCELANG"), strRotAccel,
                                                                    TM._LS("각속도","IDS_SWX_NEWMARK_VELANG"), strRotVel,
                                                                    TM._LS("각도", "IDS_ANGLE"), strAngle,
                                                                    TM._LS("변위","IDS_DISPLACEMENT"), strDisp));

            GridRangeStyle rangeStyle1;
            rangeStyle1 = new GridRangeStyle();
            // Columns 1 to 7 are the value columns (column 0 is hidden); E3 shows three decimals
            // in scientific form, e.g. 0.012345 as 1.235E-002.
            rangeStyle1.Range = GridRangeInfo.Cols(1, 7);
            rangeStyle1.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
            rangeStyle1.StyleInfo.CellType = GridCellTypeName.FormulaCell;
            rangeStyle1.StyleInfo.CellValueType = typeof(float);
            rangeStyle1.StyleInfo.Format = "E3";
            rangeStyle1.StyleInfo.AutoSize = true;
            param.m_aGridRangeStyles.Add(rangeStyle1);
            
            param.SetTableHeader.Add(sb.ToString());
            param.Parse();

            DataTable table = GetDataTable();
            // With no data the method returns after clearing but before SetImportGridParam, so the
            // grid is left empty.
            if (table == null)
                return;

            param.SetDataTable(table);

            // Total rows are header rows plus data rows, e.g. 1 header and 200 samples give 201.
            param.m_nRowCount = param.m_nRowHeaderCount + table.Rows.Count;

            int nColCount = param.m_nColumnCount;
            int nStart = 1;
            // With one header row nStart = 1 and nEnd = 1, so SetHeaderCount marks a single header
            // row.
            int nEnd = nStart + param.m_nRowHeaderCount - 1;

            // Row 1 is made 50 high so the two-line label-and-unit header fits.
            param.m_aRowHeightInfo.Add(new GridRowHeight(1, 50));

            int nDefWidth = 100;
            for (int i = 1; i <= nColCount; i++)
            {
                param.m_aColWidthInfo.Add(new GridColWidth(i, nDefWidth));
            }

            _gridManager.SetImportGridParam(param);

            // Hides the built-in row and column 0; data and headers begin at index 1.
            _gridManager.ShowHideRow(0, false);
            _gridManager.ShowHideCol(0, false);
            SetHeaderCount(nStart, nEnd);
            
            _gridManager.ResizeToFitColWidth(GridRangeInfo.Table());
        }

        /// <summary>
        /// Returns null when the database is not connected, no result keys exist, or any record
        /// lookup fails; a failure on one key drops the rows already gathered for earlier keys.
        /// </summary>
        private DataTable GetDataTable()
        {
            DBAdapter docPoint = GTS2D_adp.DBAdapter.GetDocPoint();
            if (!docPoint.isConnectDB())
                return null;

            uint[] rgURevK;
            if (docPoint.postAdapter.GetPBcgrKeyListByPLsifK(CurPLsifK, out rgURevK) < 1)
                return null;

            List<double> lstTime = new List<double>();
            List<double> lstEarthAccel = new List<double>();
            List<double> lstYieldIntensity = new List<double>();
            List<double> lstVel = new List<double>();
            List<double> lstRestAccel = new List<double>();

            List<double> lstAccelHor = new List<double>();
            List<double> lstAccelVer = new List<double>();
            List<double> lstAngAccel = new List<double>();
            List<double> lstAngVel = new List<double>();
            List<double> lstAngDisp = new List<double>();

            DataTable tb = new DataTable(_TableName);
            tb.Clear();

            // Seven untyped columns, filled by index in the loop below.
            for (int i = 0; i < 7; i++)
            {
                tb.Columns.Add();
            }

            foreach (uint urev in rgURevK)
            {
                gdbAdapter.T_PBCGR_CS tPBCGR = new gdbAdapter.T_PBCGR_CS();
                if (!docPoint.postAdapter.GetPBcgr(urev, tPBCGR))
                    return null;

                // cnt is the number of samples returned; the lists are passed by ref and read by
                // index up to cnt.
                int cnt = docPoint.postAdapter.GetNewmarkData(urev, tPBCGR.PNmrkK, !Positive, false, //UP/DOWN 이 역으로 되어있음
                    ref lstTime, ref lstEarthAccel, ref lstYieldIntensity, ref lstVel, ref lstRestAccel,
                    ref lstAccelHor, ref lstAccelVer, ref lstAngAccel, ref lstAngVel, ref lstAngDisp);

                gdbAdapter.T_PGRPT_CS tPGrpt = new gdbAdapter.T_PGRPT_CS();
                gdbAdapter.T_PCICL_CS tPCicl = new gdbAdapter.T_PCICL_CS();
                // Follows the minimum-safety-factor links from the result record to a group record
                // and then to a circle record, whose radius is used for column 5.
                if(!docPoint.postAdapter.GetPGrpt(tPBCGR.nMinSafetyFactorGrptK, tPGrpt))
                    return null;
                if(!docPoint.postAdapter.GetPCicl(tPGrpt.nMinSafetyFactorCiclK, tPCicl))
                    return null;

                // Rows are added for whichever direction Positive selects, when data exists.
                if (cnt < 1) continue;

                for (int i = 0; i < cnt; i++)
                {
                    DataRow row = tb.NewRow();
                    row[0] = lstTime[i];
                    row[1] = lstEarthAccel[i];
                    row[2] = lstAccelVer[i];
                    row[3] = lstAngAccel[i];
                    row[4] = lstAngVel[i];
                    // Angular displacement divided by the circle radius, e.g. 0.3 / 15 = 0.02.
                    row[5] = lstAngDisp[i]/tPCicl.dRadius;
                    row[6] = lstAngDisp[i];
                    tb.Rows.Add(row);
                }
            }

            return tb;
        }

        /// <summary>
        /// Headers carry unit strings and values depend on units, so a full rebuild is needed.
        /// </summary>
        private void OnUnitChanged()
        {
            RedrawTable();
        }

        /// <summary>
        /// Undoes the connect made in ShowNewTable when the grid goes away.
        /// </summary>
        private void OnDisposed(object sender, System.EventArgs e)
        {
            GTS2D_adp.NotifyCtrl.disconnect(this);
        }

        /// <summary>
        /// A unit change redraws; document destruction or the _SEL_PRE hint closes the pane found
        /// by name.
        /// </summary>
        void DBUpdateConnector.notifyUpdate(int lHint, int nDBID, int nCMD, bool bDirectDrawLabel)
        {
            if (lHint == gdbAdapter.D_UPDATE._UNIT)
            {
                OnUnitChanged();
                return;
            }

            if (lHint == gdbAdapter.D_UPDATE._DOC_DESTROYED || lHint == gdbAdapter.D_UPDATE._SEL_PRE)
            {
                DockingPane pane = null;
                pane = DockingPaneManager.GetInstance().FindDockingPaneByName(_TableName);
                pane.Close();
            }
        }
    }
}
