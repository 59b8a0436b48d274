/*
 * Edits time-history function records kept in the document database. The form shows a list of
 * stored functions, a name box, either a time/value grid or a set of sine-wave parameters, and a
 * line chart of the result. Data2Dlg copies the shared record _data into the controls and Dlg2Data
 * copies them back; the Add, Modify and Delete buttons send _data or keys to dynaAdapter but leave
 * the list alone. The list follows the database through notifyUpdate, which replays buffered FTFC
 * commands into InsertItem, DeleteItem and ModifyItem. ApplyLanguage must run before
 * InitializeTable, because the localized axis titles become the grid's DataTable column names.
 */
using System;
using System.Windows.Forms;

using GTS2D_adp;
using MLib;
using MAF.UI.Forms.Grid;
using System.Collections.Generic;

using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Chart;
using Syncfusion.Drawing;
using MAF.UI.Forms.Chart;

using GTS2D_cmd;
using System.Data;
using System.Drawing.Drawing2D;
using TortaBex.Properties;
using gdbAdapter;

namespace TortaBex
{
    public partial class FLIPTHFunctionForm : SFormBase, DBUpdateConnector
    {
        /// <summary>
        /// Key of the record shown in the dialog. Values of 1 and up name a stored function, and 0
        /// means none, so Data2Dlg falls back to default values.
        /// </summary>
        private uint _selKey = 0;
        /// <summary>
        /// Localized time-axis title. The same string is the name of the grid's first DataTable
        /// column, so GetDataValue lookups by this title depend on it.
        /// </summary>
        private string sbXTitle = string.Empty;
        /// <summary>
        /// Localized acceleration-axis title, formatted with the current acceleration unit. It also
        /// names the grid's second DataTable column.
        /// </summary>
        private string sbYTitle = string.Empty;
        /// <summary>
        /// Working record shared by the whole form. Data2Dlg, Dlg2Data, the add and modify calls,
        /// and InsertItem, ModifyItem and InitList all read or overwrite it.
        /// </summary>
        private T_FTFC_CS _data = new T_FTFC_CS();
        private MAF.UI.Forms.Grid.GridPreManager _gridManager;
        private MAF.UI.Forms.Chart.ChartManager _chtManager;
        
        /// <summary>
        /// Axis range and tick interval for the chart. Both redraw methods pass this object to the
        /// chart manager and then update its Min, Max and Interval.
        /// </summary>
        private MinMaxInfo _chtMinMaxInfoX = new MinMaxInfo(0, 0, 0);
        private MinMaxInfo _chtMinMaxInfoY = new MinMaxInfo(0, 0, 0);
        private List<ChartSeries> _series = new List<ChartSeries>();

        /// <summary>
        /// Set while the code itself changes the list, so OnSelectedIndexChangedLstFunction does
        /// not reload the record from the database.
        /// </summary>
        bool _isListChanging = false;
        /// <summary>
        /// Set while Data2Dlg fills the six sine boxes, so each TextChanged event does not redraw
        /// the chart on half-loaded values.
        /// </summary>
        bool _isSineChanging = false;

        /// <summary>
        /// Key to preselect when the form loads; OnLoadForm uses it to highlight the matching list
        /// row.
        /// </summary>
        public uint SelKey
        {
            get { return _selKey; }
            set { _selKey = value; }
        }

        public T_FTFC_CS SelData
        {
            get { return _data; }
            set { _data = value; }
        }

        public MAF.UI.Forms.Grid.GridPreManager GManager
        {
            get { return _gridManager; }
            set { _gridManager = value; }
        }
    	
        /// <summary>
        /// The steps run in a fixed order. InitializeComponent creates the controls. ApplyLanguage
        /// sets sbXTitle and sbYTitle. InitializeTable then builds the grid's DataTable with those
        /// titles as column names. Swapping the last two steps would give the columns empty names.
        /// </summary>
        public FLIPTHFunctionForm()
        {
            InitializeComponent();

            this.ApplyLanguage();

            _gridManager = edgFuncGrid.GridManager;

            _chtManager = chtFunc.GetManager();

            InitializeTable();
        }
        #region Overrides

        /// <summary>
        /// Overrides the designer's Korean texts with localized strings. It also fills the two axis
        /// titles, which double as the grid's column names.
        /// </summary>
        protected override void ApplyLanguage()
        {
            this.columnHeader1.Text = TM._LS("IDS_NAME");

            this.lblName.Text = TM._LS("IDS_NAME");

            this.grpType.Text = TM._LS("IDS_DYNA_THFUNCTION_TYPE");
            this.rdoSine.Text = TM._LS("IDS_SINE_WAVE");
            this.rdoAccel.Text = TM._LS("IDS_EQ_WAVE");

            this.grpScale.Text = TM._LS("IDS_SCALE");
            this.rdoMaxValue.Text = TM._LS("IDS_MAXVALUE");
            this.rdoScale.Text = TM._LS("IDS_SCALE_FACTOR");

            this.btnAdd.Text = TM._LS("IDS_ADD");
            this.btnModify.Text = TM._LS("IDS_MODIFY");
            this.btnDelete.Text = TM._LS("IDS_DEL");
            this.btnClose.Text = TM._LS("IDS_CLOSE");

            this.btnEarthquake.Text = TM._LS("IDS_HISTORY_WAVE_");
            this.btnImport.Text = TM._LS("IDS_IMPORT2");
            this.btnExport.Text = TM._LS("IDS_EXPORT");
           
            this.grpSine.Text = TM._LS("IDS_SINE_WAVE_DATA");
            
            this.lblPhi.Text = TM._LS("IDS_PHI");
            
            this.lblMinTime.Text = TM._LS("IDS_MIN_TIME");
            this.lblMaxTime.Text = TM._LS("IDS_MAX_TIME");
            this.Text = TM._LS("IDS_EQ_FUNCTION");

            this.sbXTitle = TM._LS("IDS_DYNA_THFUNCTION_TIME_SEC");
            // The localized acceleration label is a format string, and the unit text of the
            // current unit system is inserted into it.
            this.sbYTitle = string.Format(TM._LS("IDS_ACCELERATION_"), cAdapter.GetUnitSystem(D_UNITSYS._ACCELERATION));
        }

