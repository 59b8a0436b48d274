/*
 * Edits stored function records, each a named table of time and value pairs with a data type, a
 * gravity value and scaling settings, by linking a list of record names, a two-column grid and a
 * line chart. Picking a name loads that record through the DB adapter into _selData (Data2Dlg),
 * which fills the radio buttons, editors and grid. Add and Modify read the controls back with
 * Dlg2Data and pass _selData to the adapter. They do not touch the list: when a buffer-after
 * notification arrives, UpdateBuffer replays the adapter's buffered commands into InsertItem,
 * DeleteItem and ModifyItem. Grid inserts, edits, pastes and row deletes call back into
 * ChartRedraw, which plots the grid rows or, with F.F.T checked, their transform.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using MAF.UI.Forms.Grid;
using MAF.UI.Forms.Chart;
using Syncfusion.Windows.Forms.Chart;
using Syncfusion.Windows.Forms.Grid;

using MLib;
using gdbAdapter;
using GTS2D_adp;
using GTS2D_cmd;

namespace TortaBex
{
    public partial class THFunctionForm : SFormBase, DBUpdateConnector
    {
        /// <summary>
        /// Key of the record shown in the editors. Any value below 1 means no record, and Data2Dlg
        /// then shows an initialized, empty _selData. It is set by list selection and by Modify,
        /// and it is reset to 0 when a fetch fails.
        /// </summary>
        private uint _selKey;
        public uint SelKey
        {
            get { return _selKey; }
            set { _selKey = value; }
        }

        /// <summary>
        /// The one working record shared by Data2Dlg, Dlg2Data, the import handlers and the list
        /// builders. InitList, InsertItem and ModifyItem fetch other records into it, so after
        /// building the list or applying a buffer update it holds the last record fetched, not the
        /// selected one.
        /// </summary>
        private T_THFC_CS _selData = new T_THFC_CS();
        public T_THFC_CS SelData
        {
            get { return _selData; }
            set { _selData = value; }
        }

        /// <summary>
        /// Taken from edgFuncGrid in the constructor. The GManager property returns this same
        /// object, so _gridManager and GManager are used interchangeably.
        /// </summary>
        private GridPreManager _gridManager = null;
        public GridPreManager GManager
        {
            get { return _gridManager; }
            set { _gridManager = value; }
        }
        /// <summary>
        /// Taken from chtFunc in the constructor. Every chart call in ChartRedraw and in the
        /// log-axis handlers goes through it.
        /// </summary>
        private ChartManager _chtManager = null;

        private string[] orgGridTitle = new string[] { TM._LS("IDS_TIME"), TM._LS("IDS_FUNCTION") };

        /// <summary>
        /// Used both as the grid column title and as the DataTable column name, and GetDataValue
        /// looks cells up by this text. sbYTitle is replaced by UpdateGridHeaderByRadio whenever
        /// the data type changes, so the table must be rebuilt (ResetGridByRadio) before lookups by
        /// the new title can succeed.
        /// </summary>
        private string sbXTitle = TM._LS("IDS_DYNA_THFUNCTION_TIME_SEC");
        private string sbYTitle = TM._LS("IDS_FUNCTION");
        /// <summary>
        /// Used only as the chart axis titles while chkFFT is checked. The grid keeps sbXTitle and
        /// sbYTitle.
        /// </summary>
        private string sbXTitleFft = TM._LS("IDS_FFT_FREQUENCY");
        private string sbYTitleFft = TM._LS("IDS_FFT_AMPLITUDE_VALUE");

        /// <summary>
        /// Axis ranges and intervals written by ChartRedraw. OnChangeXLog and OnChangeYLog reuse
        /// them, so toggling log scale keeps the last computed min, max and interval.
        /// </summary>
        private MinMaxInfo _chtMinMaxInfoX = new MinMaxInfo(0.0, 0.0, 0.0);
        private MinMaxInfo _chtMinMaxInfoY = new MinMaxInfo(0.0, 0.0, 0.0);

        /// <summary>
        /// Series handed to SetSeriesData. ChartRedraw clears and refills it on every call, and it
        /// holds at most one series.
        /// </summary>
        private List<ChartSeries> _series = new List<ChartSeries>();

        /// <summary>
        /// Set while code adds items or clears the selection, so that OnSelchangeLstFunction
        /// ignores those events instead of reloading a record.
        /// </summary>
        private bool _isListChanging = false;
        /// <summary>
        /// True only while OnClickBtnImport calls OnChangeDataType, which suppresses that handler's
        /// type-change message box.
        /// </summary>
        private bool _bImport;


        // 생성자
        public THFunctionForm()
        {
            // ApplyLanguage runs after InitializeComponent so that its translated texts replace
            // the designer texts. Both managers must be fetched before InitializeTable, which
            // registers callbacks and builds the table through GManager.
            InitializeComponent();
            ApplyLanguage();

            _gridManager = edgFuncGrid.GridManager;
            _chtManager = chtFunc.GetManager();
            
            InitializeTable();
        }

        // 소멸자
        ~THFunctionForm()
        {
            
        }

        #region override
        // 다국어
        protected override void ApplyLanguage()
        {
            // 일반
            this.lblDesc.Text = GTS2D_adp.TM._LS("IDS_DESCRIPTION");
            this.btnAdd.Text = GTS2D_adp.TM._LS("IDS_ADD");
            this.btnModify.Text = GTS2D_adp.TM._LS("IDS_MODIFY");
            this.btnDelete.Text = GTS2D_adp.TM._LS("IDS_DEL");
            this.btnClose.Text = GTS2D_adp.TM._LS("IDS_CLOSE");

            this.grpLog.Text = TM._LS("IDS_DYNA_THFUNCTION_GRAPH_OPTION");
            this.chkYLog.Text = TM._LS("IDS_DYNA_THFUNCTION_YLOG");
            this.chkXLog.Text = TM._LS("IDS_DYNA_THFUNCTION_XLOG");
            this.grpParam.Text = TM._LS("IDS_CMD_INITPARAM_G");
            this.grpScale.Text = TM._LS("IDS_SCALE");
            this.rdoMaxValue.Text = TM._LS("IDS_MAXVALUE");
            this.rdoScale.Text = TM._LS("IDS_SCALE_FACTOR");
            this.grpType.Text = TM._LS("IDS_DYNA_THFUNCTION_TYPE");
            this.rdoMoment.Text = TM._LS("IDS_MOMENT");
            this.rdoForce.Text = TM._LS("IDS_FORCE");
            this.rdoAccel.Text = TM._LS("IDS_ACCEL");
            this.rdoNormalAccel.Text = TM._LS("IDS_NORMAL_ACCEL");
            this.btnEarthquake.Text = TM._LS("IDS_DYNA_THFUNCTION_EARTHQUAKE");
            this.btnImport.Text = TM._LS("IDS_IMPORT2");
            this.lblName.Text = TM._LS("IDS_NAME");

            this.columnHeader1.Text = TM._LS("IDS_NAME");
            this.Text = TM._LS("IDS_THFC");
        }

        /// <summary>
        /// Called once from OnLoadForm, before InitList and Data2Dlg, so the chart options and unit
        /// types are in place before any data is shown.
        /// </summary>
        public override void InitCtrls()
        {
            // CHART 초기화
            _chtManager.SetChartTitleName("");

            _chtManager.EnableAutoPlotPoint(false);
            _chtManager.SetShowSymbol(false);
            _chtManager.SetEnableToolbar(false);
            _chtManager.ShowLegend(false);
            _chtManager.EnableTooltip(false);
            _chtManager.EnableContextMenu(false);
            _chtManager.EnableZoom(true);
            _chtManager.EnableEffectAutoHighlight(false);

            // CHART AppearanceInfo
            var AxisX = _chtManager.GetPrimaryXAxis();
            AxisX.Font = CommonParam.chartFont;
            // The same variable is reused for the Y axis, so both primary axes get
            // CommonParam.chartFont.
            AxisX = _chtManager.GetPrimaryYAxis();
            AxisX.Font = CommonParam.chartFont;

            chtFunc.BackInterior = CommonParam.syncBrushChartBack;
            chtFunc.ChartArea.BackInterior = CommonParam.syncBrushChartBack;

            chtFunc.PrimaryXAxis.ForeColor = Color.Black;
            chtFunc.PrimaryXAxis.LineType.ForeColor = Color.Black;
            chtFunc.PrimaryYAxis.ForeColor = Color.Black;
            chtFunc.PrimaryYAxis.LineType.ForeColor = Color.Black;

            // 콤보
            edtGravity.SetUnitType(D_UNITSYS._GRAVITY);
            untGravity.SetUnitType(D_UNITSYS._GRAVITY);
            // The maximum value and scale factor editors use D_UNITSYS._NONE. Only the gravity
            // pair is tied to a physical unit.
            edtMaxValue.SetUnitType(D_UNITSYS._NONE);
            untMaxValue.SetUnitType(D_UNITSYS._NONE);
            edtScaling.SetUnitType(D_UNITSYS._NONE);
        }

        /// <summary>
        /// Loads the record _selKey into every control and then rebuilds the grid and chart. The
        /// order matters: InitGrid fills rows from _selData under the current titles,
        /// UpdateGridHeaderByRadio picks the Y title for the radio just set, and ResetGridByRadio
        /// rebuilds the table under that title and redraws the chart.
        /// </summary>
        public override void Data2Dlg()
        {
            DBAdapter adapter = GTS2D_adp.DBAdapter.GetDocPoint();
            adapter.isConnectDB();

            if (SelKey > 0)
            {
                // A failed fetch sets SelKey to 0, so the next check initializes _selData and the
                // form shows an empty record instead of a partial one.
                if (!adapter.dynaAdapter.GetThfc(_selKey, _selData))
                {
                    SelKey = 0;
                }
            }
            if (SelKey < 1)
            {
                _selData.Initialize();
            }

            txtName.Text = _selData.strName;
            txtDesc.Text = _selData.strDesc;

            // Data types 0 to 3 map to normalized acceleration, acceleration, force and moment.
            // Any other value leaves whichever radio was checked before.
            if (_selData.nThlcDataType == 0) rdoNormalAccel.Checked = true;
            else if (_selData.nThlcDataType == 1) rdoAccel.Checked = true;
            else if (_selData.nThlcDataType == 2) rdoForce.Checked = true;
            else if (_selData.nThlcDataType == 3) rdoMoment.Checked = true;

            edtGravity.SetValue(_selData.dGravity);
            // Gravity applies only to normalized acceleration, so its editor and unit label are
            // enabled only for that type.
            edtGravity.Enabled = untGravity.Enabled = rdoNormalAccel.Checked;

            // nScaleMethod 0 selects the scale factor, and any other value selects the maximum
            // value. Dlg2Data writes 0 or 1 back.
            if (_selData.nScaleMethod == 0) rdoScale.Checked = true;
            else rdoMaxValue.Checked = true;
            edtMaxValue.SetValue(_selData.dMaxValue);
            edtScaling.SetValue(_selData.dScaleFactor);

            InitGrid();
            UpdateGridHeaderByRadio();
            ResetGridByRadio();

            edtScaling.Enabled = rdoScale.Checked;
            edtMaxValue.Enabled = rdoMaxValue.Checked;
        }

        /// <summary>
        /// Copies the controls and the grid rows into _selData and reports whether every value was
        /// usable. Add and Modify send nothing to the adapter on false. Only an empty name shows a
        /// message. A bad grid cell returns false silently, after _selData has been reset and
        /// partly refilled with the rows read so far.
        /// </summary>
        public override bool Dlg2Data()
        {
            // DB
            DBAdapter adapter = GTS2D_adp.DBAdapter.GetDocPoint();
            adapter.isConnectDB();

            // 제목
            if (this.txtName.Text == "")
            {
                MessageBox.Show(TM._LS("IDS_ERROR_NONAME"), DBAdapter.GetProductName());
                return false;
            }

            // 빈 필드
            if (GManager.IsEditing())
            {
                if (!GManager.SaveCurrentEditing())
                {
                    return false;
                }
            }

            // The record is reset with Initialize before any control value is copied into it.
            _selData.Initialize();

            _selData.strName = this.txtName.Text;
            _selData.strDesc = this.txtDesc.Text;

            if (rdoNormalAccel.Checked == true) _selData.nThlcDataType = 0;
            else if (rdoAccel.Checked == true) _selData.nThlcDataType = 1;
            else if (rdoForce.Checked == true) _selData.nThlcDataType = 2;
            else if (rdoMoment.Checked == true) _selData.nThlcDataType = 3;

            _selData.dGravity = edtGravity.GetValue();
            _selData.dMaxValue = edtMaxValue.GetValue();
            _selData.dScaleFactor = edtScaling.GetValue();
            // This is the inverse of Data2Dlg's mapping: 0 when the scale factor radio is checked,
            // otherwise 1.
            _selData.nScaleMethod = !rdoScale.Checked ? 1 : 0;
            
            double dTmp = 0;

            // Rows are read from index 1 up to, but not including, GetRowCount(), the same range
            // that ChartRedraw reads. With GetRowCount() of 4, rows 1, 2 and 3 are read.
            for (int i = 1; i < GManager.GetRowCount() ; i++)
            {
                // An empty or non-numeric cell in either column aborts the whole save with false.
                object vx = GManager.GetDataValue(i, sbXTitle);
                if (DBNull.Value.Equals(vx))
                {
                    return false;
                }
                else
                {
                    if (!double.TryParse(vx.ToString(), out dTmp))
                    {
                        return false;
                    }
                }

                // aTime and aValue are appended in step, so index i of one list pairs with index i
                // of the other. InitGrid depends on this pairing.
                _selData.aTime.Add(dTmp);

                object vy = GManager.GetDataValue(i, sbYTitle);
                if (DBNull.Value.Equals(vy))
                {
                    return false;
                }
                else
                {
                    if (!double.TryParse(vy.ToString(), out dTmp))
                    {
                        return false;
                    }
                }

                _selData.aValue.Add(dTmp); 
            }

            return true;
        }
        #endregion override

        #region DBUpdateConnector
        /// <summary>
        /// Only the _BUFFER_AFTER hint does any work, and every other hint is ignored.
        /// </summary>
        public void notifyUpdate(int lHint, int nDBID, int nCMD, bool bDirectDrawLabel)
        {
            if (lHint != D_UPDATE._BUFFER_AFTER) return;

            UpdateBuffer();
        }

        /// <summary>
        /// Replays the adapter's update buffer in order. A modify arrives as a THFC_MFD entry with
        /// the old key followed by a THFC_MFS entry with the new key. key_old holds the first until
        /// the second arrives. For example, buffer [MFD 5, MFS 7] calls ModifyItem(5, 7). Commands
        /// other than these four are skipped.
        /// </summary>
        private void UpdateBuffer()
        {
            DBAdapter adapter = GTS2D_adp.DBAdapter.GetDocPoint();
            if (adapter == null) return;
            if (adapter.NCurrentBufferSize < 1) return;

            uint key = 0;
            uint key_old = 0;

            for (int i = 0; i < adapter.NCurrentBufferSize; i++)
            {
                int cmd = adapter.UpdateCommand[i];
                key = (uint)adapter.UpdateKey[i];

                if (cmd == D_CMD.THFC_ADD)
                {
                    InsertItem(key);
                }
                else if (cmd == D_CMD.THFC_DEL)
                {
                    DeleteItem(key);
                }
                else if (cmd == D_CMD.THFC_MFS)
                {
                    ModifyItem(key_old, key);
                    // key_old is cleared so that a later MFS without its own MFD does not reuse a
                    // stale old key.
                    key_old = 0;
                }
                else if (cmd == D_CMD.THFC_MFD)
                {
                    key_old = key;
                }
            }
        }

        #endregion

        #region Void Functions

        /// <summary>
        /// Adds one list item for a newly added record. If there is no connection or the fetch
        /// fails, nothing is added. Sub-item 1 stores the key as decimal text, which DeleteItem and
        /// ModifyItem parse to find the row.
        /// </summary>
        private void InsertItem(uint key)
        {
            DBAdapter adapter = DBAdapter.GetDocPoint();
            if (!adapter.isConnectDB()) return;

            if (!adapter.dynaAdapter.GetThfc(key, _selData)) return;

            ListViewItem lvi = new ListViewItem();
            lvi.Text = _selData.strName;
            lvi.SubItems.Add(key.ToString());
            lstFunction.Items.Add(lvi);
            lstFunction.EnsureVisible(lstFunction.Items[lstFunction.Items.Count - 1].Index);
        }

        private void DeleteItem(uint key)
        {
            int nSel = lstFunction.SelectedItems.Count;
            // Nothing happens when the list is empty; without a selection the key is still removed.
            if (nSel < 1 && lstFunction.Items.Count < 1) return;

            // Collects every item whose stored key equals key. They are removed from the highest
            // index down so that the remaining indexes stay valid: for [1, 3], index 3 goes first,
            // then index 1.
            List<int> nIndxs = new List<int>();

            uint tmp = 0;

            for (int i = 0; i < lstFunction.Items.Count; i++)
            {
                if (uint.TryParse(lstFunction.Items[i].SubItems[1].Text, out tmp) && key == tmp)
                    nIndxs.Add(i);
            }

            for (int i = nIndxs.Count - 1; i >= 0; --i)
            {
                lstFunction.Items.RemoveAt(nIndxs[i]);
            }
            lstFunction.Update();

            // Clearing the selection under _isListChanging keeps these deselections from reloading
            // a record through OnSelchangeLstFunction.
            _isListChanging = true;
            foreach (ListViewItem lvi in lstFunction.Items)
            {
                lvi.Selected = false;
            }
            _isListChanging = false;

            // The item that moves into the first removed position is chosen, or the last item when
            // that position is past the end. Deleting index 2 of 5 leaves 4 items and selects the
            // new index 2. Deleting index 4 of 5 selects index 3.
            int nIdx = -1;

            if (nIndxs.Count > 0
                && lstFunction.Items.Count > 0)
            {
                if (nIndxs[0] < lstFunction.Items.Count - 1)
                    nIdx = nIndxs[0];
                else
                    nIdx = lstFunction.Items.Count - 1;
            }

            // Selection is restored only if something was selected before. This assignment is
            // outside _isListChanging, so it raises OnSelchangeLstFunction, which loads the newly
            // selected record.
            if (nIdx >= 0 && nSel > 0)
            {
                lstFunction.Items[nIdx].Selected = true;
                lstFunction.EnsureVisible(nIdx);
            }
        }

        /// <summary>
        /// Refreshes every item whose stored key equals oldKey with the name and key of newKey. If
        /// the new record cannot be fetched, the item keeps its old text and key.
        /// </summary>
        private void ModifyItem(uint oldKey, uint newKey)
        {
            DBAdapter adapter = DBAdapter.GetDocPoint();
            if (!adapter.isConnectDB()) return;

            uint tmp = 0;

            for (int i = 0; i < lstFunction.Items.Count; i++)
            {
                if (uint.TryParse(lstFunction.Items[i].SubItems[1].Text, out tmp) && oldKey == tmp)
                {
                    if (adapter.dynaAdapter.GetThfc(newKey, _selData))
                    {
                        lstFunction.Items[i].Text = _selData.strName;
                        lstFunction.Items[i].SubItems[1].Text = newKey.ToString();
                        lstFunction.EnsureVisible(i);
                    }

                }
            }
            lstFunction.Update();
        }

        /// <summary>
        /// Sets up the empty grid once, from the constructor. It registers the callbacks, builds
        /// the two-column table, makes columns 1 and 2 right-aligned double text boxes, and sets
        /// widths of 30, 90 and 90 for the row header, time and value columns and a header row
        /// height of 50.
        /// </summary>
        private void InitializeTable()
        {
            // Insert and modify callbacks validate the row before redrawing. Row deletion and
            // paste also end in ChartRedraw, so the chart follows every grid change.
            GManager.ValidateError = OnValidateError;
            GManager.INSRecord = OnInsertRecord;
            GManager.MODRecord = OnModifyRecord;
            GManager.RowDeleted = OnRowDeleted;
            GManager.PasteClipboard = OnPasteClipboard;

            SetTableData();

            GManager.AllowDragSelectedCols(false);
            GManager.ResizeColsBehavior(GridResizeCellsBehavior.None);

            List<GridRangeStyle> stl = new List<GridRangeStyle>();
            GridRangeStyle gs = null;

            // SetGridCellFormat
            GridStyleHelper.MakeTextBoxCellType_Right(out gs, GridRangeInfo.Cols(1, 2), typeof(double));
            stl.Add(gs);

            GManager.SetGridRangeStyles(stl);

            // SetColumnWidth;
            List<GridColWidth> gcw = new List<GridColWidth>();
            gcw.Add(new GridColWidth(0, 30));
            gcw.Add(new GridColWidth(1, 90));
            gcw.Add(new GridColWidth(2, 90));

            GManager.SetColWidthInfo(gcw);

            // SetRowHeight;
            List<GridRowHeight> grh = new List<GridRowHeight>();
            grh.Add(new GridRowHeight(0, 50));

            GManager.SetRowHeightInfo(grh);

            // Both columns display four decimals, so 1.5 is shown as 1.5000.
            GManager.SetColumnCellFormat(1, "0.0000");
            GManager.SetColumnCellFormat(2, "0.0000");

            GManager.SetPreOrderList(1, 0);
            GManager.InitializeHeaderDataForSort();
            GManager.SortAfterCellValueChanged(true);

        }

        // 시간이력함수 함목
        private void InitList()
        {
            // Fills lstFunction with one item per key returned by GetThfcKeyList, using the same
            // name and key layout as InsertItem. It adds to the existing items without clearing
            // them, and a count of 0 adds nothing.
            DBAdapter adapter = GTS2D_adp.DBAdapter.GetDocPoint();
            adapter.isConnectDB();

            // LIST 초기화
            uint[] keys = null;

            int count = adapter.dynaAdapter.GetThfcKeyList(out keys);

            if (count > 0)
            {
                var item = new ListViewItem();

                _isListChanging = true;
                foreach (uint key in keys)
                {
                    // Each key is fetched into a freshly initialized _selData, which is why
                    // OnLoadForm must call Data2Dlg afterwards to reload the selected record.
                    _selData.Initialize();

                    adapter.dynaAdapter.GetThfc(key, _selData);

                    item = new ListViewItem();
                    item.Text = _selData.strName;
                    item.SubItems.Add(key.ToString());

                    lstFunction.Items.Add(item);
                }
                _isListChanging = false;
            }
        }

        /// <summary>
        /// Replaces the grid rows with _selData's pairs and moves the current cell to row 1, column
        /// 1. Columns are set by position, so the titles do not matter here. aValue is read with
        /// the same index as aTime, so it needs at least as many entries. An empty aTime leaves an
        /// empty grid.
        /// </summary>
        private void InitGrid()
        {
            DataTable table = this._gridManager.GetDataTable();

            GManager.BeginUpdate();
            table.Clear();
            for (int i = 0; i < this.SelData.aTime.Count; i++)
            {
                DataRow dr = table.NewRow();
                dr[0] = this.SelData.aTime[i];
                dr[1] = this.SelData.aValue[i];
                table.Rows.Add(dr);
            }
            GManager.EndUpdate();
            GManager.Refresh();

            GManager.CurrentCellMoveTo(1, 1);
        }

        /// <summary>
        /// Builds the initial table. UpdateGridHeaderByRadio runs first so that the Y column is
        /// named for the data type radio checked at that moment. Both columns are doubles that
        /// reject null and default to 0.0. The time column is also Unique, so the table refuses a
        /// second row with the same time.
        /// </summary>
        private void SetTableData()
        {
            // Set GridTable's Create and Title
            DataTable dt = new DataTable("THFunction");

            UpdateGridHeaderByRadio();
            DataColumn dc = dt.Columns.Add(sbXTitle);
            dc.DataType = typeof(System.Double);
            dc.DefaultValue = 0.0;
            dc.AllowDBNull = false;
            dc.Unique = true;

            dc = dt.Columns.Add(sbYTitle);
            dc.DataType = typeof(System.Double);
            dc.DefaultValue = 0.0;
            dc.AllowDBNull = false;

            // *set DataTable to grid.
            GManager.SetDataTable(dt);
        }

        /// <summary>
        /// Redraws the chart from the grid and returns whether it drew. With fewer than two rows
        /// counted by GetRowCount it does nothing. An empty or non-numeric cell returns false
        /// before the chart's series are cleared, so the previous plot stays. The axes are set back
        /// to linear first, and any log scale is applied again at the end.
        /// </summary>
        private bool ChartRedraw()
        {
            if (GManager.GetRowCount() < 2) return false;

            _chtManager.SetPrimaryXAxisValueType(MAFChartValueType.Double, _chtMinMaxInfoX);
            _chtManager.SetPrimaryYAxisValueType(MAFChartValueType.Double, _chtMinMaxInfoY);

            ChartSeries aSeries = new ChartSeries();

            aSeries.Type = ChartSeriesType.Line;
            aSeries.Style.Border.Width = 2;
            aSeries.Style.Interior = CommonParam.syncBrushChartLine;

            _series.Clear();

            double vx = 0.0, vy = 0.0;

            // Each bound starts at the opposite extreme, so the first point sets both min and max.
            double xMax = double.MinValue;
            double xMin = double.MaxValue;
            double yMax = double.MinValue;
            double yMin = double.MaxValue;

            //for FFT retun data
            double fx = 0.0, fy = 0.0;
            // Copies of the plotted points that are passed to GetFFTData when the transform is
            // requested.
            List<double> xdbValues = new List<double>();
            List<double> xdbCoefs = new List<double>();

            for (int i = 1; i < GManager.GetRowCount(); i++)
            {
                object valueX = GManager.GetDataValue(i, sbXTitle);
                if (DBNull.Value.Equals(valueX))
                {
                    return false;
                }
                else
                {
                    if (!double.TryParse(valueX.ToString(), out vx))
                    {
                        return false;
                    }
                }

                object valueY = GManager.GetDataValue(i, sbYTitle);
                if (DBNull.Value.Equals(valueY))
                {
                    return false;
                }
                else
                {
                    if (!double.TryParse(valueY.ToString(), out vy))
                    {
                        return false;
                    }
                }

                // Find Min and Max.
                xMax = Math.Max(xMax, vx);
                xMin = Math.Min(xMin, vx);
                yMax = Math.Max(yMax, vy);
                yMin = Math.Min(yMin, vy);

                aSeries.Points.Add(vx, vy);

                xdbValues.Add(vx);
                xdbCoefs.Add(vy);
            }

            _series.Add(aSeries);

            //FFT
            //FFT 수행 후 Chart 그리기
            if (chkFFT.Checked == true)
            {
                // The same lists are then read back as the transformed points, using their count
                // after the call, and they replace the time-domain data.
                CDynaAdapter.GetFFTData(xdbValues, xdbCoefs, xdbValues.Count());

                _series.Clear();
                xMax = double.MinValue;
                xMin = double.MaxValue;
                yMax = double.MinValue;
                yMin = double.MaxValue;
                fx = 0.0;
                fy = 0.0;

                // The same ChartSeries object is reused: its grid points are cleared and the
                // transformed points are added in their place.
                aSeries.Points.Clear();

                for (int i = 0; i < xdbValues.Count(); i++)
                {
                    fx = xdbValues[i];
                    fy = xdbCoefs[i];

                    // Find Min and Max.
                    xMin = Math.Min(xMin, fx);
                    xMax = Math.Max(xMax, fx);
                    yMin = Math.Min(yMin, fy);
                    yMax = Math.Max(yMax, fy);

                    aSeries.Points.Add(fx, fy);
                }

                _series.Add(aSeries);

                // Both branches clear the chart and set 2 for the x and y plot-point settings.
                // They differ only in the axis titles.
                _chtManager.ChartSeriesClear();
                // *set x plot point
                _chtManager.SetXAxisPlotPoint(2);
                _chtManager.SetYAxisPlotPoint(2);

                // *set x title and y title
                _chtManager.SetChartAxisTitleName(sbXTitleFft, sbYTitleFft);
            }
            else
            {
                _chtManager.ChartSeriesClear();
                // *set x plot point
                _chtManager.SetXAxisPlotPoint(2);
                _chtManager.SetYAxisPlotPoint(2);

                // *set x title and y title
                _chtManager.SetChartAxisTitleName(sbXTitle, sbYTitle);
            }

            // *set series data to chart.
            if (!_chtManager.SetSeriesData(_series))
            {
                return false;
            }

            _chtMinMaxInfoX.Min = xMin;
            _chtMinMaxInfoX.Max = xMax;
            _chtMinMaxInfoY.Min = yMin;
            _chtMinMaxInfoY.Max = yMax;

            // The interval is the largest of |max|, |min| and the span, divided by 10 for X and by
            // 15 for Y. For times 0 to 20 this gives 20 / 10 = 2. For values from -0.3 to 0.5 it
            // gives 0.8 / 15 ≈ 0.053.
            var scale = Math.Max(Math.Abs(xMax), Math.Abs(xMin));
            scale = Math.Max(scale, xMax - xMin);
            _chtMinMaxInfoX.Interval = scale / 10.0;

            scale = Math.Max(Math.Abs(yMax), Math.Abs(yMin));
            scale = Math.Max(scale, yMax - yMin);
            _chtMinMaxInfoY.Interval = scale / 15.0;

            _chtManager.SetChartAxisMinMaxInfo(_chtMinMaxInfoX, _chtMinMaxInfoY);

            // *Chart setting.
            if (chkXLog.Checked == true)
            {
                _chtManager.SetPrimaryXAxisValueType(MAFChartValueType.Logarithmic, _chtMinMaxInfoX);
            }
            if (chkYLog.Checked == true)
            {
                _chtManager.SetPrimaryYAxisValueType(MAFChartValueType.Logarithmic, _chtMinMaxInfoY);
            }

            return true;
        }

        /// <summary>
        /// Sets sbYTitle from the checked data type radio. Normalized acceleration uses a fixed
        /// resource text. The other three types format one resource string with the current unit
        /// name for acceleration, force or moment. If no radio is checked, the previous title is
        /// kept.
        /// </summary>
        private void UpdateGridHeaderByRadio()
        {
            sbYTitle.Remove(0, sbYTitle.Length);

            if (rdoNormalAccel.Checked)
            {
                sbYTitle = TM._LS("IDS_DYNA_THFUNCTION_FUNCTION_G");
            }
            else if (rdoAccel.Checked)
            {
                sbYTitle = string.Format(TM._LS("IDS_DYNA_THFUNCTION_FUNCTION_"), gdbAdapter.cAdapter.GetUnitSystem(D_UNITSYS._ACCELERATION));
            }
            else if (rdoForce.Checked)
            {
                sbYTitle = string.Format(TM._LS("IDS_DYNA_THFUNCTION_FUNCTION_"), gdbAdapter.cAdapter.GetUnitSystem(D_UNITSYS._FORCE));
            }
            else if (rdoMoment.Checked)
            {
                sbYTitle = string.Format(TM._LS("IDS_DYNA_THFUNCTION_FUNCTION_"), gdbAdapter.cAdapter.GetUnitSystem(D_UNITSYS._MOMENT));
            }
        }

        /// <summary>
        /// Moves the existing grid values into a new table whose columns carry the current titles,
        /// then redraws the chart. This is how a data type change renames the Y column without
        /// losing data. Cells are read from grid row i + 1, columns 1 and 2, into table row i, so
        /// grid row 1 is the first data row.
        /// </summary>
        private void ResetGridByRadio()
        {
            DataTable cTmpTable = new DataTable("THFunction");
            DataColumn dc = cTmpTable.Columns.Add(sbXTitle);
            dc.DataType = typeof(System.Double);
            dc.DefaultValue = 0.0;
            dc.AllowDBNull = false;
            dc.Unique = true;

            dc = cTmpTable.Columns.Add(sbYTitle);
            dc.DataType = typeof(System.Double);
            dc.DefaultValue = 0.0;
            dc.AllowDBNull = false;

            _gridManager.BeginUpdate();

            DataRow dr = cTmpTable.NewRow();
            for (int i = 0; i < _gridManager.GetDataRowCount(); i++)
            {
                dr = cTmpTable.NewRow();
                dr[0] = Convert.ToString(_gridManager.GetDataValue(i + 1, 1));
                dr[1] = Convert.ToString(_gridManager.GetDataValue(i + 1, 2));
                cTmpTable.Rows.Add(dr);
            }

            // Column formats are applied by title after the reset, because the new Y title is what
            // identifies the column now.
            _gridManager.ResetDataTable(cTmpTable, false);
            _gridManager.SetColumnCellFormat(sbXTitle, "0.0000");
            _gridManager.SetColumnCellFormat(sbYTitle, "0.0000");

            _gridManager.EndUpdate();

            ChartRedraw();
        }

        #endregion Void Functions

        #region Create
        /// <summary>
        /// The form registers with NotifyCtrl only once it has a window handle, so notifyUpdate is
        /// received from creation until OnHandleDestroyed disconnects it.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);

            NotifyCtrl.connect(this);
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            base.OnHandleDestroyed(e);
            
            NotifyCtrl.disconnect(this);
        }
        #endregion Create

        #region Event Handling Functions
        /// <summary>
        /// Runs InitCtrls, InitList and Data2Dlg in that order. InitList overwrites _selData, and
        /// Data2Dlg then reloads the record for _selKey before the list selection is matched by
        /// name.
        /// </summary>
        private void OnLoadForm(object sender, EventArgs e)
        {
            InitCtrls();
            InitList();
            Data2Dlg();

            // The list is searched for the exact name; if that name is not in the list, nothing is
            // selected.
            if (_selKey > 0)
            {
                // List Control - focus
                foreach (ListViewItem item in lstFunction.Items)
                {
                    if (item.Text != _selData.strName) continue;
                    item.Selected = true;
                    item.EnsureVisible();
                    break;
                }
            }
        }

        // *Import
        private void OnClickBtnImport(object sender, EventArgs e)
        {
            string sDesc = string.Empty;
            string sNm = string.Empty;
            
            // ImportTHPDData fills _selData's time and value lists and returns a type code. Codes
            // 1 and 2 select normalized acceleration and code 3 selects force. Any other code
            // returns before the name, description and grid are touched.
            int nType = CDynaAdapter.ImportTHPDData(ref sNm, ref sDesc, _selData.aTime, _selData.aValue);

            if (nType == 1 || nType == 2)
            {
                rdoNormalAccel.Checked = true;
            }
            else if (nType == 3)
            {
                rdoForce.Checked = true;
            }
            else
            {
                return;
            }

            // An import that produced no time points also stops here, after the data type radio
            // may already have changed.
            if (_selData.aTime.Count == 0)
            {
                return;
            }

            txtName.Text = sNm;
            txtDesc.Text = sDesc;

            // The flag lets OnChangeDataType rename the Y column and update the gravity enable
            // state without showing its warning box. InitGrid then replaces the rows that the
            // rebuild copied from the old grid.
            _bImport = true;
            OnChangeDataType(sender, e);
            _bImport = false;

            try
            {
                InitGrid();

                ChartRedraw();
            }
            catch (Exception)
            {
                // Vector 입력 예외처리.
                OnReset();
                return;
            }
        }

        /// <summary>
        /// Clears both data lists and the grid, and blanks the name and description. The following
        /// ChartRedraw returns false on the empty grid, so the chart keeps its last plot. The data
        /// type radios are left as they are.
        /// </summary>
        private void OnReset()
        {
            _selData.aTime.Clear();
            _selData.aValue.Clear();

            InitGrid();
            ChartRedraw();

            this.txtName.Text = string.Empty;
            this.txtDesc.Text = string.Empty;
        }

        // *Earthquake
        private void OnClickBtnEarthquake(object sender, EventArgs e)
        {
            var dlg = new EarthquakeForm();
            dlg.SetInitPos(MFormBaseInitPos._BOTTOM_RIGHT, 0, 0, false);
            // ReadTHEQData runs only when the dialog returns OK, and the grid is reloaded only if
            // it reports more than 0 points. The data type radios are not changed by this path.
            if (dlg.ShowDialog(this) == DialogResult.OK
                && CDynaAdapter.ReadTHEQData(dlg.FilePath, dlg.SCALE, dlg.AMPLI, _selData.aTime, _selData.aValue) > 0)
            {
                Cursor.Current = Cursors.WaitCursor;

                this.txtName.Text = dlg.EqName;
                this.txtDesc.Text = dlg.EqDesc;
                InitGrid();

                ChartRedraw();
            }
        }
        #endregion

        #region Control Event Handling Functions
        // *List
        private void OnSelchangeLstFunction(object sender, EventArgs e)
        {
            // Deselection also raises this event, with nothing selected, and that case is ignored.
            // Events raised while the list is being rebuilt are ignored too.
            if (_isListChanging) return;
            if (lstFunction.SelectedItems.Count == 0) return;

            DBAdapter adapter = GTS2D_adp.DBAdapter.GetDocPoint();
            adapter.isConnectDB();

            // The key is looked up from the item's name through GetThfcKey, not read from the key
            // stored in sub-item 1.
            this._selKey = adapter.dynaAdapter.GetThfcKey(lstFunction.SelectedItems[0].Text);

            Data2Dlg();
        }

        // *Data type
        private void OnChangeDataType(object sender, EventArgs e)
        {
            // Raised by a click on any data type radio. Existing grid values are kept, and only
            // the Y column title and the gravity enable state change.
            edtGravity.Enabled = untGravity.Enabled = rdoNormalAccel.Checked;

            if (!_bImport)
            {
                MessageBox.Show(TM._LS("IDS_ERROR_CHANGETYPE"), DBAdapter.GetProductName());
            }
            UpdateGridHeaderByRadio();
            ResetGridByRadio();
        }

        // *Scaling
        private void OnChangeScaling(object sender, EventArgs e)
        {
            // Only the editor that belongs to the checked scaling radio stays editable.
            edtScaling.Enabled = rdoScale.Checked;
            edtMaxValue.Enabled = rdoMaxValue.Checked;
        }

        private void OnChangeXLog(object sender, EventArgs e)
        {
            // The axis type is switched with the ranges from the last redraw, and the data is not
            // re-read.
            if (chkXLog.Checked == true)
            {
                _chtManager.SetPrimaryXAxisValueType(MAFChartValueType.Logarithmic, _chtMinMaxInfoX);
            }
            else
            {
                _chtManager.SetPrimaryXAxisValueType(MAFChartValueType.Double, _chtMinMaxInfoX);
            }
        }

        private void OnChangeYLog(object sender, EventArgs e)
        {
            if (chkYLog.Checked == true)
            {
                _chtManager.SetPrimaryYAxisValueType(MAFChartValueType.Logarithmic, _chtMinMaxInfoY);
            }
            else
            {
                _chtManager.SetPrimaryYAxisValueType(MAFChartValueType.Double, _chtMinMaxInfoY);
            }
        }

        // *Add
        private void OnClickBtnAdd(object sender, EventArgs e)
        {
            // The list is not updated here; the new item appears when the adapter's buffer is
            // replayed through notifyUpdate.
            if (!Dlg2Data()) return;

            DBAdapter adapter = GTS2D_adp.DBAdapter.GetDocPoint();
            adapter.isConnectDB();

            adapter.dynaAdapter.AddThfc(_selData);
        }

        // *Modify
        private void OnClickBtnModify(object sender, EventArgs e)
        {
            // Modify needs a selected item, because the target key comes from that item.
            if (lstFunction.SelectedItems.Count < 1)
            {
                MessageBox.Show(TM._LS("IDS_LIST_ERROR_NOITEM"), DBAdapter.GetProductName());
                return;
            }

            if (!Dlg2Data()) return;

            DBAdapter adapter = GTS2D_adp.DBAdapter.GetDocPoint();
            adapter.isConnectDB();

            // The key is looked up by the list item's current text, not by txtName, so the record
            // can be renamed: the old name finds the key, and _selData carries the new name.
            _selKey = adapter.dynaAdapter.GetThfcKey(lstFunction.SelectedItems[0].Text);

            adapter.dynaAdapter.ModifyThfc(_selKey, _selData);
        }

        // *Delete
        private void OnClickBtnDelete(object sender, EventArgs e)
        {
            // Delete needs at least one selected item.
            if (lstFunction.SelectedItems.Count < 1)
            {
                MessageBox.Show(TM._LS("IDS_LIST_ERROR_NOITEM"), DBAdapter.GetProductName());
                return;
            }

            DBAdapter adapter = GTS2D_adp.DBAdapter.GetDocPoint();
            adapter.isConnectDB();

            List<uint> keys = new List<uint>();

            // Every selected item is resolved by name. Names whose key comes back as 0 are left
            // out of the array sent to DelThfc.
            foreach (ListViewItem lvi in lstFunction.SelectedItems)
            {
                uint key = adapter.dynaAdapter.GetThfcKey(lvi.Text);
                if (key >= 1)
                {
                    keys.Add(key);
                }
            }

            adapter.dynaAdapter.DelThfc(keys.ToArray());
        }

        // *Close
        private void OnClickBtnClose(object sender, EventArgs e)
        {
            // The form closes with DialogResult.Cancel.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        // OnValidateError
        private void OnValidateError(GridValidateErrorInfo errorInfo)
        {
            PreGridMsg.GetInstance().DisplayErrorMessage(errorInfo, GManager);
        }

        // OnInsertRecord
        private bool OnInsertRecord(int rowIndex)
        {
            // An ErrorCode of -1 means the row passed validation. Any other code shows the grid's
            // error message and returns false. A valid row still returns false when ChartRedraw
            // cannot draw, for example with too few rows.
            GridValidateErrorInfo valiErrorInfo = GManager.ValidateRowValues(rowIndex);
            if ((int)valiErrorInfo.ErrorCode != -1)
            {
                PreGridMsg.GetInstance().DisplayErrorMessage(valiErrorInfo, GManager);
                return false;
            }

            return ChartRedraw();
        }

        // OnModifyRecord
        private bool OnModifyRecord(int rowIndex, object DBKeyPrevious)
        {
            // The same validate-then-redraw rule as OnInsertRecord, applied to an edited row.
            GridValidateErrorInfo valiErrorInfo = GManager.ValidateRowValues(rowIndex);
            if ((int)valiErrorInfo.ErrorCode != -1)
            {
                PreGridMsg.GetInstance().DisplayErrorMessage(valiErrorInfo, GManager);
                return false;
            }

            return ChartRedraw();
        }

        // OnRowDeleted
        private void OnRowDeleted(int rowIndex)
        {
            // The redraw result is ignored, because this callback returns nothing.
            ChartRedraw();
        }

        /// <summary>
        /// Checks every pasted cell before changing the grid. On the new-row line the paste must
        /// start in column 1, and each pasted row is inserted as a new record. Elsewhere, pasted
        /// values overwrite existing table cells starting at table row rowIndex - 1, so grid row 1
        /// is table row 0.
        /// </summary>
        private bool OnPasteClipboard(int rowIndex, int colIndex, DataTable dt)
        {
            var rowCnt = dt.Rows.Count;
            var colCnt = dt.Columns.Count;

            if (GManager.IsAddNew())
            {
                // 끝 입력 행 붙여넣기
                if (colIndex != 1) return false;

                // 타입 체크
                for (int iRow = 0; iRow < rowCnt; iRow++)
                {
                    for (int iCol = 0; iCol < colCnt; iCol++)
                    {
                        object value = dt.Rows[iRow][iCol];

                        // The time column rejects empty or non-numeric text, so the unique double
                        // time column only receives parseable values.
                        if (colIndex + iCol == 1)
                        {
                            if (DBNull.Value.Equals(value))
                            {
                                return false;
                            }
                            double dTmp = 0.0;
                            if (!double.TryParse(value.ToString(), out dTmp))
                            {
                                return false;
                            }
                        }

                        if (colIndex + iCol == 2)
                        {
                            // colIndex is 1 here, so column 2 is pasted column 1, which is the
                            // cell read. An empty cell gives empty text, which TryParse rejects.
                            value = dt.Rows[iRow][1];
                            double dTmp = 0.0;
                            if (!double.TryParse(value.ToString(), out dTmp))
                            {
                                return false;
                            }
                        }
                    }
                }

                DataRow dr = null;

                GManager.BeginUpdate();
                // Every exit from the insert loop unlocks the constraints and ends the update.
                // Rows inserted before a failing InsertRecord are not removed here.
                GManager.LockUniqueContraints();

                for (int iRow = 0; iRow < rowCnt; iRow++)
                {
                    dr = GManager.GetNewRow();
                    for (int iCol = 0; iCol < colCnt; iCol++)
                    {
                        dr[iCol] = dt.Rows[iRow][iCol];
                    }
                    if (!GManager.InsertRecord(dr))
                    {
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
                // 일반행 붙여넣기
                for (int iRow = 0; iRow < rowCnt; iRow++)
                {
                    for (int iCol = 0; iCol < colCnt; iCol++)
                    {
                        object value = dt.Rows[iRow][iCol];

                        if (colIndex + iCol == 1)
                        {
                            if (DBNull.Value.Equals(value))
                            {
                                return false;
                            }
                            double dTmp = 0.0;
                            if (!double.TryParse(value.ToString(), out dTmp))
                            {
                                return false;
                            }
                        }
                        else if (colIndex + iCol == 2)
                        {
                            double dTmp = 0.0;
                            // An empty value becomes empty text, which TryParse rejects, so empty
                            // value cells fail here as well.
                            if (!double.TryParse(value.ToString(), out dTmp)) return false;
                        }
                    }
                }

                GManager.BeginUpdate();
                GManager.LockUniqueContraints();

                // DataTable에 복사할 Row 를 붙여 넣는다.
                DataTable table = GManager.GetDataTable();
                // Rows and columns that fall outside the table are dropped. Pasting three rows at
                // grid row 5 into a six-row table writes table rows 4 and 5 and ignores the third
                // pasted row.
                for (int iRow = 0; iRow < rowCnt && rowIndex - 1 + iRow < table.Rows.Count; iRow++)
                {
                    for (int iCol = 0; iCol < colCnt && colIndex - 1 + iCol < table.Columns.Count; iCol++)
                    {
                        table.Rows[rowIndex - 1 + iRow][colIndex - 1 + iCol] = dt.Rows[iRow][iCol];
                    }
                }

                GManager.UnLockUniqueContraints();
                GManager.EndUpdate();
            }

            // The paste callback returns the redraw result, so a paste that leaves the chart
            // undrawable reports false.
            this.GManager.Refresh();
            this.GManager.EndEdit();

            return ChartRedraw();
        }
        #endregion
        #region Event Handling Methods
        // Event handling method for the HelpRequested event
        private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // Help is forwarded to the main form only when the DB is connected and a main form
            // exists. Otherwise the request is dropped.
            GTS2D_adp.DBAdapter adapter = GTS2D_adp.DBAdapter.GetDocPoint();

            if (adapter.isConnectDB())
            {
                GTS2D_adp.FormMainBase fm =  adapter.CtrlManager.FormMain;
                if (fm != null)
                {
                    fm.ExecuteOnlineHelp(sender, hlpevent);
                }
            }
        }
        #endregion Event Handling Methods

        //F.F.T
        private void chkFFT_CheckedChanged(object sender, EventArgs e)
        {
            // The transform changes the plotted data, not just the axes, so the whole chart is
            // rebuilt instead of the axis type being switched.
            ChartRedraw();
        }
    }
}
