/*
 * Builds and shows a docked grid that tabulates extracted result values, with one row-label column
 * plus one column for each key set that returned data. ShowTable stores the key sets and component
 * id. It then either creates the grid, its mouse controllers and a docking pane, or reuses the
 * pane already registered under the table name. RedrawTable rebuilds the shared lists _aTime and
 * _DicLamda in MakeTableData before InitializeTable lays them out, so _aKeyset and _gridManager
 * must already be set. Database notifications redraw the table on unit changes or close its pane,
 * and the link is dropped when the grid control is disposed.
 */
namespace GTS2D_post
{
    using System;
    using System.Text;
    using System.Collections.Generic;
    using System.Data;
    using System.Windows.Forms;
    using System.Windows.Forms.VisualStyles;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using MAF.UI.Forms;
    using MAF.UI.Forms.Grid;
    using Syncfusion.Windows.Forms.Grid;
    using BCGSoft.ControlBars;
    using GTS2D_adp;
    using GTS2D_cmd;
    using System.Linq;

    /// <summary>
    /// Implementing DBUpdateConnector lets NotifyCtrl.connect route database update hints to
    /// notifyUpdate.
    /// </summary>
    public class SoliExtractResultTable : DBUpdateConnector
    {
        /// <summary>
        /// Used both as the grid control's name and as the key for finding the existing docking
        /// pane.
        /// </summary>
        private const string _TableName = "ExtractResultTable";
        private GridPostManager _gridManager;
        private NORBEVIAGridPostComponent _table = null;
        private uint _CompID;
        /// <summary>
        /// Row labels in row order: entry i becomes the first cell of data row i.
        /// </summary>
        private List<string> _aTime = new List<string>();
        /// <summary>
        /// Maps a column header to its formatted values; the header text and GetDataTable both
        /// enumerate this same unchanged dictionary, so headers and data columns line up. Two key
        /// sets with the same Name would make Add throw.
        /// </summary>
        private Dictionary<string, List<string>> _DicLamda = new Dictionary<string, List<string>>();
        /// <summary>
        /// Assigned only by ShowTable; MakeTableData reads its Count, so it must be set before any
        /// redraw.
        /// </summary>
        private List<T_KEY_NAME_SET> _aKeyset;
        public SoliExtractResultTable()
        {
        }

        ~SoliExtractResultTable()
        {
        }
        /// <summary>
        /// Creates the grid control with a 35-wide first column and a 21-high first row. Hooking
        /// Disposed to OnDisposed ensures the notification link is dropped when the pane disposes
        /// the control.
        /// </summary>
        private void InitializeComponent()
        {
            this._table = new NORBEVIAGridPostComponent();
            this._table.AutoSize = true;
            this._table.ColWidthEntries.AddRange(new GridColWidth[] {
            new GridColWidth(0, 35),
            });

            this._table.CurrentCellMoving = EN_GRID_CELL_MOVING.NONE;
            this._table.Dock = DockStyle.Fill;
            this._table.Location = new System.Drawing.Point(0, 0);
            this._table.Text = TM._LS("IDS_POST_EXTRARESULTTABLE");
            this._table.Name = _TableName;
            this._table.RowHeightEntries.AddRange(new GridRowHeight[] {
            new GridRowHeight(0, 21),
            });
            this._table.Size = new System.Drawing.Size(689, 558);
            this._table.TabIndex = 0;
            this._table.Disposed += new EventHandler(OnDisposed);
        }
        /// <summary>
        /// Order matters: the grid is rebuilt from the lists that MakeTableData has just refilled.
        /// </summary>
        public void RedrawTable()
        {
            MakeTableData();
            InitializeTable();
        }

        private void MakeTableData()
        {
            // Clearing first means that with no keys or no database connection a redraw shows an
            // empty table rather than stale rows.
            _aTime.Clear();
            _DicLamda.Clear();
            if (_aKeyset.Count < 1)
            {
                return;
            }

            DBAdapter DA = DBAdapter.GetDocPoint();
            if (!DA.isConnectDB())
            {
                return;
            }

            foreach (T_KEY_NAME_SET singleKey in _aKeyset)
            {
                List<uint> osifK = new List<uint>();
                List<string> aValueName = new List<string>();
                // Fills aValueName with this key's value names; only a return of 1 or more adds a
                // column for the key set.
                int nPoisfCaseID = DA.postAdapter.GetExtractPVtifKeyListByPOsifResultType(singleKey.Key, _CompID, osifK, aValueName);
                if (nPoisfCaseID >= 1)
                {
                    _DicLamda.Add(singleKey.Name, new List<string>());
                    // Row labels come only from the first key set that produced a column; every other column is assumed
                    // to have one value per label, because GetDataTable indexes each column list
                    // by row number.
                    if (_DicLamda.Count == 1)
                    {
                        foreach (string strname in aValueName)
                        {
                            // A name such as "A[t=0.5]" splits into {"A", "t", "0.5", ""}, so
                            // element 2 is the label. Any other name needs at least two of these
                            // separators, or reading element 2 throws.
                            string[] splitstr = strname.Split(new char[] { '[', '=', ']' });
                            // This one entry has no bracketed part, so its untrimmed first piece
                            // becomes the label.
                            if (splitstr[0].Trim() == "Ultimate Displacement(Maximum Possible)")
                            {
                                _aTime.Add(splitstr[0]);
                            }
                            else
                            {
                                _aTime.Add(splitstr[2]);
                            }
                        }
                    }

                    uint[] aPlsifk;
                    // Each PLsif key returned yields one value, so value i of this column lines up
                    // with row label i.
                    int numPLsifk = DA.postAdapter.GetPLsifKeyListByPOsifK(singleKey.Key, out aPlsifk);

                    gdbAdapter.T_PLSIF_CS plsif = new gdbAdapter.T_PLSIF_CS();
                    for (int i = 0; i < numPLsifk; ++i)
                    {
                        DA.postAdapter.GetPLsif(aPlsifk[i], plsif);
                        // Four fixed decimals, e.g. 1.23456 becomes "1.2346".
                        string strSetValue = string.Format("{0:0.0000}", plsif.dSetValue);
                        _DicLamda[singleKey.Name].Add(strSetValue);
                    }
                }
            }
        }