        /// <summary>
        /// Called from OnLoadForm before Data2Dlg. It configures the chart, sets the unit types on
        /// the entry boxes, and fills the function list once.
        /// </summary>
        public override void InitCtrls()
        {
            _chtManager.SetChartTitleName("");
            _chtManager.EnableAutoPlotPoint(false);
            _chtManager.SetShowSymbol(false);
            _chtManager.SetEnableToolbar(false);
            _chtManager.ShowLegend(false);
            _chtManager.EnableTooltip(false);
            _chtManager.EnableContextMenu(false);
            _chtManager.EnableZoom(true);
            _chtManager.EnableEffectAutoHighlight(false);

            //Font
            ChartAxis hAxis = _chtManager.GetPrimaryXAxis();
            hAxis.Font = CommonParam.chartFont;

            hAxis = _chtManager.GetPrimaryYAxis();
            hAxis.Font = CommonParam.chartFont;

            //Color
            chtFunc.BackInterior = CommonParam.syncBrushChartBack;
            chtFunc.ChartArea.BackInterior = CommonParam.syncBrushChartBack;
            chtFunc.PrimaryXAxis.ForeColor = System.Drawing.Color.Black;
            chtFunc.PrimaryXAxis.LineType.ForeColor = System.Drawing.Color.Black;
            chtFunc.PrimaryYAxis.ForeColor = System.Drawing.Color.Black;
            chtFunc.PrimaryYAxis.LineType.ForeColor = System.Drawing.Color.Black;
            
            // The maximum-value box and its label follow the acceleration unit, while the scale
            // factor stays unitless.
            edtMaxValue.SetUnitType(D_UNITSYS._ACCELERATION);
            untMaxValue.SetUnitType(D_UNITSYS._ACCELERATION);
            edtScaling.SetUnitType(D_UNITSYS._NONE);

            // Among the sine parameters only the amplitude a3 carries the acceleration unit.
            // Frequency, phase, exponent L and the time limits are set unitless.
            edtA3.SetUnitType(D_UNITSYS._ACCELERATION);
            untA3.SetUnitType(D_UNITSYS._ACCELERATION);
            edtF.SetUnitType(D_UNITSYS._NONE);
            edtPhi.SetUnitType(D_UNITSYS._NONE);
            edtL.SetUnitType(D_UNITSYS._NONE);
            edtMinTime.SetUnitType(D_UNITSYS._NONE);
            edtMaxTime.SetUnitType(D_UNITSYS._NONE);

            ((System.ComponentModel.ISupportInitialize)pictureBox1).BeginInit();
            pictureBox1.Image = Resources.FlipSineExp1;
            ((System.ComponentModel.ISupportInitialize)pictureBox1).EndInit();
            InitList();
        }

        /// <summary>
        /// Loads the record for _selKey into _data and pushes it to the controls. If the key is 0
        /// or the lookup fails, the key is reset to 0 and _data gets its initial values. It ends
        /// with ChangeTHType, which picks the grid or the sine panel and redraws the chart.
        /// </summary>
        public override void Data2Dlg()
        {
            DBAdapter pCDB = DBAdapter.GetDocPoint();
            pCDB.isConnectDB();

            // A failed lookup sets _selKey to 0. The next check then turns that into a freshly
            // initialized record, not a partly filled one.
            if (_selKey > 0)
            {
                if (pCDB.dynaAdapter.GetFtfc(_selKey, _data) == false)
                {
                    _selKey = 0;
                }
            }

            if (_selKey < 1)
            {
                _data.Initialize();
            }

            txtName.Text = _data.strName;
            
            // nFuncType 0 means the acceleration grid and 1 means sine. nScaleMethod 0 means scale
            // factor and 1 means maximum value.
            rdoAccel.Checked = (_data.nFuncType == 0);
            rdoSine.Checked = (_data.nFuncType == 1);
            
            rdoScale.Checked = (_data.nScaleMethod == 0);
            rdoMaxValue.Checked = (_data.nScaleMethod == 1);
            
            edtScaling.Enabled = rdoScale.Checked;
            edtMaxValue.Enabled = rdoMaxValue.Checked;
            edtScaling.SetValue(_data.dScaleFactor);
            edtMaxValue.SetValue(_data.dMaxValue);

            // The flag stops OnTextChangedSineInfo from redrawing once for each box. ChangeTHType
            // below redraws a single time after all six values are in place.
            _isSineChanging = true;
            edtA3.SetValue(_data.dSinA3);
            edtF.SetValue(_data.dSinF);
            edtPhi.SetValue(_data.dSinPhi);
            edtL.SetValue(_data.dSinL);
            edtMinTime.SetValue(_data.dSinMinT);
            edtMaxTime.SetValue(_data.dSinMaxT);
            _isSineChanging = false;

            ChangeTHType();

            return;
        }

