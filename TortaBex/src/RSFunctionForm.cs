/*
 * Edits a stored list of spectrum functions using four parts: a list view of names, a two-column
 * period/value grid, a line chart drawn from that grid, and fields for type, scaling, damping and
 * gravity. Selecting a list entry loads that function through DB.dynaAdapter into SelData, and
 * Data2Dlg copies it into the controls. Add and Modify go the other way: Dlg2Data fills SelData
 * and the adapter receives it. The buttons never edit the list view themselves; it changes only
 * when notifyUpdate reports buffered add, delete or modify commands. The grid callbacks redraw the
 * chart after each accepted edit, and the Y column's name is rebuilt whenever a type radio is
 * clicked.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using MAF.UI.Forms.Grid;
using MAF.UI.Forms.Chart;

using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Chart;
using Syncfusion.Drawing;

using GTS2D_adp;
using GTS2D_cmd;

using gdbAdapter;

namespace TortaBex
{
    /// <summary>
    /// Implements DBUpdateConnector so it can be registered with NotifyCtrl while its window handle
    /// exists. SelData is one shared buffer: Data2Dlg, Dlg2Data, InitList, InsertItem and
    /// ModifyItem all load into it or write through the same object.
    /// </summary>
    public class RSFunctionForm : SFormBase, DBUpdateConnector
    {
        #region Member Variables
        /// <summary>
        /// Key of the function shown in the dialog. Values below 1 mean no stored function, and
        /// Data2Dlg then shows an initialized SelData.
        /// </summary>
        private uint _selKey = 0;
        /// <summary>
        /// Working copy of one function's data. The list-building and notification methods also use
        /// it as a load target, so after any of them it holds the last function they read.
        /// </summary>
        private T_SPFC_CS _selData = new T_SPFC_CS();
        /// <summary>
        /// Grid manager of edgFuncGrid, assigned in the constructor. Every cell read in this form
        /// goes by column name, so it depends on sbXTitle and sbYTitle matching the current
        /// DataTable column names.
        /// </summary>
        private GridPreManager _gridManager = null;
        /// <summary>
        /// Chart manager of chtFunc, taken once in the constructor.
        /// </summary>
        private ChartManager _chtManager = null;

        private string[] orgGridTitle = new string[] { TM._LS("IDS_CYCLE"),        // #0 - X
													   TM._LS("IDS_DYNA_RSFUNCTION_SPECTRULDATA")     // #1 - Y
													  };
        /// <summary>
        /// Serves both as the X column header and as the column name GetDataValue looks cells up
        /// by. It is never reassigned after construction.
        /// </summary>
        private string sbXTitle = TM._LS("IDS_DYNA_PERIOD2");
        /// <summary>
        /// Y column header and lookup name. UpdateGridHeaderByRadio replaces it with a
        /// unit-suffixed title before each table is built, so cell reads must use the current value
        /// rather than a saved copy.
        /// </summary>
        private string sbYTitle = TM._LS("IDS_DYNA_RSFUNCTION_SPECTRULDATA");

        /// <summary>
        /// Last design-spectrum database choice. It is passed to DesignSpectrumForm and replaced by
        /// the user's choice when that dialog returns OK, so the next opening starts from that
        /// choice.
        /// </summary>
        private int _nDesignSpecType = 3;

        // Chart
        private MinMaxInfo _chtMinMaxInfoX = new MinMaxInfo(0, 0, 0);
        /// <summary>
        /// Axis ranges and tick intervals, for X above and Y here, written by ChartRedraw. The
        /// log-scale checkboxes reuse these stored objects, so toggling a checkbox shows the range
        /// of the last successful redraw.
        /// </summary>
        private MinMaxInfo _chtMinMaxInfoY = new MinMaxInfo(0, 0, 0);
        /// <summary>
        /// Holds the single line series handed to the chart manager; it is cleared and refilled on
        /// every redraw.
        /// </summary>
        private List<ChartSeries> _series = new List<ChartSeries>();

        // List
        private bool _isListChanging = false;

        #endregion /Member Variables

        #region Properties
        public uint SelKey
        {
            get { return _selKey; }
            set { _selKey = value; }
        }

        public T_SPFC_CS SelData
        {
            get { return _selData; }
            set { _selData = value; }
        }

        public GridPreManager GManager
        {
            get { return _gridManager; }
            set { _gridManager = value; }
        }
        #endregion /Properties

        #region Constructor & Destructor
        /// <summary>
        /// Order matters here. The managers exist only after InitializeComponent, and
        /// InitializeTable needs GManager. InitializeTable builds the table while rdoNormal still
        /// has its designer Checked state, so the first Y column title uses the
        /// normalized-acceleration form.
        /// </summary>
        public RSFunctionForm()
        {
            InitializeComponent();
            ApplyLanguage();

            GManager = this.edgFuncGrid.GridManager;
            _chtManager = this.chtFunc.GetManager();

            InitializeTable();
        }

        ~RSFunctionForm()
        {
        }
        #endregion /Constructor & Destructor

        #region Methods
        /// <summary>
        /// Language에 맞게 인터페이스를 변경한다.
        /// </summary>
        protected override void ApplyLanguage()
        {
            // Control.
            this.columnHeader1.Text = TM._LS("IDS_NAME");
            this.lblName.Text = TM._LS("IDS_NAME");
            this.btnImport.Text = TM._LS("IDS_IMPORT2");
            this.btnSpectrum.Text = TM._LS("IDS_DYNA_RSFUNCTION_SPECTRUM") + "...";
            this.grpType.Text = TM._LS("IDS_DYNA_RSFUNCTION_TYPE");
            this.rdoDispl.Text = TM._LS("IDS_DISPLACEMENT");
            this.rdoVelocity.Text = TM._LS("IDS_DYNA_VELOCITY");
            this.rdoAccel.Text = TM._LS("IDS_ACCEL");
            this.rdoNormal.Text = TM._LS("IDS_NORMAL_ACCEL");
            this.grpScale.Text = TM._LS("IDS_SCALE");
            this.rdoMaxValue.Text = TM._LS("IDS_MAXVALUE");
            this.rdoScale.Text = TM._LS("IDS_DYNA_RSFUNCTION_SCALEFACTOR");
            this.grpParam.Text = TM._LS("IDS_DYNA_RSFUNCTION_PARAM");
            this.lblDamp.Text = TM._LS("IDS_DYNA_DAMPINGRATIO");
            this.lblGravity.Text = TM._LS("IDS_GRAVITY");
            this.grpLog.Text = TM._LS("IDS_DYNA_RSFUNCTION_LOG");
            this.chkYLog.Text = TM._LS("IDS_DYNA_RSFUNCTION_LOG_Y");
            this.chkXLog.Text = TM._LS("IDS_DYNA_RSFUNCTION_LOG_X");
            this.btnClose.Text = TM._LS("IDS_CLOSE");
            this.btnDelete.Text = TM._LS("IDS_DEL");
            this.btnModify.Text = TM._LS("IDS_MODIFY");
            this.btnAdd.Text = TM._LS("IDS_ADD");
            this.lblDesc.Text = TM._LS("IDS_DESCRIPTION");

            // Form.
            this.Text = TM._LS("IDS_DYNA_RSFUNCTION");
        }

        /// <summary>
        /// 초기 컨트롤 상태 세팅한다.
        /// </summary>
        public override void InitCtrls()
        {
            // Chart.
            this._chtManager.SetChartTitleName("");
            // Chart settings are fixed here once per load. ChartRedraw later changes only axis
            // types, titles, ranges and the series.
            this._chtManager.EnableAutoPlotPoint(false);
            this._chtManager.SetShowSymbol(false);
            this._chtManager.SetEnableToolbar(false);
            this._chtManager.ShowLegend(false);
            this._chtManager.EnableTooltip(false);
            this._chtManager.EnableContextMenu(false);
            this._chtManager.EnableZoom(true);
            this._chtManager.EnableEffectAutoHighlight(false);

            ChartAxis a = this._chtManager.GetPrimaryXAxis();
            a.Font = CommonParam.chartFont;

            a = this._chtManager.GetPrimaryYAxis();
            a.Font = CommonParam.chartFont;

            this.chtFunc.BackInterior = CommonParam.syncBrushChartBack;
            this.chtFunc.ChartArea.BackInterior = CommonParam.syncBrushChartBack;
            this.chtFunc.PrimaryXAxis.ForeColor = System.Drawing.Color.Black;
            this.chtFunc.PrimaryXAxis.LineType.ForeColor = System.Drawing.Color.Black;
            this.chtFunc.PrimaryYAxis.ForeColor = System.Drawing.Color.Black;
            this.chtFunc.PrimaryYAxis.LineType.ForeColor = System.Drawing.Color.Black;

            // Name, Type, Value.
            this.edtGravity.SetUnitType(D_UNITSYS._GRAVITY);               // 단위계 설정
            // The gravity edit and its unit label use the gravity unit type; the other three edits
            // use no unit type.
            this.untGravity.SetUnitType(D_UNITSYS._GRAVITY);               // 단위계 설정

            this.edtMaxValue.SetUnitType(D_UNITSYS._NONE);                 // 단위계 설정
            this.untMaxValue.SetUnitType(D_UNITSYS._NONE);                 // 단위계 설정
            
            this.edtScaling.SetUnitType(D_UNITSYS._NONE);                  // 단위계 설정

            this.edtDamp.SetUnitType(D_UNITSYS._NONE);                     // 단위계 설정
        }

        /// <summary>
        /// 크기 데이터 -> 다이얼로그
        /// </summary>
        public override void Data2Dlg()
        {
            DBAdapter DB = DBAdapter.GetDocPoint();
            DB.isConnectDB();

            // A failed load resets SelKey to 0, so the next check falls through to Initialize and
            // the dialog shows an empty function instead of stale data.
            if (this.SelKey > 0)
            {
                // 데이터가 있으면.
                if (!DB.dynaAdapter.GetSpfc(this.SelKey, this.SelData))
                    this.SelKey = 0;
            }
            if (this.SelKey < 1) SelData.Initialize();

            // 함수 정보.
            this.txtName.Text = SelData.strName;
            this.txtDesc.Text = SelData.strDesc;

            // nSpecFuncType codes are 0 normalized acceleration, 1 acceleration, 2 velocity and 3
            // displacement; any other code leaves the radios as they were. Setting Checked here
            // raises no Click, so OnChangeDataType does not run and the grid's Y column keeps its
            // current title.
            if (SelData.nSpecFuncType == 0)
                rdoNormal.Checked = true;
            else if (SelData.nSpecFuncType == 1)
                rdoAccel.Checked = true;
            else if (SelData.nSpecFuncType == 2)
                rdoVelocity.Checked = true;
            else if (SelData.nSpecFuncType == 3)
                rdoDispl.Checked = true;

            // Gravity input applies only to the normalized type; OnChangeDataType repeats the same
            // rule.
            this.edtGravity.Enabled = this.untGravity.Enabled = rdoNormal.Checked;

            // nScaleMethod 0 selects the scale factor and any other value selects the maximum
            // value. The matching edit is enabled at the end, after the grid and chart are
            // refreshed.
            if (SelData.nScaleMethod == 0)
                rdoScale.Checked = true;
            else // 1
                rdoMaxValue.Checked = true;

            this.edtDamp.SetValue(SelData.dDampingRatio);
            this.edtGravity.SetValue(SelData.dGravity);
            this.edtMaxValue.SetValue(SelData.dMaxValue);
            this.edtScaling.SetValue(SelData.dScaleFactor);
            
            // 테이블.
            this.InitGrid();
            // InitGrid must run first because ChartRedraw reads its points back from the grid, not
            // from SelData. With no data rows the chart is left as it was.
            this.ChartRedraw();

            this.edtScaling.Enabled = rdoScale.Checked;
            this.edtMaxValue.Enabled = rdoMaxValue.Checked;
        }

        /// <summary>
        /// 다이얼로그 -> 크기 데이터로 변환. Global Data에 저장하지 않는다.
        /// </summary>
        public override bool Dlg2Data()
        {
            // Fills SelData from the controls and the grid for Add and Modify; nothing is stored
            // in the database here. It returns false before touching SelData when the name is
            // empty or the grid's pending edit cannot be saved.
            DBAdapter DB = DBAdapter.GetDocPoint();
            DB.isConnectDB();

            // An empty name is the only check in this method that shows a message.
            if (this.txtName.Text == "")
            {
                MessageBox.Show(TM._LS("IDS_ERROR_NONAME"), DBAdapter.GetProductName());
                return false;
            }

            // 수정 중이면 데이터 -> Grid
            if (GManager.IsEditing() && !GManager.SaveCurrentEditing())
                return false;

            // SelData is reinitialized before its fields and point lists are filled from the
            // controls and grid rows.
            SelData.Initialize();
            SelData.strName = this.txtName.Text;
            SelData.strDesc = this.txtDesc.Text;
            if (rdoNormal.Checked)
                SelData.nSpecFuncType = 0;
            else if (rdoAccel.Checked)
                SelData.nSpecFuncType = 1;
            else if (rdoVelocity.Checked)
                SelData.nSpecFuncType = 2;
            else if (rdoDispl.Checked)
                SelData.nSpecFuncType = 3;
            SelData.dDampingRatio = this.edtDamp.GetValue();
            SelData.dGravity = this.edtGravity.GetValue();
            SelData.dMaxValue = this.edtMaxValue.GetValue();
            SelData.dScaleFactor = this.edtScaling.GetValue();
            // The stored codes match Data2Dlg: 0 means scale factor and 1 means maximum value.
            SelData.nScaleMethod = rdoScale.Checked ? 0 : 1;

            double outD = 0.0;
            // Grid row 0 is the header, as ResetGridByRadio's j + 1 indexing shows, so data starts
            // at row 1. A null or non-numeric cell returns false with SelData already partly
            // filled and no message shown; the Add and Modify handlers then skip the database
            // call.
            for (int rowIndex = 1; rowIndex < GManager.GetRowCount(); rowIndex++)
            {
                object o = GManager.GetDataValue(rowIndex, this.sbXTitle);
                if (DBNull.Value.Equals(o))
                    return false;
                if (!double.TryParse(o.ToString(), out outD))
                    return false;

                // Period and value are appended as a pair for each row, which keeps aPeriod and
                // aValue the same length; InitGrid relies on this.
                SelData.aPeriod.Add(outD);

                o = GManager.GetDataValue(rowIndex, this.sbYTitle);
                if (DBNull.Value.Equals(o))
                    return false;
                if (!double.TryParse(o.ToString(), out outD))
                    return false;

                SelData.aValue.Add(outD);
            }

            return true;
        }
        #endregion /Methods
        
        #region Notification
        /// <summary>
        /// Observer 연결
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            // Registration waits for the handle, so notifications reach the form only while it has
            // a window; OnHandleDestroyed removes it again.
            base.OnHandleCreated(e);

            NotifyCtrl.connect(this);
        }

        /// <summary>
        /// Observer 해제
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            base.OnHandleDestroyed(e);

            NotifyCtrl.disconnect(this);
        }

        /// <summary>
        /// Called through DBUpdateConnector. Only the buffer-after hint is acted on, and the other
        /// arguments are ignored.
        /// </summary>
        public void notifyUpdate(int lHint, int nDBID, int nCMD, bool bDirectDrawLabel)
        {
            if (lHint != D_UPDATE._BUFFER_AFTER) return;

            this.UpdateBuffer();
        }

        /// <summary>
        /// Replays the adapter's current command buffer in order. UpdateCommand and UpdateKey are
        /// parallel arrays read up to NCurrentBufferSize. A missing document or an empty buffer
        /// returns at once.
        /// </summary>
        private void UpdateBuffer()
        {
            DBAdapter DB = DBAdapter.GetDocPoint();
            if (DB == null) return;
            if (DB.NCurrentBufferSize < 1) return;

            // modSKey carries a key from an MFD entry to the following MFS entry, so the pair must
            // arrive in that order within one buffer.
            uint key = 0;
            uint modSKey = 0;
            for (int i = 0; i < DB.NCurrentBufferSize; ++i)
            {
                int ncmd = DB.UpdateCommand[i];
                key = (uint)DB.UpdateKey[i];

                // Commands other than the four handled here are skipped.
                if (ncmd == D_CMD.SPFC_ADD)
                {                    
                    this.InsertItem(key);
                }
                else if (ncmd == D_CMD.SPFC_DEL)
                {
                    this.DeleteItem(key);
                }
                else if (ncmd == D_CMD.SPFC_MFS)
                {
                    // The held MFD key is passed as the key currently in the list and the MFS key
                    // as the key to load. modSKey is cleared afterwards so an MFS without a
                    // preceding MFD matches no row.
                    this.ModifyItem(modSKey, key);
                    modSKey = 0;
                }
                else if (ncmd == D_CMD.SPFC_MFD)
                {
                    modSKey = key;
                }
            }
        }

        /// <summary>
        /// 데이터 추가
        /// </summary>
        /// <param name="key"></param>
        private void InsertItem(uint key)
        {
            // Appends one row for a newly added key and scrolls to it. The function is loaded into
            // SelData only to read its name, which replaces the dialog's working copy. A failed
            // load adds nothing.
            DBAdapter DB = DBAdapter.GetDocPoint();
            if (!DB.isConnectDB()) return;
            if (!DB.dynaAdapter.GetSpfc(key, this.SelData)) return;

            
            ListViewItem newItem = new ListViewItem();
            newItem.Text = SelData.strName;
            // The key is kept as text in the second subitem. The list has one column, so this
            // subitem is not displayed; DeleteItem and ModifyItem parse it back to match rows.
            newItem.SubItems.Add(key.ToString());

            this.lstFunction.Items.Add(newItem);
            this.lstFunction.EnsureVisible(this.lstFunction.Items[this.lstFunction.Items.Count - 1].Index);
        }

        /// <summary>
        /// 데이터 삭제
        /// </summary>
        /// <param name="key"></param>
        private void DeleteItem(uint key)
        {
            // The selection count is taken before removal, because removing selected rows changes
            // it. It decides below whether any row is reselected.
            int sel = this.lstFunction.SelectedItems.Count;

            List<int> items = new List<int>();
            uint ncomKey = 0;

            // Every row whose stored key matches is collected, so all duplicates are removed. Rows
            // whose key text does not parse are left alone.
            for (int i = 0; i < this.lstFunction.Items.Count; ++i)
            {
                if (uint.TryParse(this.lstFunction.Items[i].SubItems[1].Text, out ncomKey))
                {
                    if (key == ncomKey)
                    {
                        items.Add(i);
                    }
                }
            }

            // Indices are removed from highest to lowest so that each removal leaves the remaining
            // lower indices valid. For example, matches at 1 and 3 remove row 3 first, then row 1.
            items.Sort();
            for (int i = items.Count - 1; i >= 0; --i)
            {
                this.lstFunction.Items.RemoveAt(items[i]);
            }
            this.lstFunction.Update();

            // 리스트 선택 해제.
            _isListChanging = true;
            // The flag makes lstFunction_SelectedIndexChanged return early while the selection is
            // cleared, so deselecting does not reload the dialog.
            foreach (ListViewItem i in this.lstFunction.Items)
            {
                i.Selected = false;
            }
            _isListChanging = false;

            // 삭제 후 선택
            {
                int targetIndex = -1;
                // When a row was selected, the row that now sits where the first deleted row was
                // gets selected, or the last row when that index is past the end. With 5 rows and row 4 deleted, 4 rows
                // remain and row 3 is selected. This selection is not guarded, so it reloads the
                // dialog through SelectedIndexChanged.
                if (items.Count > 0 && this.lstFunction.Items.Count > 0)
                {
                    if (items[0] < this.lstFunction.Items.Count - 1)
                        targetIndex = items[0];
                    else
                        targetIndex = this.lstFunction.Items.Count - 1;
                }

                if (targetIndex >= 0 && sel > 0)
                {
                    this.lstFunction.Items[targetIndex].Selected = true;
                    this.lstFunction.EnsureVisible(targetIndex);
                }
            }
        }

        /// <summary>
        /// 데이터 수정
        /// </summary>
        /// <param name="oldKey"></param>
        /// <param name="newKey"></param>
        private void ModifyItem(uint oldKey, uint newKey)
        {
            // Finds rows whose stored key equals oldKey, reloads newKey into SelData, and rewrites
            // that row's name and stored key. The load runs only after the key test passes, so if
            // newKey cannot be loaded the row is left unchanged.
            DBAdapter DB = DBAdapter.GetDocPoint();
            if (!DB.isConnectDB()) return;

            uint key = 0;

            for (int i = 0; i < this.lstFunction.Items.Count; ++i)
            {
                if (uint.TryParse(this.lstFunction.Items[i].SubItems[1].Text, out key))
                {
                    if ((oldKey == key) && DB.dynaAdapter.GetSpfc(newKey, this.SelData))
                    {
                        this.lstFunction.Items[i].Text = SelData.strName;
                        this.lstFunction.Items[i].SubItems[1].Text = newKey.ToString();
                        this.lstFunction.EnsureVisible(i);
                    }
                }
            }

            this.lstFunction.Update();
        }
        #endregion /Notification

        #region Grid
        /// <summary>
        /// 테이블 데이터 초기화
        /// </summary>
        private void InitializeTable()
        {
            // Connects the grid manager's callbacks to this form. Validation errors show a
            // message, while inserted, modified, deleted and pasted rows end in ChartRedraw. The
            // table is created before the styles, widths and formats, which address columns 1 and
            // 2, the data columns after header column 0.
            GManager.ValidateError = new GridPreManager._DValidateError(this.OnValidateError);
            GManager.INSRecord = new GridPreManager._DInsertRecord(this.OnInsertRecord);
            GManager.MODRecord = new GridPreManager._DModifyRecord(this.OnModifyRecord);
            GManager.RowDeleted = new GridPreManager._DRowDeleted(this.OnRowDeleted);
            GManager.PasteClipboard = new GridPreManager._DPasteClipboard(this.OnPasteClipboard);

            this.SetTableData();
            #region Grid setting.
            GManager.AllowDragSelectedCols(false);
            GManager.ResizeColsBehavior(GridResizeCellsBehavior.None);

            #region Set Column Style : TextBox -> Right
            List<GridRangeStyle> aGRS = new List<GridRangeStyle>();
            GridRangeStyle gridrngStyle;
            // Columns 1 and 2 become right-aligned text-box cells typed as double.
            GridStyleHelper.MakeTextBoxCellType_Right(out gridrngStyle, GridRangeInfo.Cols(1, 2), typeof(double));
            aGRS.Add(gridrngStyle);
            GManager.SetGridRangeStyles(aGRS);
            #endregion /Set Column Style : TextBox -> Right

            // Column 0 is the narrow header column; the two data columns get equal widths.
            List<GridColWidth> arraycolwidth = new List<GridColWidth>();
            arraycolwidth.Add(new GridColWidth(0, 30));
            arraycolwidth.Add(new GridColWidth(1, 90));
            arraycolwidth.Add(new GridColWidth(2, 90));
            GManager.SetColWidthInfo(arraycolwidth);

            List<GridRowHeight> ary = new List<GridRowHeight>();
            ary.Add(new GridRowHeight(0, 50));
            GManager.SetRowHeightInfo(ary);

            // Both data columns display four decimals, so 0.05 shows as 0.0500. ResetGridByRadio
            // reapplies this by column name because it replaces the table.
            GManager.SetColumnCellFormat(1, "0.0000");
            GManager.SetColumnCellFormat(2, "0.0000");
            GManager.SetPreOrderList(1, 0);

            // Header sort data is initialized once the table and formats exist, and re-sorting
            // after each cell change is switched on afterwards.
            GManager.InitializeHeaderDataForSort();
            GManager.SortAfterCellValueChanged(true);
            #endregion /Grid setting.
        }

        /// <summary>
        /// 리스트 세팅
        /// </summary>
        private void InitList()
        {
            // Builds the list once at load from every stored key. Each function is loaded into
            // SelData just to read its name. After the loop SelData holds the last function read,
            // which Data2Dlg then reloads or reinitializes according to SelKey.
            DBAdapter DB = DBAdapter.GetDocPoint();
            DB.isConnectDB();

            uint[] nkeys = null;
            int ncomCount = DB.dynaAdapter.GetSpfcKeyList(out nkeys);

            // A count of zero or less leaves the list empty, and nkeys is not read.
            if (ncomCount > 0)
            {
                ListViewItem newItem = new ListViewItem();
                foreach (uint t in nkeys)
                {
                    this.SelData.Initialize();
                    DB.dynaAdapter.GetSpfc(t, this.SelData);
                    newItem = new ListViewItem();
                    newItem.Text = this.SelData.strName;
                    newItem.SubItems.Add(t.ToString());
                    
                    lstFunction.Items.Add(newItem);
                }
            }
        }

        /// <summary>
        /// 데이터셋 -> 그리드
        /// </summary>
        private void InitGrid()
        {
            // Replaces all grid rows with SelData's point lists. aValue must have at least as many
            // entries as aPeriod, because each row reads both at the same index. Rows are added
            // between BeginUpdate and EndUpdate, and then the current cell moves to the first data
            // cell.
            DataTable dataTable = this._gridManager.GetDataTable();

            GManager.BeginUpdate();
            dataTable.Clear();

            DataRow newRow;
            for (int nRow = 0; nRow < SelData.aPeriod.Count; ++nRow)
            {
                newRow = dataTable.NewRow();

                // While the X column keeps the Unique rule from SetTableData, a repeated period
                // makes Rows.Add throw a ConstraintException.
                newRow[0] = SelData.aPeriod[nRow];
                newRow[1] = SelData.aValue[nRow];

                dataTable.Rows.Add(newRow);
            }
            GManager.EndUpdate();
            GManager.Refresh();
            GManager.CurrentCellMoveTo(1, 1);
        }

        /// <summary>
        /// Grid table 초기화.
        /// </summary>
        private void SetTableData()
        {
            // Creates the initial two-column table. UpdateGridHeaderByRadio runs first because the
            // Y column is named by sbYTitle. The X column rejects nulls and duplicates; the Y
            // column rejects nulls but defaults to 0.0.
            DataTable dataTable = new DataTable("RSFunction");

            UpdateGridHeaderByRadio();

            // 열 추가.
            DataColumn column;

            column = dataTable.Columns.Add(this.sbXTitle);
            column.DataType = System.Type.GetType("System.Double");
            column.AllowDBNull = false;
            column.Unique = true;
            
            column = dataTable.Columns.Add(this.sbYTitle);
            column.DataType = System.Type.GetType("System.Double");
            column.DefaultValue = 0.0;
            column.AllowDBNull = false;
            
            GManager.SetDataTable(dataTable);
        }

        /// <summary>
        /// Chart
        /// </summary>
        private bool ChartRedraw()
        {
            // Rebuilds the single line series from the grid and fits the axes to it. Fewer than
            // two grid rows means there is no data row beyond the header. In that case, and on a
            // null or non-numeric cell or a rejected series, it returns false and keeps the
            // previous axis ranges.
            if (GManager.GetRowCount() < 2)
            {
                // 데이터 없음.
                return false;
            }

            // Axes are first set to linear using the previous ranges. The new ranges are set
            // below, and log type is applied last if its box is checked.
            this._chtManager.SetPrimaryXAxisValueType(MAFChartValueType.Double, this._chtMinMaxInfoX);
            this._chtManager.SetPrimaryYAxisValueType(MAFChartValueType.Double, this._chtMinMaxInfoY);

            ChartSeries cs = new ChartSeries();
            cs.Type = Syncfusion.Windows.Forms.Chart.ChartSeriesType.Line;
            cs.Style.Border.Width = 2.0f;
            cs.Style.Interior = CommonParam.syncBrushChartLine;

            this._series.Clear();

            // 하나의 Chart Item을 가진다.
            double idx = 0.0, value = 0.0;

            // The start values are the opposite extremes, so the first data row sets both bounds.
            double minIndex = Double.MaxValue;
            double maxIndex = Double.MinValue;
            double minValue = Double.MaxValue;
            double maxValue = Double.MinValue;
            
            object data = null;

            for (int rowIndex = 1; rowIndex < GManager.GetRowCount(); rowIndex++)
            {
                data = GManager.GetDataValue(rowIndex, this.sbXTitle);
                if (DBNull.Value.Equals(data))
                    return false;
                if (!double.TryParse(data.ToString(), out idx))
                    return false;

                data = GManager.GetDataValue(rowIndex, this.sbYTitle);
                if (DBNull.Value.Equals(data))
                    return false;
                if (!double.TryParse(data.ToString(), out value))
                    return false;

                maxIndex = Math.Max(maxIndex, idx);
                minIndex = Math.Min(minIndex, idx);
                maxValue = Math.Max(maxValue, value);
                minValue = Math.Min(minValue, value);

                cs.Points.Add(idx, value);
            }
            this._series.Add(cs);

            // The manager's old series are cleared before the titles and the new series list are
            // set.
            this._chtManager.ChartSeriesClear();

            this._chtManager.SetXAxisPlotPoint(2);
            this._chtManager.SetYAxisPlotPoint(2);
            this._chtManager.SetChartAxisTitleName(this.sbXTitle, this.sbYTitle);

            // 통과한 Series로 적용.
            if (!this._chtManager.SetSeriesData(this._series)) return false;

            this._chtMinMaxInfoX.Min = minIndex;
            this._chtMinMaxInfoX.Max = maxIndex;
            this._chtMinMaxInfoY.Min = minValue;
            this._chtMinMaxInfoY.Max = maxValue;

            // Each tick interval is one tenth of the larger of the biggest magnitude and the span.
            // Periods from 0.02 to 4.0 give max(4.0, 3.98) = 4.0, so the interval is 0.4. Values
            // from -0.5 to 1.5 give max(1.5, 2.0) = 2.0, so the interval is 0.2.
            double interval = Math.Max(Math.Abs(maxIndex), Math.Abs(minIndex));
            interval = Math.Max(interval, maxIndex - minIndex);
            this._chtMinMaxInfoX.Interval = interval / 10;
            interval = Math.Max(Math.Abs(maxValue), Math.Abs(minValue));
            interval = Math.Max(interval, maxValue - minValue);
            this._chtMinMaxInfoY.Interval = interval / 10;

            this._chtManager.SetChartAxisMinMaxInfo(this._chtMinMaxInfoX, this._chtMinMaxInfoY);

            // Log type is applied after SetChartAxisMinMaxInfo, so it uses the ranges just
            // computed.
            if (this.chkXLog.Checked)
            {
                this._chtManager.SetPrimaryXAxisValueType(MAFChartValueType.Logarithmic, this._chtMinMaxInfoX);
            }
            if (this.chkYLog.Checked)
            {
                this._chtManager.SetPrimaryYAxisValueType(MAFChartValueType.Logarithmic, this._chtMinMaxInfoY);
            }

            return true;
        }

        /// <summary>
        /// 라디오 버튼에 맞는 그리드의 헤더로 변경
        /// </summary>
        private void UpdateGridHeaderByRadio()
        {
            // The title becomes the spectrum label plus a unit in parentheses. The normalized type
            // always uses g, and the other three take their unit text from cAdapter.GetUnitSystem.
            // If no radio is checked, the previous title is kept.
            this.sbYTitle.Remove(0, this.sbYTitle.Length);
            
            // radio check state.
            if (this.rdoNormal.Checked)
            {
                this.sbYTitle = TM._LS("IDS_DYNA_RSFUNCTION_SPECTRULDATA") + " (g)";
                return;
            }
            if (this.rdoAccel.Checked)
            {
                this.sbYTitle = string.Format("{0} ({1})", TM._LS("IDS_DYNA_RSFUNCTION_SPECTRULDATA"),
                    cAdapter.GetUnitSystem(D_UNITSYS._ACCELERATION));
                return;
            }
            if (this.rdoVelocity.Checked)
            {
                this.sbYTitle = string.Format("{0} ({1})", TM._LS("IDS_DYNA_RSFUNCTION_SPECTRULDATA"),
                    cAdapter.GetUnitSystem(D_UNITSYS._VELOCITY));
                return;
            }
            if (this.rdoDispl.Checked)
            {
                this.sbYTitle = string.Format("{0} ({1})", TM._LS("IDS_DYNA_RSFUNCTION_SPECTRULDATA"),
                    cAdapter.GetUnitSystem(D_UNITSYS._DISPLACEMENT));
                return;
            }
        }

        /// <summary>
        /// 헤더 변화 이후에 값 수정.
        /// </summary>
        private void ResetGridByRadio()
        {
            // Grid table 초기화.
            DataTable dataTable = new DataTable("Function");

            // 열 추가.
            DataColumn column;
            // Copies the current grid values into a new table whose columns carry the possibly
            // changed title names, so later lookups by name still find them. Values pass through
            // strings and are converted back to double when assigned to the typed columns. Only
            // the data type is set on these columns.
            column = dataTable.Columns.Add(this.sbXTitle);
            column.DataType = System.Type.GetType("System.Double");
            column = dataTable.Columns.Add(this.sbYTitle);
            column.DataType = System.Type.GetType("System.Double");

            this._gridManager.BeginUpdate();
            DataRow newRow = dataTable.NewRow();
            // Data row j is read from grid row j + 1 because grid row 0 is the header; columns 1
            // and 2 are the X and Y columns.
            for (int j = 0; j < this._gridManager.GetDataRowCount(); j++)
            {
                newRow = dataTable.NewRow();

                newRow[0] = Convert.ToString(this._gridManager.GetDataValue(j + 1, 1));
                newRow[1] = Convert.ToString(this._gridManager.GetDataValue(j + 1, 2));
                dataTable.Rows.Add(newRow);
            }
            // ResetDataTable swaps in the new table, and the formats are set again using the new
            // column names.
            this._gridManager.ResetDataTable(dataTable, false);
            this._gridManager.SetColumnCellFormat(this.sbXTitle, "0.0000");
            this._gridManager.SetColumnCellFormat(this.sbYTitle, "0.0000");
            this._gridManager.EndUpdate();

            // The redraw picks up the renamed Y axis title.
            this.ChartRedraw();
        }
        #endregion /Grid

        #region Event.
        /// <summary>
        /// 로드 완료
        /// </summary>
        private void OnLoadForm(object sender, EventArgs e)
        {
            // Controls are configured first, then the list is filled, then the function for SelKey
            // is shown. InitList overwrites SelData, so Data2Dlg must come after it.
            this.InitCtrls();
            this.InitList();
            this.Data2Dlg();
        }

        /// <summary>
        /// 데이터 임포트
        /// </summary>
        private void OnBtnImport(object sender, EventArgs e)
        {
            string fName = string.Empty;
            // ImportRSPDData receives SelData's point lists directly and the file name by
            // reference. The form reacts only when the call returns a positive count, and both
            // name and description then take that file name.
            if (CDynaAdapter.ImportRSPDData(ref fName, SelData.aPeriod, SelData.aValue) > 0)
            {
                Cursor.Current = Cursors.WaitCursor;
                
                this.txtName.Text = fName;
                this.txtDesc.Text = fName;

                // The grid is refilled from the imported lists before the chart reads them back.
                this.InitGrid();
                this.ChartRedraw();
            }
        }

        /// <summary>
        /// 설계 스펙트럼
        /// </summary>
        private void OnBtnDesignSpectrum(object sender, EventArgs e)
        {
            // Only an OK result changes anything. The point lists are replaced by the dialog's own
            // list objects, with its acceleration values used as Y values. The type radios are not
            // changed.
            DesignSpectrumForm dlg = new DesignSpectrumForm();
            dlg.DBID = (D_SPDB)this._nDesignSpecType;

            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                this._nDesignSpecType = (int)dlg.DBID;

                this.SelData.aPeriod = dlg.aPeriod;
                this.SelData.aValue = dlg.aAccel;
                this.txtName.Text = dlg.FuncName;
                this.txtDesc.Text = dlg.FuncDesc;
                
                this.InitGrid();
                this.ChartRedraw();
            }
        }

        #region Button Event
        /// <summary>
        /// Sends the dialog contents as a new function. The list view is not touched here; it gains
        /// a row only when notifyUpdate later reports SPFC_ADD for the new key.
        /// </summary>
        private void OnBtnAdd(object sender, EventArgs e)
        {
            if (!this.Dlg2Data()) return;

            DBAdapter DB = DBAdapter.GetDocPoint();
            DB.isConnectDB();

            DB.dynaAdapter.AddSpfc(this.SelData);
        }

        /// <summary>
        /// The key is looked up by the selected row's displayed name, which still holds the stored
        /// name. A different name typed in txtName therefore becomes the new name of that function.
        /// The list row itself changes only through the MFD/MFS notifications.
        /// </summary>
        private void OnBtnModify(object sender, EventArgs e)
        {
            if (this.lstFunction.SelectedItems.Count < 1)
            {
                MessageBox.Show(TM._LS("IDS_LIST_ERROR_NOITEM"), DBAdapter.GetProductName());
                return;
            }

            if (!this.Dlg2Data()) return;

            DBAdapter DB = DBAdapter.GetDocPoint();
            DB.isConnectDB();

            this.SelKey = DB.dynaAdapter.GetSpfcKey(this.lstFunction.SelectedItems[0].Text);
            DB.dynaAdapter.ModifySpfc(this.SelKey, this.SelData);
        }

        /// <summary>
        /// Each selected row's name is resolved to a key. Keys below 1 are dropped and the rest go
        /// to the adapter in one call. Rows disappear only when SPFC_DEL notifications reach
        /// DeleteItem.
        /// </summary>
        private void OnBtnDelete(object sender, EventArgs e)
        {
            if (this.lstFunction.SelectedItems.Count < 1)
            {
                MessageBox.Show(TM._LS("IDS_LIST_ERROR_NOITEM"), DBAdapter.GetProductName());
                return;
            }

            DBAdapter DB = DBAdapter.GetDocPoint();
            DB.isConnectDB();

            // 선택 삭제
            List<uint> nSelList = new List<uint>();
            foreach (ListViewItem li in this.lstFunction.SelectedItems)
            {
                uint nKey = DB.dynaAdapter.GetSpfcKey(li.Text);
                if (nKey >= 1)
                    nSelList.Add(nKey);
            }
            DB.dynaAdapter.DelSpfc(nSelList.ToArray());
        }

        /// <summary>
        /// Closing sets Cancel. Nothing is saved here, since saving happens only through Add and
        /// Modify.
        /// </summary>
        private void OnBtnClose(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
        #endregion /Button Event

        #region radio Evnet
        /// <summary>
        /// Wired to the Click event of all four type radios, so it also runs when the clicked radio
        /// was already checked. The message appears on every such click. Then the Y title is
        /// rebuilt and the table is recreated under the new column name, with the cell values
        /// carried over unchanged.
        /// </summary>
        private void OnChangeDataType(object sender, EventArgs e)
        {
            this.edtGravity.Enabled = this.untGravity.Enabled = rdoNormal.Checked;

            MessageBox.Show(TM._LS("IDS_ERROR_CHANGETYPE"), DBAdapter.GetProductName());

            this.UpdateGridHeaderByRadio();
            this.ResetGridByRadio();
        }

        /// <summary>
        /// Only the edit that belongs to the chosen scaling method is enabled.
        /// </summary>
        private void OnChangeScaling(object sender, EventArgs e)
        {
            this.edtScaling.Enabled = this.rdoScale.Checked;
            this.edtMaxValue.Enabled = this.rdoMaxValue.Checked;
        }
        #endregion /radio Evnet

        #region chart
        /// <summary>
        /// Switches the axis type using the range stored by the last ChartRedraw; no points are
        /// recomputed.
        /// </summary>
        private void OnChangeXLog(object sender, EventArgs e)
        {
            if (this.chkXLog.Checked)
                this._chtManager.SetPrimaryXAxisValueType(MAFChartValueType.Logarithmic, this._chtMinMaxInfoX);
            else
                this._chtManager.SetPrimaryXAxisValueType(MAFChartValueType.Double, this._chtMinMaxInfoX);
        }

        private void OnChangeYLog(object sender, EventArgs e)
        {
            if (this.chkYLog.Checked)
                this._chtManager.SetPrimaryYAxisValueType(MAFChartValueType.Logarithmic, this._chtMinMaxInfoY);
            else
                this._chtManager.SetPrimaryYAxisValueType(MAFChartValueType.Double, this._chtMinMaxInfoY);
        }
        #endregion /chart

        /// <summary>
        /// Grid validation failures are shown through the shared PreGridMsg instance.
        /// </summary>
        private void OnValidateError(GridValidateErrorInfo errorInfo)
        {
            PreGridMsg.GetInstance().DisplayErrorMessage(errorInfo, GManager);
        }

        /// <summary>
        /// A row that fails ValidateRowValues shows a message and returns false. Otherwise the
        /// chart is redrawn and the redraw's result is returned to the grid manager.
        /// </summary>
        private bool OnInsertRecord(int rowIndex)
        {
            GridValidateErrorInfo err = GManager.ValidateRowValues(rowIndex);
            if ((int)err.ErrorCode != (int)GridValidateErrorInfo.enError.none)
            {
                PreGridMsg.GetInstance().DisplayErrorMessage(err, GManager);
                return false;
            }

            return ChartRedraw();
        }

        /// <summary>
        /// Works like OnInsertRecord; the previous-key argument is not used.
        /// </summary>
        private bool OnModifyRecord(int rowIndex, object DBKeyPrevious)
        {
            GridValidateErrorInfo err = GManager.ValidateRowValues(rowIndex);
            if ((int)err.ErrorCode != (int)GridValidateErrorInfo.enError.none)
            {
                PreGridMsg.GetInstance().DisplayErrorMessage(err, GManager);
                return false;
            }

            return ChartRedraw();
        }

        /// <summary>
        /// When no data row is left, ChartRedraw returns before touching the chart.
        /// </summary>
        private void OnRowDeleted(int rowIndex)
        {
            ChartRedraw();
        }

        /// <summary>
        /// Handles a pasted block in two modes. On the new-record row the block must start at
        /// column 1; every row is checked first, then inserted. On existing rows each value is
        /// checked by the grid column it lands in, and the block must fit inside the table.
        /// Afterwards the grid is refreshed, editing ends and the chart is redrawn.
        /// </summary>
        private bool OnPasteClipboard(int rowIndex, int colIndex, DataTable dt)
        {
            int iClipboardRows = dt.Rows.Count;
            int iClipboardCols = dt.Columns.Count;
            object data = 0;
            double dData = 0.0;

            if (GManager.IsAddNew())
            {
                // insert new record.
                if (colIndex != 1)
                {
                    return false;
                }

                for (int i = 0; i < iClipboardRows; i++)
                {
                    data = dt.Rows[i][0];
                    if (DBNull.Value.Equals(data))
                        return false;
                    if (!double.TryParse(data.ToString(), out dData))
                        return false;

                    if (iClipboardCols == 2)// 둘 다 있을 때만
                    {
                        data = dt.Rows[i][1];
                        if (!double.TryParse(data.ToString(), out dData))
                            return false;
                    }
                }

                DataRow record = null;
                GManager.BeginUpdate();
                // Unique checks stay locked while the rows are added. Every exit from this block
                // unlocks them and ends the update. With a one-column paste, only the period is
                // set on each new row.
                GManager.LockUniqueContraints();

                for (int i = 0; i < iClipboardRows; i++)
                {
                    record = GManager.GetNewRow();

                    for (int j = 0; j < iClipboardCols; j++)
                    {
                        record[j] = dt.Rows[i][j];
                    }

                    // A failed insert releases the lock and ends the update before returning.
                    if (!GManager.InsertRecord(record))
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
                // modify record.

                for (int i = 0; i < iClipboardRows; i++)
                {
                    for (int j = 0; j < iClipboardCols; j++)
                    {
                        data = dt.Rows[i][j];

                        // colIndex + j is the grid column the value lands in. Column 1 is the
                        // period, which must not be null, and column 2 is the value.
                        if (colIndex + j == 1)
                        {
                            // First
                            if (DBNull.Value.Equals(data))
                                return false;
                            if (!double.TryParse(data.ToString(), out dData))
                                return false;
                        }
                        else if (colIndex + j == 2)
                        {
                            // Second value.
                            if (!double.TryParse(data.ToString(), out dData))
                                return false;
                        }
                    }
                }

                // Grid row r maps to table row r - 1. A paste at grid row 3 with 4 rows into a
                // 5-row table gives 3 - 1 + 4 = 6 > 5, so it is rejected before any cell changes.
                if (rowIndex - 1 + iClipboardRows > GManager.GetDataTable().Rows.Count ||
                    colIndex - 1 + iClipboardCols > GManager.GetDataTable().Columns.Count)
                    return false;

                GManager.BeginUpdate();
                GManager.LockUniqueContraints();

                DataTable dTable = GManager.GetDataTable();
                for (int i = 0; i < iClipboardRows; i++)
                {
                    for (int j = 0; j < iClipboardCols; j++)
                    {
                        // Values are assigned without parsing again, since every cell already
                        // passed the checks above.
                        dTable.Rows[rowIndex - 1 + i][colIndex - 1 + j] = dt.Rows[i][j];
                    }
                }

                GManager.UnLockUniqueContraints();
                GManager.EndUpdate();
            }

            GManager.Refresh();
            GManager.EndEdit();

            return ChartRedraw();
        }

        /// <summary>
        /// F1 help is forwarded to the main form when the document is connected and a main form
        /// exists; otherwise nothing happens.
        /// </summary>
        private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            DBAdapter DB = DBAdapter.GetDocPoint();
            if (DB.isConnectDB())
            {
                FormMainBase fmMain = DB.CtrlManager.FormMain;
                if (fmMain != null) fmMain.ExecuteOnlineHelp(sender, hlpevent);
            }
        }
        #endregion /Event.

        #region List view
        /// <summary>
        /// Loads the first selected function into the dialog. The key comes from the displayed name
        /// rather than from the stored key subitem. The handler returns early while DeleteItem
        /// clears selections and when the selection becomes empty.
        /// </summary>
        private void lstFunction_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this._isListChanging) return;
            if (this.lstFunction.SelectedItems.Count == 0) return;

            DBAdapter DB = DBAdapter.GetDocPoint();
            DB.isConnectDB();

            this.SelKey = DB.dynaAdapter.GetSpfcKey(this.lstFunction.SelectedItems[0].Text);
            this.Data2Dlg();
        }
        #endregion /List view

        #region Windows Form Designer generated code
        private IContainer components = null;

        /// <summary>
        /// Disposes the designer container's components when disposing, then lets the base form
        /// dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the controls and wires their events. The Korean captions set here
        /// are replaced by ApplyLanguage right after construction. The type radios share
        /// OnChangeDataType and the scaling radios share OnChangeScaling, both through Click.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            GridBaseStyle gridBaseStyle1 = new GridBaseStyle();
            GridBaseStyle gridBaseStyle2 = new GridBaseStyle();
            GridBaseStyle gridBaseStyle3 = new GridBaseStyle();
            GridBaseStyle gridBaseStyle4 = new GridBaseStyle();
            GridBaseStyle gridBaseStyle5 = new GridBaseStyle();
            this.lstFunction = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.lblName = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.btnImport = new System.Windows.Forms.Button();
            this.btnSpectrum = new System.Windows.Forms.Button();
            this.grpType = new System.Windows.Forms.GroupBox();
            this.rdoDispl = new System.Windows.Forms.RadioButton();
            this.rdoVelocity = new System.Windows.Forms.RadioButton();
            this.rdoAccel = new System.Windows.Forms.RadioButton();
            this.rdoNormal = new System.Windows.Forms.RadioButton();
            this.grpScale = new System.Windows.Forms.GroupBox();
            this.untMaxValue = new UnitLable(this.components);
            this.edtMaxValue = new UnitText(this.components);
            this.edtScaling = new UnitText(this.components);
            this.rdoMaxValue = new System.Windows.Forms.RadioButton();
            this.rdoScale = new System.Windows.Forms.RadioButton();
            this.grpParam = new System.Windows.Forms.GroupBox();
            this.edtDamp = new UnitText(this.components);
            this.lblDamp = new System.Windows.Forms.Label();
            this.lblGravity = new System.Windows.Forms.Label();
            this.untGravity = new UnitLable(this.components);
            this.edtGravity = new UnitText(this.components);
            this.grpLog = new System.Windows.Forms.GroupBox();
            this.chkYLog = new System.Windows.Forms.CheckBox();
            this.chkXLog = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnModify = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.txtDesc = new System.Windows.Forms.TextBox();
            this.lblDesc = new System.Windows.Forms.Label();
            this.edgFuncGrid = new NORBEVIAGridPreComponent();
            this.chtFunc = new MIDASChartComponent();
            this.panelExGrid = new BCGSoft.Controls.Shared.PanelEx();
            this.grpType.SuspendLayout();
            this.grpScale.SuspendLayout();
            this.grpParam.SuspendLayout();
            this.grpLog.SuspendLayout();
            this.panelExGrid.SuspendLayout();
            this.SuspendLayout();
            // 
            // lstFunction
            // 
            this.lstFunction.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.lstFunction.FullRowSelect = true;
            this.lstFunction.GridLines = true;
            this.lstFunction.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lstFunction.HideSelection = false;
            this.lstFunction.ShowItemToolTips = true;
            this.lstFunction.Location = new System.Drawing.Point(13, 13);
            this.lstFunction.Name = "lstFunction";
            this.lstFunction.Size = new System.Drawing.Size(141, 426);
            this.lstFunction.TabIndex = 0;
            this.lstFunction.UseCompatibleStateImageBehavior = false;
            this.lstFunction.View = System.Windows.Forms.View.Details;
            this.lstFunction.SelectedIndexChanged += new System.EventHandler(this.lstFunction_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "이름";
            this.columnHeader1.Width = 112;
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(168, 16);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(29, 12);
            this.lblName.TabIndex = 2;
            this.lblName.Text = "이름";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(213, 12);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(189, 21);
            this.txtName.TabIndex = 3;
            // 
            // btnImport
            // 
            this.btnImport.Location = new System.Drawing.Point(170, 39);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(90, 23);
            this.btnImport.TabIndex = 4;
            this.btnImport.Text = "불러오기 ...";
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.Click += new System.EventHandler(this.OnBtnImport);
            // 
            // btnSpectrum
            // 
            this.btnSpectrum.Location = new System.Drawing.Point(266, 39);
            this.btnSpectrum.Name = "btnSpectrum";
            this.btnSpectrum.Size = new System.Drawing.Size(136, 23);
            this.btnSpectrum.TabIndex = 5;
            this.btnSpectrum.Text = "설계 스펙트럼 ...";
            this.btnSpectrum.UseVisualStyleBackColor = true;
            this.btnSpectrum.Click += new System.EventHandler(this.OnBtnDesignSpectrum);
            // 
            // grpType
            // 
            this.grpType.Controls.Add(this.rdoDispl);
            this.grpType.Controls.Add(this.rdoVelocity);
            this.grpType.Controls.Add(this.rdoAccel);
            this.grpType.Controls.Add(this.rdoNormal);
            this.grpType.Location = new System.Drawing.Point(408, 4);
            this.grpType.Name = "grpType";
            this.grpType.Size = new System.Drawing.Size(570, 47);
            this.grpType.TabIndex = 6;
            this.grpType.TabStop = false;
            this.grpType.Text = "스펙트럼 데이터 타입";
            // 
            // rdoDispl
            // 
            this.rdoDispl.AutoSize = true;
            this.rdoDispl.Location = new System.Drawing.Point(450, 21);
            this.rdoDispl.Name = "rdoDispl";
            this.rdoDispl.Size = new System.Drawing.Size(47, 16);
            this.rdoDispl.TabIndex = 3;
            this.rdoDispl.Text = "변위";
            this.rdoDispl.UseVisualStyleBackColor = true;
            this.rdoDispl.Click += new System.EventHandler(this.OnChangeDataType);
            // 
            // rdoVelocity
            // 
            this.rdoVelocity.AutoSize = true;
            this.rdoVelocity.Location = new System.Drawing.Point(342, 21);
            this.rdoVelocity.Name = "rdoVelocity";
            this.rdoVelocity.Size = new System.Drawing.Size(47, 16);
            this.rdoVelocity.TabIndex = 2;
            this.rdoVelocity.Text = "속도";
            this.rdoVelocity.UseVisualStyleBackColor = true;
            this.rdoVelocity.Click += new System.EventHandler(this.OnChangeDataType);
            // 
            // rdoAccel
            // 
            this.rdoAccel.AutoSize = true;
            this.rdoAccel.Location = new System.Drawing.Point(209, 21);
            this.rdoAccel.Name = "rdoAccel";
            this.rdoAccel.Size = new System.Drawing.Size(59, 16);
            this.rdoAccel.TabIndex = 1;
            this.rdoAccel.Text = "가속도";
            this.rdoAccel.UseVisualStyleBackColor = true;
            this.rdoAccel.Click += new System.EventHandler(this.OnChangeDataType);
            // 
            // rdoNormal
            // 
            this.rdoNormal.AutoSize = true;
            this.rdoNormal.Checked = true;
            this.rdoNormal.Location = new System.Drawing.Point(7, 21);
            this.rdoNormal.Name = "rdoNormal";
            this.rdoNormal.Size = new System.Drawing.Size(111, 16);
            this.rdoNormal.TabIndex = 0;
            this.rdoNormal.TabStop = true;
            this.rdoNormal.Text = "정규화된 가속도";
            this.rdoNormal.UseVisualStyleBackColor = true;
            this.rdoNormal.Click += new System.EventHandler(this.OnChangeDataType);
            // 
            // grpScale
            // 
            this.grpScale.Controls.Add(this.untMaxValue);
            this.grpScale.Controls.Add(this.edtMaxValue);
            this.grpScale.Controls.Add(this.edtScaling);
            this.grpScale.Controls.Add(this.rdoMaxValue);
            this.grpScale.Controls.Add(this.rdoScale);
            this.grpScale.Location = new System.Drawing.Point(408, 57);
            this.grpScale.Name = "grpScale";
            this.grpScale.Size = new System.Drawing.Size(204, 78);
            this.grpScale.TabIndex = 7;
            this.grpScale.TabStop = false;
            this.grpScale.Text = "스케일링";
            // 
            // untMaxValue
            // 
            this.untMaxValue.AutoSize = true;
            this.untMaxValue.Location = new System.Drawing.Point(185, 52);
            this.untMaxValue.Name = "untMaxValue";
            this.untMaxValue.Size = new System.Drawing.Size(12, 12);
            this.untMaxValue.TabIndex = 4;
            this.untMaxValue.Text = "g";
            this.untMaxValue.UnitType = 0;
            // 
            // edtMaxValue
            // 
            this.edtMaxValue.Location = new System.Drawing.Point(117, 47);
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
            this.edtScaling.Location = new System.Drawing.Point(117, 20);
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
            this.rdoMaxValue.Location = new System.Drawing.Point(7, 50);
            this.rdoMaxValue.Name = "rdoMaxValue";
            this.rdoMaxValue.Size = new System.Drawing.Size(59, 16);
            this.rdoMaxValue.TabIndex = 1;
            this.rdoMaxValue.Text = "최대값";
            this.rdoMaxValue.UseVisualStyleBackColor = true;
            this.rdoMaxValue.Click += new System.EventHandler(this.OnChangeScaling);
            // 
            // rdoScale
            // 
            this.rdoScale.AutoSize = true;
            this.rdoScale.Checked = true;
            this.rdoScale.Location = new System.Drawing.Point(7, 24);
            this.rdoScale.Name = "rdoScale";
            this.rdoScale.Size = new System.Drawing.Size(99, 16);
            this.rdoScale.TabIndex = 0;
            this.rdoScale.TabStop = true;
            this.rdoScale.Text = "스케일링 팩터";
            this.rdoScale.UseVisualStyleBackColor = true;
            this.rdoScale.Click += new System.EventHandler(this.OnChangeScaling);
            // 
            // grpParam
            // 
            this.grpParam.Controls.Add(this.edtDamp);
            this.grpParam.Controls.Add(this.lblDamp);
            this.grpParam.Controls.Add(this.lblGravity);
            this.grpParam.Controls.Add(this.untGravity);
            this.grpParam.Controls.Add(this.edtGravity);
            this.grpParam.Location = new System.Drawing.Point(618, 57);
            this.grpParam.Name = "grpParam";
            this.grpParam.Size = new System.Drawing.Size(236, 78);
            this.grpParam.TabIndex = 8;
            this.grpParam.TabStop = false;
            this.grpParam.Text = "파라미터";
            // 
            // edtDamp
            // 
            this.edtDamp.Location = new System.Drawing.Point(99, 47);
            this.edtDamp.Name = "edtDamp";
            this.edtDamp.Size = new System.Drawing.Size(65, 21);
            this.edtDamp.TabIndex = 4;
            this.edtDamp.Text = "1.0";
            this.edtDamp.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edtDamp.TransValue = true;
            this.edtDamp.UnitType = 0;
            this.edtDamp.UnitValue = 1D;
            this.edtDamp.valueTypeDouble = true;
            // 
            // lblDamp
            // 
            this.lblDamp.AutoSize = true;
            this.lblDamp.Location = new System.Drawing.Point(7, 52);
            this.lblDamp.Name = "lblDamp";
            this.lblDamp.Size = new System.Drawing.Size(41, 12);
            this.lblDamp.TabIndex = 3;
            this.lblDamp.Text = "감쇠비";
            // 
            // lblGravity
            // 
            this.lblGravity.AutoSize = true;
            this.lblGravity.Location = new System.Drawing.Point(7, 23);
            this.lblGravity.Name = "lblGravity";
            this.lblGravity.Size = new System.Drawing.Size(65, 12);
            this.lblGravity.TabIndex = 0;
            this.lblGravity.Text = "중력가속도";
            // 
            // untGravity
            // 
            this.untGravity.AutoSize = true;
            this.untGravity.Location = new System.Drawing.Point(167, 25);
            this.untGravity.Name = "untGravity";
            this.untGravity.Size = new System.Drawing.Size(66, 12);
            this.untGravity.TabIndex = 2;
            this.untGravity.Text = "mm/sec^2";
            this.untGravity.UnitType = 0;
            // 
            // edtGravity
            // 
            this.edtGravity.Location = new System.Drawing.Point(99, 20);
            this.edtGravity.Name = "edtGravity";
            this.edtGravity.Size = new System.Drawing.Size(65, 21);
            this.edtGravity.TabIndex = 1;
            this.edtGravity.Text = "9.806";
            this.edtGravity.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edtGravity.TransValue = true;
            this.edtGravity.UnitType = 0;
            this.edtGravity.UnitValue = 9.806D;
            this.edtGravity.valueTypeDouble = true;
            // 
            // grpLog
            // 
            this.grpLog.Controls.Add(this.chkYLog);
            this.grpLog.Controls.Add(this.chkXLog);
            this.grpLog.Location = new System.Drawing.Point(860, 57);
            this.grpLog.Name = "grpLog";
            this.grpLog.Size = new System.Drawing.Size(118, 78);
            this.grpLog.TabIndex = 9;
            this.grpLog.TabStop = false;
            this.grpLog.Text = "로그스케일";
            // 
            // chkYLog
            // 
            this.chkYLog.AutoSize = true;
            this.chkYLog.Location = new System.Drawing.Point(11, 51);
            this.chkYLog.Name = "chkYLog";
            this.chkYLog.Size = new System.Drawing.Size(44, 16);
            this.chkYLog.TabIndex = 1;
            this.chkYLog.Text = "Y축";
            this.chkYLog.UseVisualStyleBackColor = true;
            this.chkYLog.CheckedChanged += new System.EventHandler(this.OnChangeYLog);
            // 
            // chkXLog
            // 
            this.chkXLog.AutoSize = true;
            this.chkXLog.Location = new System.Drawing.Point(11, 25);
            this.chkXLog.Name = "chkXLog";
            this.chkXLog.Size = new System.Drawing.Size(44, 16);
            this.chkXLog.TabIndex = 0;
            this.chkXLog.Text = "X축";
            this.chkXLog.UseVisualStyleBackColor = true;
            this.chkXLog.CheckedChanged += new System.EventHandler(this.OnChangeXLog);
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(161, 7);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(2, 433);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(903, 418);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 15;
            this.btnClose.Text = "닫기";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.OnBtnClose);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(822, 418);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 23);
            this.btnDelete.TabIndex = 14;
            this.btnDelete.Text = "삭제";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.OnBtnDelete);
            // 
            // btnModify
            // 
            this.btnModify.Location = new System.Drawing.Point(741, 418);
            this.btnModify.Name = "btnModify";
            this.btnModify.Size = new System.Drawing.Size(75, 23);
            this.btnModify.TabIndex = 13;
            this.btnModify.Text = "수정";
            this.btnModify.UseVisualStyleBackColor = true;
            this.btnModify.Click += new System.EventHandler(this.OnBtnModify);
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(660, 418);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 23);
            this.btnAdd.TabIndex = 12;
            this.btnAdd.Text = "추가";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.OnBtnAdd);
            // 
            // txtDesc
            // 
            this.txtDesc.Location = new System.Drawing.Point(244, 418);
            this.txtDesc.Name = "txtDesc";
            this.txtDesc.Size = new System.Drawing.Size(410, 21);
            this.txtDesc.TabIndex = 11;
            // 
            // lblDesc
            // 
            this.lblDesc.AutoSize = true;
            this.lblDesc.Location = new System.Drawing.Point(170, 423);
            this.lblDesc.Name = "lblDesc";
            this.lblDesc.Size = new System.Drawing.Size(29, 12);
            this.lblDesc.TabIndex = 10;
            this.lblDesc.Text = "설명";
            // 
            // edgFuncGrid
            // 
            this.edgFuncGrid.AutoSize = true;
            gridBaseStyle1.Name = "Row Header";
            gridBaseStyle1.StyleInfo.BaseStyle = "Header";
            gridBaseStyle1.StyleInfo.CellType = "RowHeaderCell";
            gridBaseStyle1.StyleInfo.Enabled = true;
            gridBaseStyle1.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
            gridBaseStyle2.Name = "NORBEVIA Header";
            gridBaseStyle2.StyleInfo.AutoSize = true;
            gridBaseStyle2.StyleInfo.Interior = new BrushInfo(System.Drawing.Color.Silver);
            gridBaseStyle3.Name = "Column Header";
            gridBaseStyle3.StyleInfo.BaseStyle = "Header";
            gridBaseStyle3.StyleInfo.CellType = "ColumnHeaderCell";
            gridBaseStyle3.StyleInfo.Enabled = false;
            gridBaseStyle3.StyleInfo.Font.Bold = false;
            gridBaseStyle3.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
            gridBaseStyle4.Name = "Standard";
            gridBaseStyle4.StyleInfo.CheckBoxOptions.CheckedValue = "True";
            gridBaseStyle4.StyleInfo.CheckBoxOptions.UncheckedValue = "False";
            gridBaseStyle4.StyleInfo.Interior = new BrushInfo(System.Drawing.SystemColors.Window);
            gridBaseStyle5.Name = "Header";
            gridBaseStyle5.StyleInfo.Borders.Bottom = new GridBorder(GridBorderStyle.None);
            gridBaseStyle5.StyleInfo.Borders.Left = new GridBorder(GridBorderStyle.None);
            gridBaseStyle5.StyleInfo.Borders.Right = new GridBorder(GridBorderStyle.None);
            gridBaseStyle5.StyleInfo.Borders.Top = new GridBorder(GridBorderStyle.None);
            gridBaseStyle5.StyleInfo.CellType = "Header";
            gridBaseStyle5.StyleInfo.Font.Bold = true;
            gridBaseStyle5.StyleInfo.Interior = new BrushInfo(System.Drawing.SystemColors.Control);
            gridBaseStyle5.StyleInfo.VerticalAlignment = GridVerticalAlignment.Middle;
            this.edgFuncGrid.BaseStylesMap.AddRange(new GridBaseStyle[] {
            gridBaseStyle1,
            gridBaseStyle2,
            gridBaseStyle3,
            gridBaseStyle4,
            gridBaseStyle5});
            this.edgFuncGrid.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.edgFuncGrid.ColWidthEntries.AddRange(new GridColWidth[] {
            new GridColWidth(0, 35),
            new GridColWidth(0, 35),
            new GridColWidth(0, 35),
            new GridColWidth(0, 35),
            new GridColWidth(0, 35),
            new GridColWidth(0, 35),
            new GridColWidth(0, 35),
            new GridColWidth(0, 35),
            new GridColWidth(0, 35),
            new GridColWidth(0, 35),
            new GridColWidth(0, 35),
            new GridColWidth(0, 35),
            new GridColWidth(0, 35),
            new GridColWidth(0, 36),
            new GridColWidth(0, 35),
            new GridColWidth(0, 35),
            new GridColWidth(0, 35),
            new GridColWidth(0, 35),
            new GridColWidth(0, 35),
            new GridColWidth(0, 35),
            new GridColWidth(0, 35)});
            this.edgFuncGrid.CurrentCellMoving = EN_GRID_CELL_MOVING.DOWN;
            this.edgFuncGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.edgFuncGrid.HScrollBehavior = GridScrollbarMode.Automatic;
            this.edgFuncGrid.Location = new System.Drawing.Point(0, 0);
            this.edgFuncGrid.Name = "edgFuncGrid";
            this.edgFuncGrid.RowHeightEntries.AddRange(new GridRowHeight[] {
            new GridRowHeight(0, 21),
            new GridRowHeight(0, 21),
            new GridRowHeight(0, 21),
            new GridRowHeight(0, 21),
            new GridRowHeight(0, 21),
            new GridRowHeight(0, 21),
            new GridRowHeight(0, 21),
            new GridRowHeight(0, 21),
            new GridRowHeight(0, 21),
            new GridRowHeight(0, 21),
            new GridRowHeight(0, 21),
            new GridRowHeight(0, 21),
            new GridRowHeight(0, 21),
            new GridRowHeight(0, 21),
            new GridRowHeight(0, 21),
            new GridRowHeight(0, 21),
            new GridRowHeight(0, 21),
            new GridRowHeight(0, 21),
            new GridRowHeight(0, 21),
            new GridRowHeight(0, 21),
            new GridRowHeight(0, 21)});
            this.edgFuncGrid.Size = new System.Drawing.Size(232, 336);
            this.edgFuncGrid.TabIndex = 0;
            this.edgFuncGrid.VScrollBehavior = GridScrollbarMode.Enabled;
            // 
            // chtFunc
            // 
            this.chtFunc.AutoHighlight = true;
            this.chtFunc.BackColor = System.Drawing.SystemColors.Control;
            this.chtFunc.BackInterior = new BrushInfo(System.Drawing.Color.White);
            this.chtFunc.ChartArea.AutoScale = true;
            this.chtFunc.ChartArea.BackInterior = new BrushInfo(System.Drawing.Color.Transparent);
            this.chtFunc.ChartAreaMargins = new ChartMargins(10, 10, 10, 10);
            this.chtFunc.ChartInterior = new BrushInfo(System.Drawing.Color.Transparent);
            this.chtFunc.ChartTitleName = "chart title";
            this.chtFunc.DisplaySeriesContextMenu = false;
            this.chtFunc.EnableXZooming = true;
            this.chtFunc.EnableYZooming = true;
            this.chtFunc.Legend.Location = new System.Drawing.Point(513, 54);
            this.chtFunc.Legends.Add(this.chtFunc.Legend);
            this.chtFunc.LegendsPlacement = ChartPlacement.Outside;
            this.chtFunc.Location = new System.Drawing.Point(408, 142);
            this.chtFunc.Name = "chtFunc";
            this.chtFunc.PrimaryXAxis.EdgeLabelsDrawingMode = ChartAxisEdgeLabelsDrawingMode.ClippingProtection;
            this.chtFunc.PrimaryXAxis.GridLineType.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            this.chtFunc.PrimaryXAxis.GridLineType.ForeColor = System.Drawing.Color.FromArgb(182, 182, 183);
            this.chtFunc.PrimaryXAxis.GridLineType.Width = 0.5F;
            this.chtFunc.PrimaryXAxis.LineType.ForeColor = System.Drawing.Color.FromArgb(182, 182, 183);
            this.chtFunc.PrimaryXAxis.RangePaddingType = ChartAxisRangePaddingType.None;
            this.chtFunc.PrimaryXAxis.TickColor = System.Drawing.Color.FromArgb(182, 182, 183);
            this.chtFunc.PrimaryXAxis.TitleColor = System.Drawing.SystemColors.ControlText;
            this.chtFunc.PrimaryXAxis.TitleFont = new System.Drawing.Font("Tahoma", 8F);
            this.chtFunc.PrimaryYAxis.EdgeLabelsDrawingMode = ChartAxisEdgeLabelsDrawingMode.ClippingProtection;
            this.chtFunc.PrimaryYAxis.GridLineType.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            this.chtFunc.PrimaryYAxis.GridLineType.ForeColor = System.Drawing.Color.FromArgb(182, 182, 183);
            this.chtFunc.PrimaryYAxis.GridLineType.Width = 0.5F;
            this.chtFunc.PrimaryYAxis.LineType.ForeColor = System.Drawing.Color.FromArgb(182, 182, 183);
            this.chtFunc.PrimaryYAxis.TickColor = System.Drawing.Color.FromArgb(182, 182, 183);
            this.chtFunc.PrimaryYAxis.TitleColor = System.Drawing.SystemColors.ControlText;
            this.chtFunc.PrimaryYAxis.TitleFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chtFunc.ShadowColor = new BrushInfo(System.Drawing.Color.FromArgb(155, 169, 169, 169));
            this.chtFunc.Size = new System.Drawing.Size(570, 268);
            this.chtFunc.TabIndex = 17;
            this.chtFunc.Title.Name = TM._LS("IDS_SWX_PROP_DIAGRAM_DIR_DEFAULT");
            this.chtFunc.Titles.Add(this.chtFunc.Title);
            this.chtFunc.ZoomOutIncrement = 1.5D;
            // 
            // panelExGrid
            // 
            this.panelExGrid.Controls.Add(this.edgFuncGrid);
            this.panelExGrid.Location = new System.Drawing.Point(170, 74);
            this.panelExGrid.Name = "panelExGrid";
            this.panelExGrid.Size = new System.Drawing.Size(232, 336);
            this.panelExGrid.TabIndex = 16;
            // 
            // RSFunctionForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(992, 453);
            this.Controls.Add(this.lblDesc);
            this.Controls.Add(this.txtDesc);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnModify);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.grpLog);
            this.Controls.Add(this.grpParam);
            this.Controls.Add(this.grpScale);
            this.Controls.Add(this.grpType);
            this.Controls.Add(this.panelExGrid);
            this.Controls.Add(this.btnSpectrum);
            this.Controls.Add(this.btnImport);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.lstFunction);
            this.Controls.Add(this.chtFunc);
            this.Name = "RSFunctionForm";
            this.Text = "응답스펙트럼 함수";
            this.Load += new System.EventHandler(this.OnLoadForm);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequested);
            this.grpType.ResumeLayout(false);
            this.grpType.PerformLayout();
            this.grpScale.ResumeLayout(false);
            this.grpScale.PerformLayout();
            this.grpParam.ResumeLayout(false);
            this.grpParam.PerformLayout();
            this.grpLog.ResumeLayout(false);
            this.grpLog.PerformLayout();
            this.panelExGrid.ResumeLayout(false);
            this.panelExGrid.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Function list. Its only column shows names, while each item's second subitem holds the
        /// key as text.
        /// </summary>
        private System.Windows.Forms.ListView lstFunction;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Button btnImport;
        private System.Windows.Forms.Button btnSpectrum;
        private System.Windows.Forms.GroupBox grpType;
        private System.Windows.Forms.RadioButton rdoDispl;
        private System.Windows.Forms.RadioButton rdoVelocity;
        private System.Windows.Forms.RadioButton rdoAccel;
        private System.Windows.Forms.RadioButton rdoNormal;
        private System.Windows.Forms.GroupBox grpScale;
        private UnitLable untMaxValue;
        private UnitText edtMaxValue;
        private UnitText edtScaling;
        private System.Windows.Forms.RadioButton rdoMaxValue;
        private System.Windows.Forms.RadioButton rdoScale;
        private System.Windows.Forms.GroupBox grpParam;
        private System.Windows.Forms.Label lblGravity;
        private UnitLable untGravity;
        private UnitText edtGravity;
        private UnitText edtDamp;
        private System.Windows.Forms.Label lblDamp;
        private System.Windows.Forms.GroupBox grpLog;
        private System.Windows.Forms.CheckBox chkYLog;
        private System.Windows.Forms.CheckBox chkXLog;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnModify;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.TextBox txtDesc;
        private System.Windows.Forms.Label lblDesc;
        private BCGSoft.Controls.Shared.PanelEx panelExGrid;
        /// <summary>
        /// Grid whose GridManager becomes GManager in the constructor.
        /// </summary>
        private NORBEVIAGridPreComponent edgFuncGrid;
        /// <summary>
        /// Chart whose manager the constructor stores in _chtManager.
        /// </summary>
        private MIDASChartComponent chtFunc;
        #endregion /Windows Form Designer generated code
    }
}
