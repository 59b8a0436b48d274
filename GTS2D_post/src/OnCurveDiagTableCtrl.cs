/*
 * Shows the points of one on-curve diagram, chosen by the key given to the constructor, as a
 * read-only grid of ID, X, Z and Value. The constructor builds the grid, swaps in custom mouse
 * controllers and loads the data. Update notifications are subscribed on Load and dropped on
 * Disposed. SetDockingPane gives the pane whose caption follows the diagram name and which is
 * closed if the diagram is deleted. notifyUpdate reloads on plot, unit or value changes, and for
 * buffered commands UpdateBuffer reloads or closes only when a command names this key.
 */
using GTS2D_adp;
using gdbAdapter;
using Syncfusion.ComponentModel;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using MAF.UI.Forms.Grid;
using System.Data;

namespace GTS2D_post
{
    public class OnCurveDiagTableCtrl : GTS2D_adp.DBUpdateConnector
    {
        /// <summary>
        /// Created by the field initializer so the constructor can take its manager at once.
        /// </summary>
        private MAF.UI.Forms.Grid.NORBEVIAGridPostComponent _table
            = new MAF.UI.Forms.Grid.NORBEVIAGridPostComponent();
        public MAF.UI.Forms.Grid.NORBEVIAGridPostComponent Table
        {
            get { return _table; }
        }

        /// <summary>
        /// Database key of the diagram; used for the name, the data, the grid control name and
        /// matching buffered commands.
        /// </summary>
        private uint _key;
        private MAF.UI.Forms.Grid.GridPostManager _manager;
        /// <summary>
        /// Stays null until SetDockingPane; UpdateData and CloseTable check for that.
        /// </summary>
        private BCGSoft.ControlBars.DockingPane _dp;

        /// <summary>
        /// The manager is taken before UpdateData, which uses it; subscription waits for the Load
        /// event.
        /// </summary>
        public OnCurveDiagTableCtrl(uint key)
        {
            _key = key;
            _manager = _table.GetManager();
            _table.Load += OnLoad;
            _table.Disposed += OnDisposed;
            InitializeTable();
            UpdateData();
        }

        /// <summary>
        /// Removes the handlers added in the constructor.
        /// </summary>
        ~OnCurveDiagTableCtrl()
        {
            _table.Load -= OnLoad;
            _table.Disposed -= OnDisposed;
        }

        private void OnLoad(object sender, System.EventArgs e)
        {
            GTS2D_adp.NotifyCtrl.connect(this);
        }

        private void OnDisposed(object sender, System.EventArgs e)
        {
            GTS2D_adp.NotifyCtrl.disconnect(this);
        }

        private void InitializeTable()
        {
            // Key in the name keeps grids apart, e.g. key 12 gives "OnCurveDiagram-12".
            _table.Name = string.Format("OnCurveDiagram-{0}", _key);
            GridControl grid = _table.Controls["MIDASGrid"] as GridControl;
            grid.Rows.HeaderCount = 1;

            SetMouseController();
        }