        /// <summary>
        /// Rebuilds _data from the controls and returns false if it cannot. This happens when a
        /// pending grid edit fails to save, or when a time or value cell is empty or not numeric.
        /// On failure _data has already been reset and is partly filled, so callers stop at that
        /// point.
        /// </summary>
        public override bool Dlg2Data()
        {
            // An open cell edit is committed first, so its value is included in the rows read
            // below.
            if (_gridManager.IsEditing())
            {
                if (_gridManager.SaveCurrentEditing() == false)
                {
                    return false;
                }
            }

            // Initialize clears the record, including the time and value lists. The loop below
            // appends to those lists, so without this reset the points would pile up on each call.
            _data.Initialize();

            _data.strName = txtName.Text;
            _data.nFuncType = (rdoAccel.Checked ? 0 : 1);
            _data.nScaleMethod = (rdoScale.Checked ? 0 : 1);
            _data.dScaleFactor = edtScaling.GetValue();
            _data.dMaxValue = edtMaxValue.GetValue();

            _data.dSinA3 = edtA3.GetValue();
            _data.dSinF = edtF.GetValue();
            _data.dSinPhi = edtPhi.GetValue();
            _data.dSinL = edtL.GetValue();
            _data.dSinMinT = edtMinTime.GetValue();
            _data.dSinMaxT = edtMaxTime.GetValue();

            double dTime = 0;
            double dValue = 0;
            object value;
            // Reads grid rows 1 through GetRowCount()-1, looking up each cell by the column
            // titles. Row 0 is not read, which matches the GetRowCount() < 2 check in
            // ChartRedraw4Accel.
            for (int i = 1; i < _gridManager.GetRowCount(); ++i)
            {
                value = this._gridManager.GetDataValue(i, sbXTitle);
                if (DBNull.Value.Equals(value))
                {
                    return false;
                }

                if (!double.TryParse(value.ToString(), out dTime))
                {
                    return false;
                }
                _data.aTime.Add(dTime);

                //value
                value = this._gridManager.GetDataValue(i, sbYTitle);
                if (DBNull.Value.Equals(value))
                {
                    return false;
                }

                if (!double.TryParse(value.ToString(), out dValue))
                {
                    return false;
                }
                _data.aValue.Add(dValue);
            }

            return true;
        }

        /// <summary>
        /// Only _BUFFER_AFTER hints are handled. All other hints return at once. The form receives
        /// these calls only between OnHandleCreated and OnHandleDestroyed.
        /// </summary>
        public void notifyUpdate(int lHint, int nDBID, int nCMD, bool bDirectDrawLabel)
        {
            if (lHint != D_UPDATE._BUFFER_AFTER)
            {
                return;
            }

            UpdateBuffer();
        }
        #endregion

        /// <summary>
        /// Replays the database's command buffer in order. The command and key arrays are indexed
        /// together. An add inserts a list row and a delete removes rows. A modify comes as an
        /// FTFC_MFD entry followed by an FTFC_MFS entry.
        /// </summary>
        private void UpdateBuffer()
        {
            DBAdapter pCDB = DBAdapter.GetDocPoint();
            if (pCDB == null)
            {
                return;
            }

            if (pCDB.NCurrentBufferSize < 1)
            {
                return;
            }

            uint newKey = 0, oldKey = 0;
            for (int i = 0; i < pCDB.NCurrentBufferSize; ++i)
            {
                int nCMD = pCDB.UpdateCommand[i];
                newKey = (uint)pCDB.UpdateKey[i];

                if (nCMD == D_CMD.FTFC_ADD)
                {
                    InsertItem(newKey);
                }
                else if (nCMD == D_CMD.FTFC_DEL)
                {
                    DeleteItem(newKey);
                }
                else if (nCMD == D_CMD.FTFC_MFS)
                {
                    // The MFD key is ModifyItem's oldKey and the MFS key its newKey. The list row
                    // whose stored key equals the first argument is the one that gets renamed.
                    this.ModifyItem(oldKey, newKey);
                    // Reset after use, so a later MFS that has no preceding MFD passes 0 as the
                    // old key.
                    oldKey = 0;
                }
                else if (nCMD == D_CMD.FTFC_MFD)
                {
                    oldKey = newKey;
                }
            }
        }

        /// <summary>
        /// Fetches the new record into _data and appends a row. The row's text is the name and
        /// SubItems[1] is the key. This overwrites the dialog's working record, but the controls
        /// are not refreshed. If the database is not connected or the fetch fails, nothing is
        /// added.
        /// </summary>
        private void InsertItem(uint key)
        {
            DBAdapter pDB = DBAdapter.GetDocPoint();

            if (pDB.isConnectDB() == false)
            {
                return;
            }

            if (pDB.dynaAdapter.GetFtfc(key, _data) == false)
            {
                return;
            }

            ListViewItem temp = new ListViewItem();

            temp.Text = _data.strName;
            temp.SubItems.Add(key.ToString());

            lstFunction.Items.Add(temp);

            lstFunction.EnsureVisible(lstFunction.Items[lstFunction.Items.Count - 1].Index);
        }

        /// <summary>
        /// Removes every row whose stored key equals key, then selects a neighbour. The selection
        /// is not suppressed, so it fires OnSelectedIndexChangedLstFunction and loads that record.
        /// </summary>
        private void DeleteItem(uint key)
        {
            int iCount = lstFunction.Items.Count;

            if (iCount < 1)
            {
                return;
            }

            List<int> listIndex = new List<int>();

            uint temp = 0;

            for (int ii = 0; ii < lstFunction.Items.Count; ++ii)
            {
                if (uint.TryParse(lstFunction.Items[ii].SubItems[1].Text, out temp))
                {
                    if (key == temp)
                    {
                        listIndex.Add(ii);
                    }
                }
            }

            // Indices were collected in ascending order, so they are removed from the back. That
            // way earlier indices still point at the right rows.
            for (int ii = listIndex.Count - 1; ii >= 0; --ii)
            {
                lstFunction.Items.RemoveAt(listIndex[ii]);
            }

            lstFunction.Update();
            
            // Clearing the old selection would raise selection events. The flag makes the handler
            // ignore them.
            _isListChanging = true;
            foreach (ListViewItem item in lstFunction.Items)
            {
                item.Selected = false;
            }
            _isListChanging = false;
            
            int selIndex = -1;

            // Selects the row that moved into the first removed slot, or else the last row.
            // Example: with 5 rows, deleting index 2 leaves 4, and since 2 < 3, index 2 (formerly
            // row 3) is selected. Deleting index 4 of 5 gives 4 < 3, which is false, so index 3 is
            // selected.
            if (listIndex.Count > 0 && lstFunction.Items.Count > 0)
            {
                if (listIndex[0] < lstFunction.Items.Count - 1)
                {
                    selIndex = listIndex[0];
                }
                else
                {
                    selIndex = lstFunction.Items.Count - 1;
                }
            }

            if (selIndex >= 0)
            {
                lstFunction.Items[selIndex].Selected = true;
                lstFunction.EnsureVisible(selIndex);
            }
        }

