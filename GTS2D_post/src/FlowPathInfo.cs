/*
 * Shows the flow paths held by the post-view adapter in a read-only grid, one row per key with
 * distance, time and average velocity, and adds a toolbar for sorting and Excel export. The
 * constructor builds the table, then the toolbar, then hooks the load, dispose and grid callbacks.
 * Loading registers for notifications and turns flow-path select mode on, and disposal reverses
 * both. notifyUpdate either rebuilds the whole table or applies one add, delete, current-row or
 * delete-all change read from the adapter. Grid deletions and row changes are passed back to the
 * adapter, with key 0 treated as "no flow path".
 */
using System.Collections.Generic;
using GTS2D_adp;
using GTS2D_post.Properties;
using MAF.UI.Forms.Grid;
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using BCGSoft.Controls.Shared;
using BCGSoft.Design.Shared;
using Syncfusion.Windows.Forms.Grid;
using gdbAdapter;

namespace GTS2D_post
{
    public class FlowPathInfo : DBUpdateConnector
    {
        #region Members

        /// <summary>
        /// Taken from the grid component in the constructor, so the manager and Table always refer
        /// to the same grid; null only before that assignment.
        /// </summary>
        private GridPreManager _manager = null;
        private NORBEVIAGridPreComponent _table = new NORBEVIAGridPreComponent();
        private BCGSoft.ControlBars.CommandBarManager _commandBarManager = null;
        private BCGSoft.ControlBars.Toolbar _toolbar = null;

        #endregion

        #region Properties

        public NORBEVIAGridPreComponent Table { get { return _table; } }
        
        public BCGSoft.ControlBars.Toolbar Toolbar {
            get { return _toolbar; }
        }

        #endregion

        #region Constructors & Destructor

        /// <summary>
        /// _manager must be set before InitializeTable, which uses it throughout; the grid
        /// callbacks are assigned only after the first build and toolbar creation.
        /// </summary>
        public FlowPathInfo(BCGSoft.ControlBars.CommandBarManager commandBarManager)
        {
            _commandBarManager = commandBarManager;
            _manager = _table.GridManager;
            InitializeTable();
            this.MakeToolbar();
            _table.Load += OnLoad;
            _table.Disposed += OnDisposed;
            _manager.PrepareViewStyleInfo = OnPrepareViewStyleInfo;
            _manager.CurrentRowChanged = OnCurrentRowChanged;
            _manager.DELRecord = OnDeleteRecord;

        }

        /// <summary>
        /// Detaches the load and dispose handlers from the grid component when this object is
        /// finalized.
        /// </summary>
        ~FlowPathInfo()
        {
            _table.Load -= OnLoad;
            _table.Disposed -= OnDisposed;
        }

        #endregion

        #region Methods



        /// <summary>
        /// Registration with NotifyCtrl happens before the connection check, so notifications are
        /// received even when no database is connected; only the select-mode switch needs a
        /// connection.
        /// </summary>
        private void OnLoad(object sender, EventArgs e)
        {
            NotifyCtrl.connect(this);

            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB()) 
                return;

            db.postViewAdapter.SetFlowPathSelectMode(true);
        }

        /// <summary>
        /// Mirrors OnLoad: unregisters first, then turns select mode off only if a database is
        /// connected.
        /// </summary>
        private void OnDisposed(object sender, EventArgs e)
        {
            NotifyCtrl.disconnect(this);

            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB())
                return;