        private void UpdateData()
        {
            DBAdapter docPoint = GTS2D_adp.DBAdapter.GetDocPoint();
            if (!docPoint.isConnectDB())
                return;

            string name = string.Empty;
            // Returns before BeginUpdate if the name can't be read, so no update pairing is left
            // open.
            if (!docPoint.postAdapter.GetOcuvName(_key, ref name))
                return;
            _table.Text = name;
            if (_dp != null)
                _dp.Text = name;

            _manager.BeginUpdate();
            _manager.ClearGrid();

            MAF.UI.Forms.Grid.GridParam param = new MAF.UI.Forms.Grid.GridParam();

            string strHeader = "|'ID'|'X'|'Z'|'Value'|";
            param.SetTableHeader.Add(strHeader);
            param.Parse();

            DataTable table = GetDataTable();
            if (table == null)
            {
                // EndUpdate on this early return balances the BeginUpdate above.
                _manager.EndUpdate();
                return;
            }
            param.SetDataTable(table);

            param.m_nRowCount = param.m_nRowHeaderCount + table.Rows.Count;

            _manager.SetImportGridParam(param);
            // The grid is writable only while styles and sizes are applied, and is made read-only
            // again before EndUpdate.
            _manager.SetReadOnly(false);

            SetColumnStyle();
            SetStripeColor(table.Rows.Count);

            _manager.SetGridVisualStyle(Syncfusion.Windows.Forms.GridVisualStyles.Office2007Black);
            _manager.ShowHideRow(0, false);
            _manager.ShowHideCol(0, false);

            // NoShrinkSize lets columns and rows only widen to fit, including header text.
            _manager.GetGridModel().ColWidths.ResizeToFit(GridRangeInfo.Table(),
                GridResizeToFitOptions.IncludeHeaders | GridResizeToFitOptions.ResizeCoveredCells | GridResizeToFitOptions.NoShrinkSize);
            _manager.GetGridModel().RowHeights.ResizeToFit(GridRangeInfo.Table(),
                GridResizeToFitOptions.IncludeHeaders | GridResizeToFitOptions.ResizeCoveredCells | GridResizeToFitOptions.NoShrinkSize);

            _manager.SetReadOnly(true);
            _manager.EndUpdate();
        }

        /// <summary>
        /// Points without a value are skipped, but ID is the 1-based position in the full list, so
        /// IDs can have gaps, e.g. if index 1 has no value the rows show IDs 1 and 3.
        /// </summary>
        private DataTable GetDataTable()
        {
            DBAdapter docPoint = GTS2D_adp.DBAdapter.GetDocPoint();
            if (!docPoint.isConnectDB())
                return null;

            ON_CURV_DIAG_CS curvDiagram = new ON_CURV_DIAG_CS();
            if (!docPoint.postViewAdapter.GetDiagData(_key, curvDiagram))
                return null;

            DataTable table = new DataTable();
            table.Columns.Add("ID", typeof(int));
            table.Columns.Add("X", typeof(double));
            table.Columns.Add("Z", typeof(double));
            table.Columns.Add("Value", typeof(double));
            for (int i = 0, nCount = curvDiagram.lstValue.Count; i < nCount; i++)
            {
                if (!curvDiagram.lstHasVal[i]) continue;

                DataRow row = table.NewRow();
                row["ID"] = i + 1;
                row["X"] = curvDiagram.lstPointX[i];
                row["Z"] = curvDiagram.lstPointZ[i];
                row["Value"] = curvDiagram.lstValue[i];
                table.Rows.Add(row);
            }

            return table;
        }

        /// <summary>
        /// Removes the grid's default select, resize and drag-select mouse controllers, disposing
        /// them, and adds the GTSPost versions in their place.
        /// </summary>
        private void SetMouseController()
        {
            GridControl grid = _table.Controls["MIDASGrid"] as GridControl;

            IMouseController remove = grid.MouseControllerDispatcher.Find("SelectCells");
            if (null != grid)
            {
                grid.MouseControllerDispatcher.Remove(remove);
                GridSelectCellsMouseController mouseController = remove as GridSelectCellsMouseController;
                if (mouseController != null)
                {
                    mouseController.Dispose();
                }

            }

            remove = grid.MouseControllerDispatcher.Find("ResizeCells");
            if (null != grid)
            {
                grid.MouseControllerDispatcher.Remove(remove);
                GridResizeCellsMouseController mouseController = remove as GridResizeCellsMouseController;
                if (mouseController != null)
                {
                    mouseController.Dispose();
                }
            }

            remove = grid.MouseControllerDispatcher.Find("DragSelect");
            if (null != grid)
            {
                grid.MouseControllerDispatcher.Remove(remove);
                GridDragSelectMouseController mouseController = remove as GridDragSelectMouseController;
                if (mouseController != null)
                {
                    mouseController.Dispose();
                }
            }

            grid.MouseControllerDispatcher.Add(new GTSPostGridSelectCellsMouseController(grid));
            grid.MouseControllerDispatcher.Add(new GTSPostGridResizeCellsMouseController(grid));
            grid.MouseControllerDispatcher.Add(new GTSPostGridDragSelectMouseController(grid));
        }