        /// <summary>
        /// Finds rows whose stored key equals oldKey. It reloads the record under newKey into _data
        /// and writes the new name and key into the row, so later deletes and modifies match the
        /// new key. If the fetch fails, the row is left as it was.
        /// </summary>
        private void ModifyItem(uint oldKey, uint newKey)
        {
            DBAdapter pDB = DBAdapter.GetDocPoint();

            if (pDB.isConnectDB() == false)
            {
                return;
            }

            uint temp = 0;

            for (int i = 0; i < lstFunction.Items.Count; ++i)
            {
                if (uint.TryParse(lstFunction.Items[i].SubItems[1].Text, out temp))
                {
                    if (oldKey == temp)
                    {
                        if (pDB.dynaAdapter.GetFtfc(newKey, _data) == true)
                        {
                            lstFunction.Items[i].Text = _data.strName;
                            lstFunction.Items[i].SubItems[1].Text = newKey.ToString();
                            lstFunction.EnsureVisible(i);
                        }
                    }
                }
            }

            lstFunction.Update();
        }

        #region Private Methods

        /// <summary>
        /// Wires the grid manager's callbacks for validation errors, inserts, edits, row deletion
        /// and paste, then builds the table. Columns 1 and 2 are right-aligned double text boxes
        /// shown with four decimals, and the header row is 50 pixels high. Editing a cell re-sorts
        /// the grid.
        /// </summary>
        private void InitializeTable()
        {
            //Validate Wthin Row
            _gridManager.ValidateError = new GridPreManager._DValidateError(OnValidateError);

            //Validate inserted Row
            _gridManager.INSRecord = new GridPreManager._DInsertRecord(OnInsertRecord);

            //Validate Modified Row
            _gridManager.MODRecord = new GridPreManager._DModifyRecord(OnModifyRecord);

            _gridManager.RowDeleted = new GridPreManager._DRowDeleted(OnRowDeleted);

            _gridManager.PasteClipboard = new GridPreManager._DPasteClipboard(OnPasteClipboard);

            // Must run before the styles and formats below, since they apply to the columns this
            // call creates.
            SetTableData();

            _gridManager.AllowDragSelectedCols(false);
            _gridManager.ResizeColsBehavior(GridResizeCellsBehavior.None);

            List<GridRangeStyle> rangeStyles = new List<GridRangeStyle>();
            GridRangeStyle rangeStyle;
            GridStyleHelper.MakeTextBoxCellType_Right(out rangeStyle, GridRangeInfo.Cols(1, 2), typeof(double));
            rangeStyles.Add(rangeStyle);

            _gridManager.SetGridRangeStyles(rangeStyles);

            List<GridColWidth> colWidthList = new List<GridColWidth>();

            colWidthList.Add(new GridColWidth(0, 30));
            colWidthList.Add(new GridColWidth(1, 90));
            colWidthList.Add(new GridColWidth(2, 90));

            _gridManager.SetColWidthInfo(colWidthList);

            List<GridRowHeight> rowHeightList = new List<GridRowHeight>();
            rowHeightList.Add(new GridRowHeight(0, 50));

            _gridManager.SetRowHeightInfo(rowHeightList);

            _gridManager.SetColumnCellFormat(1, "0.0000");
            _gridManager.SetColumnCellFormat(2, "0.0000");

            _gridManager.SetPreOrderList(1, 0);
            
            //set data source for sorting
            _gridManager.InitializeHeaderDataForSort();

            _gridManager.SortAfterCellValueChanged(true);
        }

        /// <summary>
        /// Adds one row per stored function key, fetching each record into _data to get its name.
        /// The list is not cleared first, so it relies on running once from InitCtrls. After the
        /// loop, _data holds the last fetched record until Data2Dlg replaces it.
        /// </summary>
        private void InitList()
        {
            DBAdapter pCDB = DBAdapter.GetDocPoint();
            pCDB.isConnectDB();

            // Get Function keys
            uint[] bc_key = null;
            int iCount = pCDB.dynaAdapter.GetFtfcKeyList(out bc_key);

            if (iCount > 0)
            {
                ListViewItem temp = new ListViewItem();

                _isListChanging = true;
                foreach (uint key in bc_key)
                {
                    _data.Initialize();
                    pCDB.dynaAdapter.GetFtfc(key, _data);

                    temp = new ListViewItem();
                    temp.Text = _data.strName;
                    temp.SubItems.Add(key.ToString());

                    lstFunction.Items.Add(temp);
                }
                _isListChanging = false;
            }
        }