            db.postViewAdapter.SetFlowPathSelectMode(false);
        }

        /// <summary>
        /// Full rebuild, also used for unit changes and the INIT change type; the current row index
        /// is read before the grid is cleared so the selection can be restored afterwards.
        /// </summary>
        private void InitializeTable()
        {
            _table.Name = "FlowPathInfo";
            _table.Text = TM._LS("유선망 정보", "IDS_POST_FLOWPATHINFO");

            int curRow = _manager.GetCurrentRowIndex();

            
            _manager.BeginUpdate();

            _manager.ClearGrid();

            _manager.GetGridModel();

            DataTable table = MakeDataTable();
            _manager.SetDataTable(table);
            // ID serves as both primary and database key; KeyToIndex, DelFlowPath and AddFlowPath
            // look rows up through this key.
            _manager.SetPrimaryKeyCol("ID");
            _manager.SetDBKeyCol("ID");
            _manager.AllowAddNewRow(false);

            // Runs after SetDataTable, so the rows are written into the table the manager now
            // holds.
            UpdateDataTable();

            List<GridRangeStyle> rangeStyles = new List<GridRangeStyle>();
            rangeStyles.Clear();
            GridRangeStyle[] styles = new GridRangeStyle[2];
            // Grid columns 1 to 4 follow the data columns in order: column 1 (ID) is a static
            // right-aligned cell, columns 2 to 4 are read-only double text boxes.
            GridStyleHelper.MakeStaticCellType_RegularFont(out styles[0], GridRangeInfo.Col(1), string.Empty);
            styles[0].StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Right;
            styles[0].StyleInfo.ReadOnly = true;
            rangeStyles.Add(styles[0]);


            GridStyleHelper.MakeTextBoxCellType_Right(out styles[1], GridRangeInfo.Cols(2, 4), typeof(double));
            styles[1].StyleInfo.ReadOnly = true;
            rangeStyles.Add(styles[1]);

            _manager.SetGridRangeStyles(rangeStyles);

            // Set Column width
            List<GridColWidth> colWidths = new List<GridColWidth>();
            colWidths.Add(new GridColWidth(0, 20));
            colWidths.Add(new GridColWidth(1, 80));
            colWidths.Add(new GridColWidth(2, 80));
            colWidths.Add(new GridColWidth(3, 80));
            colWidths.Add(new GridColWidth(4, 80));
            _manager.SetColWidthInfo(colWidths);

            // Set Row Height
            List<GridRowHeight> rowHeights = new List<GridRowHeight>();
            rowHeights.Add(new GridRowHeight(0, 30));
            _manager.SetRowHeightInfo(rowHeights);

            // "E2" is .NET scientific notation with two decimals, so a distance of 1234.5 shows as
            // 1.23E+003.
            _manager.SetColumnCellFormat(2, "E2");
            _manager.SetColumnCellFormat(3, "E2");
            _manager.SetColumnCellFormat(4, "E2");


            // -1 means no row was current before the rebuild; otherwise the same row index is
            // reselected at column 1, which may now hold a different flow path.
            if (curRow != -1)
            {
                _manager.CurrentCellMoveTo(curRow, 1);
            }

            _manager.ClearContextMenu();

            _manager.Refresh();
            _manager.EndUpdate();
        }

        /// <summary>
        /// Column names double as header keys that OnPrepareViewStyleInfo replaces with localized
        /// labels; the UInt32 primary key makes the DataTable reject duplicate IDs.
        /// </summary>
        private DataTable MakeDataTable()
        {
            DataTable table = new DataTable();
            table.Columns.Add("ID", typeof(UInt32));
            table.Columns.Add("Distance", typeof(double));
            table.Columns.Add("Time", typeof(double));
            table.Columns.Add("AvgVelocity", typeof(double));
            table.PrimaryKey = new DataColumn[] { table.Columns["ID"] };

            return table;
        }


        /// <summary>
        /// Keys are sorted ascending before filling, so a rebuilt grid lists flow paths by ID; keys
        /// whose value lookup fails are skipped rather than shown empty.
        /// </summary>
        private void UpdateDataTable()
        {
            DBAdapter db = DBAdapter.GetDocPoint();

            List<uint> flowPathKeyList = new List<uint>();
            db.postViewAdapter.GetFlowPathKeyList(flowPathKeyList);
            flowPathKeyList.Sort();

            DataTable table = _manager.GetDataTable();
            table.Rows.Clear();

            // One value object is reused for every key; its fields are copied into each row before
            // the next lookup overwrites them.
            FLOW_PATH_VAL_CS valueData = new FLOW_PATH_VAL_CS();
            foreach (uint key in flowPathKeyList)
            {
                if (!db.postViewAdapter.GetFlowPathValData(key, valueData))
                    continue;

                DataRow newRow = table.NewRow();
                newRow["ID"] = key;
                newRow["Distance"] = valueData.dDistance;
                newRow["Time"] = valueData.dTime;
                newRow["AvgVelocity"] = valueData.dAvgSpd;
                table.Rows.Add(newRow);
            }
        }

        /// <summary>
        /// Returns 0 for a DBNull or non-uint cell, and callers treat 0 as "no flow path" and stop.
        /// </summary>
        private uint IndexToKey(int nIndex)
        {
            object value = _manager.GetDataValue(nIndex, "ID");
            if (value == System.DBNull.Value || value.GetType() != typeof(uint))
                return 0;

            return (uint)value;
        }

        /// <summary>
        /// Adds one to the data-row position to get the grid row, so the first data row (0) becomes
        /// grid row 1.
        /// </summary>
        private int KeyToIndex(uint nKey)
        {
            return _manager.GetDataRowIndexWithPK(nKey) + 1;
        }

        /// <summary>
        /// Removes only the grid row; the adapter is not asked to delete anything here.
        /// </summary>
        private bool DelFlowPath(uint nKey)
        {
            return _manager.DeleteRecordWithPK(nKey);
        }

        private void SetCurrentRow(uint nKey)
        {
            int rowIndex = KeyToIndex(nKey);
            _manager.CurrentCellMoveTo(rowIndex, 1);
        }

        /// <summary>
        /// Inserts one row built from the adapter's current values; returns false when not
        /// connected or when the key has no value data. The row goes through the manager, not
        /// straight into the DataTable.
        /// </summary>
        private bool AddFlowPath(uint nKey)
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB())
                return false;

            FLOW_PATH_VAL_CS valData = new FLOW_PATH_VAL_CS();
            if (!db.postViewAdapter.GetFlowPathValData(nKey, valData))
                return false;

            DataTable table = _manager.GetDataTable();
            DataRow newRow = table.NewRow();
            newRow["ID"] = nKey;
            newRow["Distance"] = valData.dDistance;
            newRow["Time"] = valData.dTime;
            newRow["AvgVelocity"] = valData.dAvgSpd;

            return _manager.InsertRecord(newRow);
        }

        private void DeleteAll()
        {
            _manager.DeleteAllRecords();
        }

        /// <summary>
        /// Each call builds a new toolbar and takes fresh toolbar and button IDs from the command
        /// bar manager's counters.
        /// </summary>
        public void MakeToolbar()
        {
            _toolbar = new BCGSoft.ControlBars.Toolbar();

            _toolbar.Name = "FlowPathList";
            _toolbar.Text = "FlowPathList";
            _toolbar.ParentCommandBarManager = _commandBarManager;

            BCGSoft.ControlBars.ToolbarButton sortDialogBtn = CreateToolbarButton("Sort Dialog", Resources.filter_sort_16);
            sortDialogBtn.ExecuteCommand += OnSortDialogButton;
            sortDialogBtn.CommandDescription = TM._LS("IDS_SORT");

            BCGSoft.ControlBars.ToolbarButton exportBtn = CreateToolbarButton("Export To Excel", Resources.excel_16);
            exportBtn.ExecuteCommand += OnExportToExcelButton;
            exportBtn.CommandDescription = TM._LS("IDS_TB_TOOLBAR_EXPORT_EXCEL");




            _toolbar.ParentCommandBarManager = _commandBarManager;
            // Post-increment gives this toolbar the counter's current value and advances it, so
            // the next toolbar gets a different ID.
            _toolbar.ID = _commandBarManager.NextToolBarID++;
            _toolbar.CanBeClosed = false;
            _toolbar.ForceIgnoreRowHeight = false;
            _toolbar.HasCustomizeButton = false;
            _toolbar.IgnoreRowHeight = true;
            _toolbar.IsCustomizable = true;
            _toolbar.IsStandAloneMode = true;
            _toolbar.InternalOffset = 0;
            _toolbar.ItemCollection.Add(sortDialogBtn);
            _toolbar.ItemCollection.Add(exportBtn);
            _toolbar.LayoutInfo = new CommandBarInfo(false, -1, BCGSoft.Shared.DockEdge.None);

            _toolbar.NeedUpdateCommonState = true;
        }

        /// <summary>
        /// The same name is used as command name, command text and button text; the ID comes from
        /// the manager's button counter, so each button is distinct.
        /// </summary>
        private BCGSoft.ControlBars.ToolbarButton CreateToolbarButton(string strName, Bitmap btmIcon)
        {
            BCGSoft.ControlBars.ToolbarButton btnObj = new BCGSoft.ControlBars.ToolbarButton();
            btnObj.CmdBarManager = _commandBarManager;
            btnObj.ID = _commandBarManager.NextButtonID++;
            btnObj.CommandName = strName;
            btnObj.CommandText = strName;
            btnObj.HiColorImage = btmIcon;
            btnObj.IgnoreLargeIconsMode = false;
            btnObj.InternalImageID = BCGSoft.Shared.IMAGES_IDS.IDB_BARBASE_NONE;
            btnObj.LargeImageMode = false;
            btnObj.Text = strName;
            btnObj.TransparentColor = Color.Empty;
            btnObj.Visible = true;
            btnObj.VisualState = BCGSoft.Controls.Shared.CommandButtonVisualState.Normal;

            return btnObj;
        }

        #endregion

        #region Events

        private void OnSortDialogButton(object sender, ExecuteCommandEventArgs e)
        {
            _manager.OpenSortDialog();
        }

        /// <summary>
        /// Nothing happens if the dialog is cancelled or no file name is given; a failed export
        /// returns without a message.
        /// </summary>
        private void OnExportToExcelButton(object sender, ExecuteCommandEventArgs e)
        {
            SaveFileDialog fileDialog = new SaveFileDialog();
            fileDialog.Filter = "Files(*.xls)|*.xls";
            fileDialog.DefaultExt = ".xls";
            fileDialog.Title = "Save an Excel File";

            DialogResult ret = fileDialog.ShowDialog();

            if (ret == DialogResult.OK && fileDialog.FileName != "")
            {
                if (!_manager.GridToExcel(fileDialog.FileName))
                    return;

                // Only after a successful export does the user get asked whether to open the file,
                // which is then started as a process by its path.
                if (MessageBox.Show(TM._LS("IDS_CMD_EXPORT_EXCEL_XLS"), 
                    DBAdapter.GetProductName(), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes )
                {
                    Process excel = new Process();
                    excel.StartInfo.FileName = fileDialog.FileName;
                    excel.Start();
                }
            }
        }
        
        /// <summary>
        /// The two hint checks are independent. A unit change rebuilds the table so values and unit
        /// labels refresh, and a flow-path change reads one change type and key from the adapter.
        /// Unknown change types are ignored, as are the results of AddFlowPath and DelFlowPath.
        /// </summary>
        public void notifyUpdate(int lHint, int nDBID, int nCMD, bool bDirectDrawLabel) {

            if (lHint == gdbAdapter.D_UPDATE._UNIT) {
                InitializeTable();
            }

            if (lHint == gdbAdapter.D_UPDATE._FLOW_PATH_CHANGED)
            {
                DBAdapter db = DBAdapter.GetDocPoint();

                if (!db.isConnectDB())
                    return;

                int nChangeType = 0;
                uint nKey = 0;
                db.postViewAdapter.GetFlowPathChange(ref nChangeType, ref nKey);

                switch (nChangeType)
                {
                    case CHANGE_TYPE_CS._ADD:
                        AddFlowPath(nKey);
                        break;
                    case CHANGE_TYPE_CS._DEL:
                        DelFlowPath(nKey);
                        break;
                    case CHANGE_TYPE_CS._INIT:
                        InitializeTable();
                        break;
                    case CHANGE_TYPE_CS._CURRENT:
                        SetCurrentRow(nKey);
                        break;
                    case CHANGE_TYPE_CS._DELALL:
                        DeleteAll();
                        break;
                }
            }
        }

        /// <summary>
        /// Only header rows of visible columns are changed: each known column name becomes a
        /// localized label plus the unit in brackets, e.g. the Distance header gets the length unit
        /// appended.
        /// </summary>
        protected virtual void OnPrepareViewStyleInfo(GridPrepareViewStyleInfoEventArgs e)
        {
            if (_manager.GetGridModel().HideCols[e.ColIndex])
                return;

            int rowHeaderCount = _manager.GetRowHeaderCount();
            if (e.RowIndex < rowHeaderCount)
            {
                if (e.Style.Text == string.Empty)
                    return;

                switch (e.Style.Text)
                {
                    case "ID":
                        e.Style.Text = TM._LS("유선망번호", "IDS_POST_FLOWPATHINFO_NO");
                        break;
                    case "Distance":
                        e.Style.Text = TM._LS("거리", "IDS_DISTANCE") + string.Format("({0})", gdbAdapter.cAdapter.GetUnitSystem(gdbAdapter.D_UNITSYS._LENGTH));
                        break;

                    case "Time":
                        e.Style.Text = TM._LS("시간", "IDS_TIME") + string.Format("({0})", gdbAdapter.cAdapter.GetUnitSystem(gdbAdapter.D_UNITSYS._TIME));
                        break;

                    case "AvgVelocity":
                        // The velocity unit goes on a second line, which fits the 30-pixel header
                        // height set in InitializeTable.
                        e.Style.Text = TM._LS("평균속도","IDS_AVG_VELOCITY") +  string.Format("\n({0})", gdbAdapter.cAdapter.GetUnitSystem(gdbAdapter.D_UNITSYS._VELOCITY));
                        break;
                }
            }
        }

        /// <summary>
        /// Uses the grid's current row instead of top and bottom, so only that row's flow path is
        /// sent to the adapter. Returns true when the row has no valid key and false once the
        /// adapter has been asked to delete it.
        /// </summary>
        private bool OnDeleteRecord(int top, int bottom)
        {
            int nCurrRow = _manager.GetCurrentRowIndex();

            uint currKey = IndexToKey(nCurrRow);
            if (currKey == 0)
            {
                return true;
            }

            DBAdapter db = DBAdapter.GetDocPoint();
            db.postViewAdapter.DelFlowPath(currKey);

            return false;
        }

        /// <summary>
        /// Pushes the newly current row's key to the adapter as the selected flow path; does
        /// nothing when disconnected, when the adapter has no flow paths, or when the row has no
        /// key.
        /// </summary>
        private void OnCurrentRowChanged(int prevRowIndex, int newRowIndex)
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            if (!db.isConnectDB())
                return;

            List<uint> flowPathKeyList = new List<uint>();
            db.postViewAdapter.GetFlowPathKeyList(flowPathKeyList);

            if(flowPathKeyList.Count == 0)
                return;

            // The lookup result is unused; the call only checks whether the table still has a
            // primary key, and DataTable throws MissingPrimaryKeyException when it does not, in
            // which case the key settings from InitializeTable are applied again.
            try
            {
                _manager.GetDataRowIndexWithPK(flowPathKeyList[0]);
            }
            catch (MissingPrimaryKeyException)
            {
                _manager.SetPrimaryKeyCol("ID");
                _manager.SetDBKeyCol("ID");
                _manager.AllowAddNewRow(false);
            }

            int nCurrRow = _manager.GetCurrentRowIndex();
            uint currKey = IndexToKey(nCurrRow);
            if (currKey == 0)
                return;

            db.postViewAdapter.SetSelectedFlowPathKey(currKey);
        }

        #endregion
    }
}