        private void InitializeTable()
        {
            GridParam param = new GridParam();
            _gridManager.BeginUpdate();
            _gridManager.ClearGrid();

            StringBuilder sb = new StringBuilder();
            // Header spec is pipe-delimited and quoted: with columns X and Y it becomes "|'<time
            // label>'|'X'|'Y'|".
            sb.Append(string.Format("|'{0}'|", TM._LS("IDS_TIME")));
            foreach(var pair in _DicLamda)
            {
                string str = "'" + pair.Key + "'|";
                sb.Append(str);
            }
            
            // One label column plus one per dictionary entry; the center-aligned string style goes
            // on grid columns 1 through colCount.
            int colCount = 1 + _DicLamda.Keys.Count;
            for(int i = 0; i < colCount; ++i)
            {
                param.SetRangeStyleCol(typeof(string), null, GridHorizontalAlignment.Center, null, i + 1);
            }

            param.SetTableHeader.Add(sb.ToString());
            param.Parse();

            DataTable dataTable = GetDataTable();
            // No data means no column had values; the grid stays cleared and the update is ended.
            if(dataTable == null)
            {
                _gridManager.EndUpdate();
                _gridManager.Refresh();
                return;
            }
            param.SetDataTable(dataTable);
            // Total rows are the header rows followed by one grid row per data row.
            param.m_nRowCount = param.m_nRowHeaderCount + dataTable.Rows.Count;

            int nHeaderRowCount = param.m_nRowHeaderCount;
            int nHeaderColCount = param.m_nColHeaderCount;
            int nRowCount = param.m_nRowCount;
            int nColCount = param.m_nColumnCount;

            // Header rows start at grid row 1 because row 0 is hidden below.
            int nHeaderRowStartIndex = 1;
            int nHeaderRowEndIndex = nHeaderRowStartIndex + nHeaderRowCount - 1;
            // Header row 1 is 40 high and each column starts 80 wide before ResizeToFitColWidth
            // adjusts the widths.
            param.m_aRowHeightInfo.Add(new GridRowHeight(1, 40));
            for (int i = 1; i <= nColCount; i++)
            {
                param.m_aColWidthInfo.Add(new GridColWidth(i, 80));
            }

            _gridManager.SetImportGridParam(param);
            _gridManager.ShowHideRow(0, false);
            SetHeaderCount(nHeaderRowStartIndex, nHeaderRowEndIndex);
            _gridManager.ResizeToFitColWidth(GridRangeInfo.Table());
            _gridManager.EndUpdate();
            _gridManager.Refresh();
        }

        /// <summary>
        /// Works on the child grid named "MIDASGrid"; for start 1 and end 1 the header count is 1.
        /// </summary>
        protected void SetHeaderCount(int headerRowStartIndex, int headerRowEndIndex)
        {
            GridControl grid = _table.Controls["MIDASGrid"] as GridControl;
            grid.Rows.HeaderCount = headerRowEndIndex - headerRowStartIndex + 1;
        }