        /// <summary>
        /// Replaces every grid row with the pairs in _data.aTime and _data.aValue by index. It is
        /// used after loading, importing or reading an earthquake record. Any unsaved grid edits
        /// are discarded. The current cell is then moved to the first data cell.
        /// </summary>
        private void InitGrid()
        {
            DataTable dt = this._gridManager.GetDataTable();

            this._gridManager.BeginUpdate();

            dt.Clear();

            DataRow newRow;

            for (int i = 0; i < _data.aTime.Count; ++i)
            {
                newRow = dt.NewRow();

                newRow[0] = _data.aTime[i];
                newRow[1] = _data.aValue[i];
                dt.Rows.Add(newRow);
            }
            this._gridManager.EndUpdate();
            this._gridManager.Refresh();

            this._gridManager.CurrentCellMoveTo(1, 1);
        }

        /// <summary>
        /// Both columns are non-null doubles that default to 0.0. The time column is Unique, so the
        /// DataTable rejects two rows with the same time. OnPasteClipboard locks these constraints
        /// during a bulk paste.
        /// </summary>
        private void SetTableData()
        {
            DataTable dt = new DataTable("THFunction");

            DataColumn dcItem;

            dcItem = dt.Columns.Add(sbXTitle);
            dcItem.DataType = typeof(double);
            dcItem.DefaultValue = 0.0;
            dcItem.AllowDBNull = false;
            dcItem.Unique = true;

            dcItem = dt.Columns.Add(sbYTitle);
            dcItem.DataType = typeof(double);
            dcItem.DefaultValue = 0.0;
            dcItem.AllowDBNull = false;

            _gridManager.SetDataTable(dt);
        }

        /// <summary>
        /// Chooses the chart source from the type radio buttons: the sine formula or the grid rows.
        /// </summary>
        private bool ChartRedraw()
        {
            if (rdoSine.Checked)
            {
                return ChartRedraw4Sine();
            }
            return ChartRedraw4Accel();
        }

        /// <summary>
        /// Samples the sine function and draws it. It returns false without changing the chart when
        /// the form is not in sine mode, when f is 0 or less, when L is negative, or when the
        /// minimum time is not below the maximum.
        /// </summary>
        private bool ChartRedraw4Sine()
        {
            if (rdoSine.Checked == false)
            {
                return false;
            }

            double sinA3 = edtA3.GetValue();
            double sinF = edtF.GetValue();
            double sinPhi = edtPhi.GetValue();
            double sinL = edtL.GetValue();
            double minT = edtMinTime.GetValue();
            double maxT = edtMaxTime.GetValue();

            if (sinF <= 0 )
            {
                return false;
            }

            if (sinL < 0 )
            {
                return false;
            }
            
            if (minT >= maxT)
            {
                return false;
            }
            
            // 500 samples spaced (maxT - minT) / 500 apart. Example: minT 0 and maxT 10 give an
            // interval of 0.02. The last index, 499, would land on 9.98, so it is pinned to maxT.
            int iCount = 500;
            double interval = (maxT - minT) / iCount;
            
            _chtManager.SetPrimaryXAxisValueType(MAFChartValueType.Double, _chtMinMaxInfoX);
            _chtManager.SetPrimaryYAxisValueType(MAFChartValueType.Double, _chtMinMaxInfoY);
            
            ChartSeries series = new ChartSeries();
            series.Type = ChartSeriesType.Line;
            series.Style.Border.Width = 2;
            series.Style.Interior = CommonParam.syncBrushChartLine;
           
            _series.Clear();

            double dMaxX = double.MinValue;
            double dMinX = double.MaxValue;
            double dMaxY = double.MinValue;
            double dMinY = double.MaxValue;
            double valueX = 0, valueY = 0;
            for (int i = 0; i < iCount; ++i)
            {
                valueX = minT + interval * i;
                if (i == iCount - 1)
                {
                    valueX = maxT;
                }

                // y = a3 · sin(2π f t + φ in radians)^L, with φ entered in degrees. Example: a3 2,
                // f 1, φ 90, L 1 at t 0 gives 2 · sin(π/2) = 2.
                valueY = sinA3 * Math.Pow(Math.Sin(2 * Math.PI * sinF * valueX + sinPhi * Math.PI / 180.0),sinL);
                
                dMaxX = Math.Max(dMaxX, valueX);
                dMinX = Math.Min(dMinX, valueX);
                dMaxY = Math.Max(dMaxY, valueY);
                dMinY = Math.Min(dMinY, valueY);
                series.Points.Add(valueX, valueY);
            }
                             
            _series.Add(series);
            
            _chtManager.ChartSeriesClear();
            _chtManager.SetXAxisPlotPoint(2);
            _chtManager.SetYAxisPlotPoint(2);
            _chtManager.SetChartAxisTitleName(sbXTitle, sbYTitle);
            
            // If the series cannot be set, the axis range keeps its previous values.
            if (_chtManager.SetSeriesData(_series) == false)
            {
                return false;
            }
            
            _chtMinMaxInfoX.Min = dMinX;
            _chtMinMaxInfoX.Max = dMaxX;
            _chtMinMaxInfoY.Min = dMinY;
            _chtMinMaxInfoY.Max = dMaxY;
            
            // The tick interval is the largest of |max|, |min| and the span, divided by 10 for X
            // and by 15 for Y. Example: X from 0 to 20 gives 20 / 10 = 2. Y from -3 to 5 gives
            // max(5, 8) / 15 ≈ 0.53.
            double temp = Math.Max(Math.Abs(dMaxX), Math.Abs(dMinX));
            temp = Math.Max(temp, dMaxX - dMinX);
            _chtMinMaxInfoX.Interval = temp / 10.0;
            
            temp = Math.Max(Math.Abs(dMaxY), Math.Abs(dMinY));
            temp = Math.Max(temp, dMaxY - dMinY);
            _chtMinMaxInfoY.Interval = temp / 15.0;
            
            _chtManager.SetChartAxisMinMaxInfo(_chtMinMaxInfoX, _chtMinMaxInfoY);
            
            return true;
        }