        /// <summary>
        /// ID has no format, X and Z use g4 (12.34567 shows as 12.35), and Value uses E3
        /// scientific.
        /// </summary>
        private void SetColumnStyle()
        {
            GridStyleInfo styleInfo = null;
            styleInfo = _manager.GetColumnStyleInfo(1);
            styleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
            styleInfo.VerticalAlignment = GridVerticalAlignment.Middle;
            styleInfo.Format = "";

            styleInfo = _manager.GetColumnStyleInfo(2);
            styleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
            styleInfo.VerticalAlignment = GridVerticalAlignment.Middle;
            styleInfo.Format = "g4";

            styleInfo = _manager.GetColumnStyleInfo(3);
            styleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
            styleInfo.VerticalAlignment = GridVerticalAlignment.Middle;
            styleInfo.Format = "g4";

            styleInfo = _manager.GetColumnStyleInfo(4);
            styleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
            styleInfo.VerticalAlignment = GridVerticalAlignment.Middle;
            styleInfo.Format = "E3";
        }

        /// <summary>
        /// idx runs 1, 3, 5, … below nRowCount and row idx + 2 is tinted, e.g. 4 rows give idx 1
        /// and 3, tinting rows 3 and 5, so alternate rows are striped.
        /// </summary>
        private void SetStripeColor(int nRowCount)
        {
            GridModel grid = _manager.GetGridModel();
            for (int idx = 1; idx < nRowCount; idx += 2)
            {
                grid.RowStyles[idx + 2].BackColor = System.Drawing.Color.LightCyan;

            }
        }

        /// <summary>
        /// Lets the caption follow the diagram name and lets a delete close the pane.
        /// </summary>
        public void SetDockingPane(BCGSoft.ControlBars.DockingPane dp)
        {
            _dp = dp;
        }

        /// <summary>
        /// Does nothing when no pane was given.
        /// </summary>
        private void CloseTable()
        {
            if (_dp != null)
            {
                _dp.Close();
            }
        }

        /// <summary>
        /// Buffered commands are handled separately; plot, unit and value-change hints reload
        /// everything.
        /// </summary>
        public void notifyUpdate(int lHint, int nDBID, int nCMD, bool bDirectDrawLabel)
        {
            if (lHint == gdbAdapter.D_UPDATE._BUFFER_AFTER)
            {
                UpdateBuffer();
                return;
            }

            if (lHint == gdbAdapter.D_UPDATE._PLOT_PV_CHANGE
                || lHint == gdbAdapter.D_UPDATE._UNIT
                || lHint == gdbAdapter.D_UPDATE._MOD_VAL_CHANGED)
            {
                UpdateData();
                return;
            }
        }

        /// <summary>
        /// The first pass only checks whether any buffered modify or delete names this key and
        /// returns early if none do. The second pass acts on each matching command in buffer order,
        /// so a modify then a delete reloads and then closes.
        /// </summary>
        private void UpdateBuffer()
        {
            DBAdapter docPoint = GTS2D_adp.DBAdapter.GetDocPoint();
            if (docPoint.NCurrentBufferSize < 1)
                return;

            bool b = false;
            for (int i = 0; i < docPoint.UpdateCommand.Count; i++)
            {
                int nCMD = docPoint.UpdateCommand[i];
                if (nCMD == gdbAdapter.D_CMD.OCUV_MFD || nCMD == gdbAdapter.D_CMD.OCUV_DEL)
                {
                    if ((int)_key == docPoint.UpdateKey[i])
                    {
                        b = true;
                        break;
                    }
                }
            }
            if (!b) return;
            for (int i = 0; i < docPoint.UpdateCommand.Count; i++)
            {
                int nCMD = docPoint.UpdateCommand[i];
                uint nDBID = (uint)docPoint.UpdateKey[i];
                if (nCMD == gdbAdapter.D_CMD.OCUV_MFD)
                {
                    if (nDBID == _key)
                    {
                        UpdateData();
                    }
                }
                else if (nCMD == gdbAdapter.D_CMD.OCUV_DEL)
                {
                    if (nDBID == _key)
                        CloseTable();
                }
            }
        }
    }
}