        /// <summary>
        /// Swaps three default Syncfusion mouse controllers for GTSPost ones: each is found by
        /// name, removed, and disposed when it has the expected type, and then the replacements are
        /// added.
        /// </summary>
        private void SetMouseController()
        {
            GridControl grid = _table.Controls["MIDASGrid"] as GridControl;
            Syncfusion.Windows.Forms.IMouseController tempController = grid.MouseControllerDispatcher.Find("SelectCells");
            if (grid != null)
            {
                grid.MouseControllerDispatcher.Remove(tempController);
                Syncfusion.Windows.Forms.Grid.GridSelectCellsMouseController tempController1 = tempController as Syncfusion.Windows.Forms.Grid.GridSelectCellsMouseController;
                if (tempController1 != null)
                    tempController1.Dispose();
            }

            tempController = grid.MouseControllerDispatcher.Find("ResizeCells");
            if (grid != null)
            {
                grid.MouseControllerDispatcher.Remove(tempController);
                Syncfusion.Windows.Forms.Grid.GridResizeCellsMouseController tempController1 = tempController as Syncfusion.Windows.Forms.Grid.GridResizeCellsMouseController;
                if (tempController1 != null)
                    tempController1.Dispose();
            }

            tempController = grid.MouseControllerDispatcher.Find("DragSelect");
            if (grid != null)
            {
                grid.MouseControllerDispatcher.Remove(tempController);
                Syncfusion.Windows.Forms.Grid.GridDragSelectMouseController tempController1 = tempController as Syncfusion.Windows.Forms.Grid.GridDragSelectMouseController;
                if (tempController1 != null)
                    tempController1.Dispose();
            }

            grid.MouseControllerDispatcher.Add(new GTSPostGridSelectCellsMouseController(grid));
            grid.MouseControllerDispatcher.Add(new GTSPostGridResizeCellsMouseController(grid));
            grid.MouseControllerDispatcher.Add(new GTSPostGridDragSelectMouseController(grid));
        }

        /// <summary>
        /// Returns one untyped column per table column and one row per label: row i holds _aTime[i]
        /// followed by value i of each column. For example, 3 labels and 2 columns give 3 rows of 3
        /// cells.
        /// </summary>
        private DataTable GetDataTable()
        {
            DataTable TableData = new DataTable("TableData");
            int colCount = 1 + _DicLamda.Keys.Count;
            for (int i = 0; i < colCount; ++i)
            {
                TableData.Columns.Add();
            }

            List<string> aName = _DicLamda.Keys.ToList();
            if(aName.Count < 1)
            {
                // A null result tells InitializeTable to stop after clearing the grid.
                return null;
            }

            for (int i = 0; i < _aTime.Count; ++i)
            {
                DataRow workRow = TableData.NewRow();
                int nColIndex = 0;
                workRow[nColIndex++] = _aTime[i];
                for (int j = 0; j < aName.Count; ++j)
                {
                    workRow[nColIndex++] = _DicLamda[aName[j]][i];
                }

                TableData.Rows.Add(workRow);
            }

            return TableData;
        }
        /// <summary>
        /// A unit change redraws the table from the database; document destruction or the _SEL_PRE
        /// hint closes the pane found by name.
        /// </summary>
        void DBUpdateConnector.notifyUpdate(int lHint, int nDBID, int nCMD, bool bDirectDrawLabel)
        {
            if (lHint == gdbAdapter.D_UPDATE._UNIT)
            {
                OnUnitChanged();
            }
            else if (lHint == gdbAdapter.D_UPDATE._DOC_DESTROYED || lHint == gdbAdapter.D_UPDATE._SEL_PRE)
            {
                DockingPane pane = null;
                pane = DockingPaneManager.GetInstance().FindDockingPaneByName(_TableName);
                pane.Close();
            }
        }

        private void OnUnitChanged()
        {
            RedrawTable();
        }

        /// <summary>
        /// Stores the caller's list reference, so later changes to that list show up in later
        /// redraws.
        /// </summary>
        public void ShowTable(ref List<T_KEY_NAME_SET> keyList, uint iCompID)
        {
            _aKeyset = keyList;
            _CompID = iCompID;
            DockingPane pane = null;
            pane = DockingPaneManager.GetInstance().FindDockingPaneByName(_TableName);
            if (pane == null)
            {
                ShowNewTable();
            }
            else
            {
                ShowTable(pane);
            }
        }

        /// <summary>
        /// The component must exist before its manager is fetched, and the data is drawn before the
        /// pane is created. DisposeWhenClose makes closing the pane dispose the control, which runs
        /// OnDisposed.
        /// </summary>
        private void ShowNewTable()
        {
            InitializeComponent();
            _gridManager = _table.GetManager();
            SetMouseController();
            RedrawTable();

            DockingPane pane = DockingPaneManager.GetInstance().CreateDockingPane(_table);
            DockingPaneManager.GetInstance().DisposeWhenClose(pane);
            NotifyCtrl.connect(this);
            DockingPaneManager.GetInstance().AttachDockingPane(DockingPaneState.Bottom, pane);
        }

        /// <summary>
        /// Reuses the control already in the pane; if it is not the expected grid type, the pane is
        /// closed and a fresh table is built.
        /// </summary>
        private void ShowTable(DockingPane pane)
        {
            _table = DockingPaneManager.GetInstance().GetControl(pane) as NORBEVIAGridPostComponent;

            if (_table == null)
            {
                pane.Close();
                ShowNewTable();
            }
            else
            {
                _gridManager = _table.GetManager();
                RedrawTable();
                DockingPaneManager.GetInstance().ShowDockingPane(pane);
            }
        }

        private void OnDisposed(object sender, EventArgs e)
        {
            // Stops notifyUpdate calls once the control is gone, matching the connect made in
            // ShowNewTable.
            NotifyCtrl.disconnect(this);
        }
    }
}