        /// <summary>
        /// Draws the grid rows as a line, following the same range and interval steps as the sine
        /// version. It returns false when not in acceleration mode, when there are fewer than two
        /// grid rows, or when any cell is empty or not numeric.
        /// </summary>
        private bool ChartRedraw4Accel()
        {
            if (rdoAccel.Checked == false)
            {
                return false;
            }

            if (_gridManager.GetRowCount() < 2)
            {
                return false;
            }

            _chtManager.SetPrimaryXAxisValueType(MAFChartValueType.Double, _chtMinMaxInfoX);
            _chtManager.SetPrimaryYAxisValueType(MAFChartValueType.Double, _chtMinMaxInfoY);

            ChartSeries series = new ChartSeries();
            series.Type = ChartSeriesType.Line;
            series.Style.Border.Width = 2;
            series.Style.Interior = CommonParam.syncBrushChartLine;
            
            _series.Clear();

            double dX = 0.0, dY = 0.0;
            double dMaxX = double.MinValue;
            double dMinX = double.MaxValue;
            double dMaxY = double.MinValue;
            double dMinY = double.MaxValue;

            object value;
            for (int i = 1; i < _gridManager.GetRowCount(); ++i)
            {
                value = this._gridManager.GetDataValue(i, sbXTitle);
                if (DBNull.Value.Equals(value))
                {
                    return false;
                }

                if (!double.TryParse(value.ToString(), out dX))
                {
                    return false;
                }

                //value
                value = this._gridManager.GetDataValue(i, sbYTitle);
                if (DBNull.Value.Equals(value))
                {
                    return false;
                }

                if (!double.TryParse(value.ToString(), out dY))
                {
                    return false;
                }
                dMaxX = Math.Max(dMaxX, dX);
                dMinX = Math.Min(dMinX, dX);
                dMaxY = Math.Max(dMaxY, dY);
                dMinY = Math.Min(dMinY, dY);
                series.Points.Add(dX, dY);
            }

            _series.Add(series);

            _chtManager.ChartSeriesClear();
            _chtManager.SetXAxisPlotPoint(2);
            _chtManager.SetYAxisPlotPoint(2);
            _chtManager.SetChartAxisTitleName(sbXTitle, sbYTitle);

            if (_chtManager.SetSeriesData(_series) == false)
            {
                return false;
            }

            _chtMinMaxInfoX.Min = dMinX;
            _chtMinMaxInfoX.Max = dMaxX;
            _chtMinMaxInfoY.Min = dMinY;
            _chtMinMaxInfoY.Max = dMaxY;

            double ttt = Math.Max(Math.Abs(dMaxX), Math.Abs(dMinX));
            ttt = Math.Max(ttt, dMaxX - dMinX);
            _chtMinMaxInfoX.Interval = ttt / 10.0;

            ttt = Math.Max(Math.Abs(dMaxY), Math.Abs(dMinY));
            ttt = Math.Max(ttt, dMaxY - dMinY);
            _chtMinMaxInfoY.Interval = ttt / 15.0;

            _chtManager.SetChartAxisMinMaxInfo(_chtMinMaxInfoX, _chtMinMaxInfoY);
            
            return true;
        }

        #endregion

        /// <summary>
        /// The grid and the sine group share the same position and size, so exactly one of them is
        /// shown. Entering acceleration mode refills the grid from _data. The Import, Export and
        /// history buttons and the scaling group are enabled only in that mode.
        /// </summary>
        private void ChangeTHType()
        {
            if (rdoAccel.Checked)
            {
                grpSine.Hide();
                edgFuncGrid.Show();
                InitGrid();
            }
            else
            {
                edgFuncGrid.Hide();
                grpSine.Show();
            }
            
            btnEarthquake.Enabled = rdoAccel.Checked;
            btnImport.Enabled = rdoAccel.Checked;
            btnExport.Enabled = rdoAccel.Checked;

            // Scaling, import, export and historic earthquakes apply only to acceleration data.
            grpScale.Enabled = rdoAccel.Checked;

            ChartRedraw();
        }

        /// <summary>
        /// Registers with NotifyCtrl once a window handle exists, so notifyUpdate calls arrive only
        /// while the form can show them. The disconnect in OnHandleDestroyed ends them.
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

        #region Event Handler

        /// <summary>
        /// InitCtrls must run first so that the list is filled. Then Data2Dlg loads _selKey, and
        /// the row with that stored key is selected, which triggers another load through the
        /// selection handler.
        /// </summary>
        private void OnLoadForm(object sender, EventArgs e)
        {
            InitCtrls();
            Data2Dlg();

            if (_selKey > 0)
            {
                // The item is matched on the key stored in SubItems[1].
                ListViewItem selItem = null;
                foreach (ListViewItem item in lstFunction.Items)
                {
                    if (item.SubItems[1].Text == _selKey.ToString())
                    {
                        selItem = item;
                        break;
                    }
                }
                selItem.Selected = true;
                selItem.EnsureVisible();
            }
        }

        private void OnClickedRdoTHType(object sender, EventArgs e)
        {
            ChangeTHType();
        }

        /// <summary>
        /// Only the box that belongs to the chosen scaling method can be edited.
        /// </summary>
        private void OnClickedRdoScaling(object sender, EventArgs e)
        {
            edtScaling.Enabled = rdoScale.Checked;
            edtMaxValue.Enabled = rdoMaxValue.Checked;
        }

        /// <summary>
        /// The list row is not added here. InsertItem adds it when an FTFC_ADD command comes back
        /// through notifyUpdate. On success the name box is selected, ready for the next entry.
        /// </summary>
        private void OnClickedBtnAdd(object sender, EventArgs e)
        {
            if (Dlg2Data() == false)
            {
                return;
            }

            DBAdapter pCDB = DBAdapter.GetDocPoint();
            pCDB.isConnectDB();
            
            if (pCDB.dynaAdapter.AddFtfc(_data) == true)
            {
                txtName.Focus();
                txtName.SelectAll();
            }
        }

        /// <summary>
        /// The key is looked up from the selected row's name, not from its SubItems[1] key. The
        /// renamed row is updated later by the MFD/MFS pair in UpdateBuffer.
        /// </summary>
        private void OnClickedBtnModify(object sender, EventArgs e)
        {
            if (lstFunction.SelectedItems.Count < 1)
            {
                MessageBox.Show(TM._LS("IDS_LIST_ERROR_NOITEM"), DBAdapter.GetProductName());
                return;
            }

            if (Dlg2Data() == false)
            {
                return;
            }

            DBAdapter pCDB = DBAdapter.GetDocPoint();
            pCDB.isConnectDB();
            
            _selKey = pCDB.dynaAdapter.GetFtfcKey(lstFunction.SelectedItems[0].Text);
            pCDB.dynaAdapter.ModifyFtfc(_selKey, _data);
        }

        /// <summary>
        /// Resolves the key of every selected row by name, skips any key below 1, and deletes them
        /// all in one call. The rows are removed when FTFC_DEL commands return through
        /// notifyUpdate.
        /// </summary>
        private void OnClickedBtnDelete(object sender, EventArgs e)
        {
            if (lstFunction.SelectedItems.Count < 1)
            {
                MessageBox.Show(TM._LS("IDS_LIST_ERROR_NOITEM"), DBAdapter.GetProductName());
                return;
            }

            DBAdapter pCDB = DBAdapter.GetDocPoint();
            pCDB.isConnectDB();

            List<uint> delKeys = new List<uint>();
            uint data_key;
            foreach (ListViewItem item in lstFunction.SelectedItems)
            {
                data_key = pCDB.dynaAdapter.GetFtfcKey(item.Text);
                if (data_key >= 1)
                {
                    delKeys.Add(data_key);
                }
            }

            pCDB.dynaAdapter.DelFtfc(delKeys.ToArray());
        }

        /// <summary>
        /// On OK, the imported time and value lists replace those in _data. The file name becomes
        /// the function name only when the name box is empty. The grid and chart are then refreshed
        /// from _data.
        /// </summary>
        private void OnClickedBtnImport(object sender, EventArgs e)
        {
            FLIPImportFTFCForm frm = new FLIPImportFTFCForm();
            frm.SetInitPos(MFormBaseInitPos.Follow, 0, 0, false);
            if (frm.ShowDialog(this) == DialogResult.OK)
            {
                _data.aTime = frm.Time;
                _data.aValue = frm.Value;

                if (txtName.Text == string.Empty)
                {
                    txtName.Text = frm.FileName;
                    txtName.Focus();
                    txtName.SelectAll();
                }

                InitGrid();
                ChartRedraw();
            }
        }

        /// <summary>
        /// Dlg2Data runs first so that the current grid contents reach _data. Any invalid cell
        /// stops the export before the dialog opens.
        /// </summary>
        private void OnClickedBtnExport(object sender, EventArgs e)
        {
            if (Dlg2Data() == false)
            {
                return;
            }

            FLIPExportFTFCForm subDlg = new FLIPExportFTFCForm();
            subDlg.SetInitPos(MFormBaseInitPos.Follow, 0, 0, false);
            subDlg.Time = _data.aTime;
            subDlg.Value = _data.aValue;
            
            subDlg.ShowDialog(this);
        }

        /// <summary>
        /// Reads the chosen earthquake file into _data's time and value lists using the dialog's
        /// SCALE and AMPLI values. The name, grid and chart are refreshed only when the read
        /// reports more than 0.
        /// </summary>
        private void OnClickedBtnHistory(object sender, EventArgs e)
        {
            EarthquakeForm frmEarthquake = new EarthquakeForm();
            frmEarthquake.SetInitPos(MFormBaseInitPos.Follow, 0, 0, false);
            if (frmEarthquake.ShowDialog(this) == DialogResult.OK)
            {
				if (CDynaAdapter.ReadTHEQData(frmEarthquake.FilePath, frmEarthquake.SCALE, frmEarthquake.AMPLI, _data.aTime, _data.aValue) > 0)
				{
					Cursor.Current = Cursors.WaitCursor;
                    
					txtName.Text = frmEarthquake.EqName;
                    
					InitGrid();
					ChartRedraw();
				}
            }
        }

        /// <summary>
        /// Ignored while the code changes the list itself, and when nothing is selected. Otherwise
        /// it looks up the first selected row's key by name and reloads the dialog.
        /// </summary>
        private void OnSelectedIndexChangedLstFunction(object sender, EventArgs e)
        {
            if (_isListChanging)
            {
                return;
            }

            if (lstFunction.SelectedItems.Count == 0)
            {
                return;
            }

            DBAdapter pCDB = DBAdapter.GetDocPoint();
            pCDB.isConnectDB();

            _selKey = pCDB.dynaAdapter.GetFtfcKey(lstFunction.SelectedItems[0].Text);
            Data2Dlg();
        }

        /// <summary>
        /// Closing returns Cancel. Adds, modifies and deletes have already gone to the database
        /// through their own buttons.
        /// </summary>
        private void OnClickedBtnClose(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        //grid
        #region Grid Event Handler

        private void OnValidateError(GridValidateErrorInfo errorInfo)
        {
            PreGridMsg.GetInstance().DisplayErrorMessage(errorInfo, _gridManager);
        }

        /// <summary>
        /// Validates the new row. On an error it shows the message and returns false. Otherwise it
        /// returns whether the chart could be redrawn with the row included.
        /// </summary>
        private bool OnInsertRecord(int rowIndex)
        {
            GridValidateErrorInfo errorInfo = _gridManager.ValidateRowValues(rowIndex);
            if (errorInfo.ErrorCode != GridValidateErrorInfo.enError.none)
            {
                PreGridMsg.GetInstance().DisplayErrorMessage(errorInfo, _gridManager);
                return false;
            }

            return ChartRedraw();
        }

        /// <summary>
        /// Uses the same validate-then-redraw rule as OnInsertRecord, applied to an edited row.
        /// </summary>
        private bool OnModifyRecord(int rowIndex, object DBKeyPrevious)
        {
            GridValidateErrorInfo errorInfo = _gridManager.ValidateRowValues(rowIndex);
            if (errorInfo.ErrorCode != GridValidateErrorInfo.enError.none)
            {
                PreGridMsg.GetInstance().DisplayErrorMessage(errorInfo, _gridManager);
                return false;
            }

            return ChartRedraw();
        }

        private void OnRowDeleted(int rowIndex)
        {
            ChartRedraw();
        }

        /// <summary>
        /// Checks every pasted value before any is written. Column 1 must be non-null and numeric,
        /// and column 2 must be numeric. Returns false at the first bad value and writes nothing.
        /// Unique constraints are locked while writing, so rows with equal times can exist partway
        /// through.
        /// </summary>
        private bool OnPasteClipboard(int rowIndex, int colIndex, DataTable dt)
        {
            if (_gridManager.IsAddNew())
            {
                // On the new-record row, only a paste that starts at the time column is accepted.
                if (colIndex != 1)
                {
                    return false;
                }

                int rCnt = dt.Rows.Count;
                int cCnt = dt.Columns.Count;

                object value;
                double temp;
                for (int i = 0; i < rCnt; i++)
                {
                    for (int j = 0; j < cCnt; j++)
                    {
                        value = dt.Rows[i][j];
                        if (colIndex + j == 1)
                        {
                            if (DBNull.Value.Equals(value))
                            {
                                return false;
                            }
                            else if (!double.TryParse(value.ToString(), out temp))
                            {
                                return false;
                            }
                        }
                        else if (colIndex + j == 2)
                        {
                            value = dt.Rows[i][1];
                            if (!double.TryParse(value.ToString(), out temp))
                            {
                                return false;
                            }
                        }
                    }
                }

                DataRow dr = null;

                _gridManager.BeginUpdate();
                _gridManager.LockUniqueContraints();

                // Each pasted row becomes a new record. If an insert fails, the update is ended
                // and false is returned. Rows inserted before it stay in the grid.
                for (int i = 0; i < rCnt; i++)
                {
                    dr = _gridManager.GetNewRow();
                    for (int j = 0; j < cCnt; j++)
                    {
                        dr[j] = dt.Rows[i][j];
                    }
                    if (!_gridManager.InsertRecord(dr))
                    {
                        _gridManager.EndUpdate();
                        return false;
                    }

                }

                _gridManager.UnLockUniqueContraints();
                _gridManager.EndUpdate();
            }
            else
            {
                int rCnt = dt.Rows.Count;
                int cCnt = dt.Columns.Count;

                object value;
                double temp;
                for (int i = 0; i < rCnt; i++)
                {
                    for (int j = 0; j < cCnt; j++)
                    {
                        value = dt.Rows[i][j];
                        if (colIndex + j == 1)
                        {
                            if (DBNull.Value.Equals(value))
                            {
                                return false;
                            }
                            else if (!double.TryParse(value.ToString(), out temp))
                            {
                                return false;
                            }
                        }
                        else
                        {
                            if (colIndex + j == 2)
                            {
                                if (!double.TryParse(value.ToString(), out temp))
                                {
                                    return false;
                                }
                            }
                        }
                    }
                }

                _gridManager.BeginUpdate();
                _gridManager.LockUniqueContraints();

                DataTable dtCurrent = _gridManager.GetDataTable();

                for (int i = 0; i < rCnt; i++)
                {
                    for (int j = 0; j < cCnt; j++)
                    {
                        // Grid rows and columns count from 1, and DataTable indices from 0.
                        // Example: pasting 2 rows at grid row 3, column 2 writes DataTable rows 2
                        // and 3, column 1.
                        dtCurrent.Rows[rowIndex - 1 + i][colIndex - 1 + j] = dt.Rows[i][j];
                    }
                }
                
                _gridManager.UnLockUniqueContraints();
                _gridManager.EndUpdate();
            }

            _gridManager.Refresh();

            _gridManager.EndEdit();
            return ChartRedraw();
        }

        #endregion

        /// <summary>
        /// Passes the help request to the main form when the database is connected and a main form
        /// exists.
        /// </summary>
        private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            DBAdapter pCDB = DBAdapter.GetDocPoint();

            if (pCDB.isConnectDB() == false)
            {
                return;
            }

            FormMainBase pfrmMainBase = pCDB.CtrlManager.FormMain;
            if (pfrmMainBase != null)
            {
                pfrmMainBase.ExecuteOnlineHelp(sender, hlpevent);
            }
        }

        #endregion

        /// <summary>
        /// Redraws on every change to a sine box, except during Data2Dlg's bulk load.
        /// ChartRedraw4Sine itself does nothing outside sine mode or on invalid parameters.
        /// </summary>
        private void OnTextChangedSineInfo(object sender, EventArgs e)
        {
            if (_isSineChanging)
            {
                return;
            }

            ChartRedraw4Sine();
        }
    }
}
