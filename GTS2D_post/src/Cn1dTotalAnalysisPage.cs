/*
 * Shows result series for the checked analysis cases and positions as line charts, in one of three
 * modes picked in the result-type combo. On load, InitCtrls fills the position list, the case list
 * and the reference-time grid, CtrlManager sets which inputs and tabs are visible, and ResetDlg
 * queries the data. Each query goes through the document's postAdapter into one or three result
 * lists, and the matching redraw methods turn those lists into chart series. The _isInitChanging
 * and _isChangedByNotify flags make the event handlers ignore changes made by the code itself. The
 * page also follows selection notifications and unit-change updates from the rest of the program.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Data;
using System.Drawing;

// for Data binding
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Chart;
using Syncfusion.Drawing;

// MAF
using MAF.UI.Forms.Grid;
using MAF.UI.Forms.Chart;
using MAF.UI.Forms.Tree;

// GTS
using GTS2D_adp;
using gdbAdapter;

namespace GTS2D_post
{
    public partial class Cn1dTotalAnalysisPage : UserControl, ObserverPostSelect, ObserverLanguage, DBUpdateConnector
    {
        /// <summary>
        /// Used as both the table name and the single column name of the reference-time grid;
        /// SetTableData, ResetTableData and GetValueGrid all address the column by this same
        /// string, so they must keep using it together.
        /// </summary>
        private string _strGridTitle = TM._LS("IDS_POST_CN1DDATE_D");

        //chart
        //1.PVD，MAT，TUBE 침하
        private ChartManager chartTotSettleManager;
        /// <summary>
        /// Managers taken from the chart components in the constructor; InitCtrls sets axis fonts
        /// through them and each redraw clears and refills its chart through them.
        /// </summary>
        private ChartManager chartSettleManager;
        private ChartManager chartResSettleManager;
        private ChartManager chartCompactionManager;

        /// <summary>
        /// Whole-number reference times shown in the value grid and used by the time-mode query;
        /// loaded from the DB in InitializeValueTable and written back by GetValueGrid before each
        /// time-mode query.
        /// </summary>
        private List<int> _aRefTime = new List<int>();
        /// <summary>
        /// Filled by GetTotlTimeCompac4ResultAnalysis together with _aRefTime and passed back with
        /// it to SetTotlTimeCompac4ResultAnalysis; no other code here changes it.
        /// </summary>
        private List<double> _aRefCompac = new List<double>();
        /// <summary>
        /// Result groups for total mode, refilled by UpdateTotSettleGraphData; each group gives one
        /// legend text and parallel aX and aY lists that become one chart series.
        /// </summary>
        private List<T_CN1D_GRPRESULT_CS> _aTotSettleResult = new List<T_CN1D_GRPRESULT_CS>();
        /// <summary>
        /// This list and the next two are filled together by either the position query or the time
        /// query, and are then drawn on the settlement, residual settlement and degree tabs
        /// respectively.
        /// </summary>
        private List<T_CN1D_GRPRESULT_CS> _aSettleResult = new List<T_CN1D_GRPRESULT_CS>();
        private List<T_CN1D_GRPRESULT_CS> _aResSettleResult = new List<T_CN1D_GRPRESULT_CS>();
        private List<T_CN1D_GRPRESULT_CS> _aCompacResult = new List<T_CN1D_GRPRESULT_CS>();
        /// <summary>
        /// Series built during a redraw; each redraw clears its list first, so series from an
        /// earlier redraw are never carried over.
        /// </summary>
        private List<ChartSeries> _seriesTotSettle = new List<ChartSeries>();
        private List<ChartSeries> _seriesSettle = new List<ChartSeries>();
        private List<ChartSeries> _seriesResSettle = new List<ChartSeries>();
        private List<ChartSeries> _seriesCompaction = new List<ChartSeries>();
        /// <summary>
        /// Axis range holders reused across redraws; each redraw overwrites Min, Max and Interval
        /// before passing the pair to its chart manager.
        /// </summary>
        private MinMaxInfo _chtTotSettleMinMaxInfoX = new MinMaxInfo(0.0, 0.0, 0.0);
        private MinMaxInfo _chtTotSettleMinMaxInfoY = new MinMaxInfo(0.0, 0.0, 0.0);
        private MinMaxInfo _chtSettleMinMaxInfoX = new MinMaxInfo(0.0, 0.0, 0.0);
        private MinMaxInfo _chtSettleMinMaxInfoY = new MinMaxInfo(0.0, 0.0, 0.0);
        private MinMaxInfo _chtResSettleMinMaxInfoX = new MinMaxInfo(0.0, 0.0, 0.0);
        private MinMaxInfo _chtResSettleMinMaxInfoY = new MinMaxInfo(0.0, 0.0, 0.0);
        private MinMaxInfo _chtCompacMinMaxInfoX = new MinMaxInfo(0.0, 0.0, 0.0);
        private MinMaxInfo _chtCompacMinMaxInfoY = new MinMaxInfo(0.0, 0.0, 0.0);

        /// <summary>
        /// True while combos, lists and the grid are filled by code, so the selection handlers and
        /// grid record callbacks return early instead of reacting to those changes.
        /// </summary>
        private bool _isInitChanging = false;
        /// <summary>
        /// True while a selection from another view is applied, so the combo handler does not start
        /// a second redraw on top of the ResetDlg call in CurrentXPointChanged.
        /// </summary>
        private bool _isChangedByNotify = false;

        private GridPreManager _gridManager;

        /// <summary>
        /// Builds the designer controls, sets the texts, then takes the grid and chart managers;
        /// these managers have to exist before OnLoadForm runs InitCtrls, which sets axis fonts
        /// through them.
        /// </summary>
        public Cn1dTotalAnalysisPage()
        {
            InitializeComponent();
            ApplyLanguage();

            _gridManager = gridCompac.GridManager;

            // The four charts get the same treatment: the shared CommonParam background brush for
            // the control and its chart area, and black axis lines in place of the grey set in the
            // designer.
            chartTotSettleManager = chartTotSettle.GetManager();
            // 배경색 설정
            chartTotSettle.BackInterior = CommonParam.syncBrushChartBack;
            chartTotSettle.ChartArea.BackInterior = CommonParam.syncBrushChartBack;
            // 라인색 설정
            chartTotSettle.PrimaryXAxis.ForeColor = System.Drawing.Color.Black;
            chartTotSettle.PrimaryXAxis.ForeColor = System.Drawing.Color.Black;
            chartTotSettle.PrimaryXAxis.LineType.ForeColor = System.Drawing.Color.Black;
            chartTotSettle.PrimaryYAxis.ForeColor = System.Drawing.Color.Black;
            chartTotSettle.PrimaryYAxis.LineType.ForeColor = System.Drawing.Color.Black;

            chartSettleManager = chartSettle.GetManager();
            // 배경색 설정
            chartSettle.BackInterior = CommonParam.syncBrushChartBack;
            chartSettle.ChartArea.BackInterior = CommonParam.syncBrushChartBack;
            // 라인색 설정
            chartSettle.PrimaryXAxis.ForeColor = System.Drawing.Color.Black;
            chartSettle.PrimaryXAxis.LineType.ForeColor = System.Drawing.Color.Black;
            chartSettle.PrimaryYAxis.ForeColor = System.Drawing.Color.Black;
            chartSettle.PrimaryYAxis.LineType.ForeColor = System.Drawing.Color.Black;

            chartResSettleManager = chartResSettle.GetManager();
            // 배경색 설정
            chartResSettle.BackInterior = CommonParam.syncBrushChartBack;
            chartResSettle.ChartArea.BackInterior = CommonParam.syncBrushChartBack;
            // 라인색 설정
            chartResSettle.PrimaryXAxis.ForeColor = System.Drawing.Color.Black;
            chartResSettle.PrimaryXAxis.LineType.ForeColor = System.Drawing.Color.Black;
            chartResSettle.PrimaryYAxis.ForeColor = System.Drawing.Color.Black;
            chartResSettle.PrimaryYAxis.LineType.ForeColor = System.Drawing.Color.Black;

            chartCompactionManager = chartCompac.GetManager();
            // 배경색 설정
            chartCompactionManager.ChartComponent.BackInterior = CommonParam.syncBrushChartBack;
            chartCompac.BackInterior = CommonParam.syncBrushChartBack;
            chartCompac.ChartArea.BackInterior = CommonParam.syncBrushChartBack;
            // 라인색 설정
            chartCompac.PrimaryXAxis.ForeColor = System.Drawing.Color.Black;
            chartCompac.PrimaryXAxis.LineType.ForeColor = System.Drawing.Color.Black;
            chartCompac.PrimaryYAxis.ForeColor = System.Drawing.Color.Black;
            chartCompac.PrimaryYAxis.LineType.ForeColor = System.Drawing.Color.Black;
        }

        /// <summary>
        /// Refills the result-type combo with the three mode entries and resets every label, column
        /// header and tab text from TM._LS; runs in the constructor and again from LangUpdate. The
        /// flag stays set so refilling the combo does not run the selection handler halfway.
        /// </summary>
        public void ApplyLanguage()
        {
            _isInitChanging = true;
            cmbResultType.ResetItem();
            cmbResultType.AddItem((uint)EN_ANAL_TEXT.ANAL_CN1D_TOTAL, TM._LS("IDS_POST_CN1D_TOTAL_SETTLE"));
            cmbResultType.AddItem((uint)EN_ANAL_TEXT.ANAL_CN1D_POS, TM._LS("IDS_POST_CN1D_TOTAL_CALPOSITION_CHECK"));
            cmbResultType.AddItem((uint)EN_ANAL_TEXT.ANAL_CN1D_TIME, TM._LS("IDS_POST_CN1D_TOTAL_DATE_CHECK"));

            colSelect.Text = TM._LS("IDS_SELECT"); //"선택"
            colPXpnt.Text = TM._LS("IDS_CALPOSITION"); //"검토위치"
            lblTime.Text = TM._LS("IDS_POST_CN1D_TOTAL_CALTIME"); //"검토시간"

            colSelection.Text = TM._LS("IDS_SELECT");  //"선택"
            colHeight.Text = TM._LS("IDS_ANALCASE");//"해석케이스"
            btnRedraw.Text = TM._LS("IDS_POST_REDRAW_CN1DDATE"); //"압밀기간 저장 및 그래프 새로 그리기"
            lblResultType.Text = TM._LS("IDS_POST_RESULTTYPE"); //"결과분석기준"
            lblCalcPosition.Text = TM._LS("IDS_CALPOSITION"); //"검토위치"

            tabTotlSettlePage.Text = TM._LS("IDS_POST_CN1D_TOTAL_SETTLE");
            tabSettlePage.Text = TM._LS("IDS_POST_SETTLE");
            tabResSettlePage.Text = TM._LS("IDS_RESSETTLE"); //"잔류침하량";
            tabValuePage.Text = TM._LS("IDS_CN1DDEGREE"); //"압밀도"

            // Tag carries the page caption text and replaces the value set in the designer.
            this.Tag = TM._LS("IDS_POST_CN1D_TOTAL_ANAL");
            _isInitChanging = false;
        }

        /// <summary>
        /// Registers this page with the document's post-selection control so that notify is called
        /// on selection changes; DettachObserver undoes it, and the handle overrides call the two
        /// as a pair.
        /// </summary>
        private void AttachObserver()
        {
            DBAdapter dba = DBAdapter.GetDocPoint();

            dba.PostSelectControl.AttachObserver(this);
        }

        private void DettachObserver()
        {
            DBAdapter dba = DBAdapter.GetDocPoint();
            dba.PostSelectControl.DettachObserver(this);
        }

        // 수행결과 변경 처리
        public void notify(PostSelectionNotify selNotify)
        {
            // The selection type and key are read back from the post-selection control rather than
            // from the notification argument; when no selection info is available nothing happens.
            DBAdapter dba = DBAdapter.GetDocPoint();
            if (!dba.PostSelectControl.GetSelectInfo(out PostSelectType selType, out uint sKey))
            {
                return;
            }

            // Only CURRENT_XPOINT selections lead to a change here; every other selection type is
            // ignored.
            switch (selType)
            {
                case PostSelectType.CURRENT_XPOINT:
                    CurrentXPointChanged(sKey);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Maps the selected point key to its position key and, only when that lookup succeeds,
        /// selects the position in the combo and the first row of the position list and redraws.
        /// The notify flag is held across these steps so the combo handler returns early and
        /// ResetDlg runs just once.
        /// </summary>
        private void CurrentXPointChanged(uint selectedKey)
        {
            DBAdapter dba = DBAdapter.GetDocPoint();
            if (!dba.isConnectDB()) { return; }

            uint stlpK = 0;
            if (dba.postAdapter.GetStlpKByPXpntK(selectedKey, ref stlpK))
            {
                _isChangedByNotify = true;
                cmbCalcPosition.SetCurrentSelByKey(stlpK);
                lstCalcPosition.Items[0].Selected = true;
                ResetDlg();
                _isChangedByNotify = false;
            }
        }

        /// <summary>
        /// Rebuilds the position combo after a unit change so each "X = ..." label is regenerated,
        /// and writes the same texts into subitem 1 of the existing list rows. The current combo
        /// key is read before the reset and selected again at the end.
        /// </summary>
        private void ChangeUnitCalcList()
        {
            _isInitChanging = true;
            uint stlpKey;
            int iCnt;
            stlpKey = cmbCalcPosition.GetCurSelKey();
            cmbCalcPosition.ResetItem();

            DBAdapter dba = DBAdapter.GetDocPoint();
            if (!dba.isConnectDB()) { return; }

            // comboBox add item
            uint[] adKeys;
            iCnt = dba.bndrAdapter.GetStlpKeyList(out adKeys);

            // j counts only positions with bCalc set, so it walks the list rows in the order
            // InitLocationCombo added them; this holds only while the key list and bCalc flags
            // match what they were when the list was built.
            int j = 0;
            for (int i=0; i<iCnt; i++)
            {
                T_STLP_CS stlp = new T_STLP_CS();
                if (dba.bndrAdapter.GetStlp(adKeys[i], stlp) && stlp.bCalc)  // 수행입층위치 설정됨.
                {
                    // The label is built by string.Format from the X coordinate, so an X of 12.5
                    // gives "X = 12.5".
                    string X = string.Format("X = {0}", stlp.X);
                    cmbCalcPosition.AddItem(adKeys[i], X);

                    lstCalcPosition.Items[j++].SubItems[1].Text = X;
                }
            }

            cmbCalcPosition.SetCurrentSelByKey(stlpKey);
            _isInitChanging = false;
        }

        /// <summary>
        /// Queries and redraws for the mode in the result-type combo. Total mode fills one list and
        /// redraws the total chart; position mode and time mode fill the same three lists and
        /// redraw the three other charts. Each redraw method also checks the mode itself and
        /// returns when it does not apply.
        /// </summary>
        public void ResetDlg()
        {
            uint mode = cmbResultType.GetCurSelKey();
            if (mode == (uint)EN_ANAL_TEXT.ANAL_CN1D_TOTAL)
            {
                UpdateTotSettleGraphData();
                //make chart
                ChartTotSettleRedraw();
            }
            else
            {
                if (mode == (uint)EN_ANAL_TEXT.ANAL_CN1D_POS)
                {
                    UpdatePositionGraphData();
                }
                else
                {
                    // Any key other than the total and position keys is handled as time mode.
                    UpdateTimeGraphData();
                }
                ChartSettleRedraw();
                ChartResSettleRedraw();
                ChartCompactionRedraw();
            }
        }

        /// <summary>
        /// Leaves only the tabs for the current mode in the tab control: the total tab in total
        /// mode, the settlement, residual and degree tabs otherwise. The pages stay referenced by
        /// their fields, so they can be added back after Controls.Clear removes them.
        /// </summary>
        private void ChangeTabResult()
        {
            tabResult.SuspendLayout();
            SuspendLayout();
            tabResult.Controls.Clear();
            uint mode = cmbResultType.GetCurSelKey();
            if (mode == (uint)EN_ANAL_TEXT.ANAL_CN1D_TOTAL)
            {
                tabResult.Controls.Add(tabTotlSettlePage);
            }
            else
            {
                tabResult.Controls.Add(tabSettlePage);
                tabResult.Controls.Add(tabResSettlePage);
                tabResult.Controls.Add(tabValuePage);
            }
            tabResult.ResumeLayout(false);
            ResumeLayout(false);
        }

        /// <summary>
        /// Fills the position combo and the checked position list with every position whose bCalc
        /// flag is set. Each list row keeps the label in subitem 1 and the position key as text in
        /// subitem 2, which the total and position queries parse back into keys.
        /// </summary>
        private void InitLocationCombo()
        {
            _isInitChanging = true;
            DBAdapter dba = DBAdapter.GetDocPoint();
            if (!dba.isConnectDB()) { return; }

            lstCalcPosition.Items.Clear();   // combo 초기화
            cmbCalcPosition.ResetItem();

            // comboBox add item
            uint[] adKeys;
            int iCnt = dba.bndrAdapter.GetStlpKeyList(out adKeys);

            // One T_STLP_CS instance is reused for every GetStlp call in the loop.
            T_STLP_CS stlp = new T_STLP_CS();
            ListViewItem lvItem = null;
            for (int i = 0; i < iCnt; i++)
            {
                if (dba.bndrAdapter.GetStlp(adKeys[i], stlp) && stlp.bCalc)  // 수행입층위치 설정됨.
                {
                    string X = string.Format("X = {0}", stlp.X);
                    cmbCalcPosition.AddItem(adKeys[i], X);
                    lvItem = new ListViewItem();
                    // New rows start checked, so every position takes part in the queries until
                    // the user clears its box.
                    lvItem.Checked = true;
                    lvItem.Text = "";
                    lvItem.SubItems.Add(X);
                    lvItem.SubItems.Add(adKeys[i].ToString());
                    lstCalcPosition.Items.Add(lvItem);
                }
            }
            _isInitChanging = false;
        }

        /// <summary>
        /// Runs once on load: fills the positions, then the analysis case list, resets the
        /// result-type combo to total mode, prepares the reference-time grid and sets the chart
        /// fonts. The result-type selection is made while _isInitChanging is set, so no redraw
        /// happens before OnLoadForm calls CtrlManager and ResetDlg.
        /// </summary>
        private void InitCtrls()
        {
            InitLocationCombo();

            DBAdapter dba = DBAdapter.GetDocPoint();
            if (!dba.isConnectDB()) { return; }
            _isInitChanging = true;
            lstAcas.Items.Clear();   // combo 초기화

            // combo
            uint[] acasKeys;
            int iCnt = dba.stagAdapter.GetAcasKeyList(out acasKeys);
            T_ACAS_CS acas = new T_ACAS_CS();
            uint anal_type = 0;
            uint type = 0;
            uint Cn3dApply = 0;
            ListViewItem lvItem = null;
            for (int i = 0; i < iCnt; i++)
            {
                // Cases for which either isDpacAcas or isPlacAcas returns true are left out of the
                // list.
                if (dba.stagAdapter.isDpacAcas(acasKeys[i]) || dba.stagAdapter.isPlacAcas(acasKeys[i]))
                {
                    continue;
                }

                if (dba.stagAdapter.GetAcas(acasKeys[i], acas))
                {
                    // A case is listed only when its analysis type is CN3D or EQUIVALENT_LINEAR,
                    // its converted type is ANAL_CN3D and IsResultEnable reports results; its key
                    // is kept as text in subitem 2 for the queries.
                    if (acas.nAnalysisType == (int)EN_ANALYSIS_TYPE.CN3D || acas.nAnalysisType == (int)EN_ANALYSIS_TYPE.EQUIVALENT_LINEAR)
                    {
                        if (dba.stagAdapter.Convert2ActlTypeByAcasType(acas.nAnalysisType, ref anal_type, ref type, ref Cn3dApply))
                        {
                            if (anal_type == (int)EN_ANAL_TEXT.ANAL_CN3D)
                            {
                                if (dba.postAdapter.IsResultEnable(acasKeys[i]))
                                {
                                    lvItem = new ListViewItem();
                                    lvItem.Checked = true;
                                    lvItem.Text = "";
                                    lvItem.SubItems.Add(acas.strName);
                                    lvItem.SubItems.Add(acasKeys[i].ToString());
                                    lstAcas.Items.Add(lvItem);
                                }
                            }
                        }
                    }
                }
            }

            // The result-type combo is refilled with the same three entries as in ApplyLanguage
            // before total mode is selected below.
            cmbResultType.ResetItem();
            cmbResultType.AddItem((uint)EN_ANAL_TEXT.ANAL_CN1D_TOTAL, TM._LS("IDS_POST_CN1D_TOTAL_SETTLE"));
            cmbResultType.AddItem((uint)EN_ANAL_TEXT.ANAL_CN1D_POS, TM._LS("IDS_POST_CN1D_TOTAL_CALPOSITION_CHECK"));
            cmbResultType.AddItem((uint)EN_ANAL_TEXT.ANAL_CN1D_TIME, TM._LS("IDS_POST_CN1D_TOTAL_DATE_CHECK"));

            InitializeValueTable();
            cmbResultType.SetCurrentSelByKey((uint)EN_ANAL_TEXT.ANAL_CN1D_TOTAL);

            // Each primary axis of the four charts is given CommonParam.chartFont through its
            // chart manager.
            ChartAxis xAxis = chartTotSettleManager.GetPrimaryXAxis();
            FontFamily _af = xAxis.Font.FontFamily;
            xAxis.Font = CommonParam.chartFont;

            ChartAxis yAxis = chartTotSettleManager.GetPrimaryYAxis();
            _af = yAxis.Font.FontFamily;
            yAxis.Font = CommonParam.chartFont;

            xAxis = chartSettleManager.GetPrimaryXAxis();
            _af = xAxis.Font.FontFamily;
            xAxis.Font = CommonParam.chartFont;

            yAxis = chartSettleManager.GetPrimaryYAxis();
            _af = yAxis.Font.FontFamily;
            yAxis.Font = CommonParam.chartFont;

            xAxis = chartResSettleManager.GetPrimaryXAxis();
            _af = xAxis.Font.FontFamily;
            xAxis.Font = CommonParam.chartFont;

            yAxis = chartResSettleManager.GetPrimaryYAxis();
            _af = yAxis.Font.FontFamily;
            yAxis.Font = CommonParam.chartFont;

            xAxis = chartCompactionManager.GetPrimaryXAxis();
            _af = xAxis.Font.FontFamily;
            xAxis.Font = CommonParam.chartFont;

            yAxis = chartCompactionManager.GetPrimaryYAxis();
            _af = yAxis.Font.FontFamily;
            yAxis.Font = CommonParam.chartFont;
            _isInitChanging = false;
        }

        // grid
        private void InitializeValueTable()
        {
            //value page
            _gridManager.INSRecord = OnInsertRecord;
            // The grid record callbacks return false while _isInitChanging is set and true
            // otherwise; none of them changes any data.
            _gridManager.MODRecord = OnModifyRecord;
            _gridManager.RowDeleted = OnRowDeleted;

            // The empty one-column table is bound first; the cell style, widths and sort below
            // then act on the grid bound to it.
            SetTableData();

            // cell style
            List<GridRangeStyle> grs = new List<GridRangeStyle>();
            // Column 1 is made a right-aligned text box cell typed as double, matching the double
            // column of the bound table.
            GTS2D_adp.GridStyleHelper.MakeTextBoxCellType_Right(out GridRangeStyle grs_user1_head, GridRangeInfo.Cols(1, 1), typeof(double));
            grs.Add(grs_user1_head);
            _gridManager.SetGridRangeStyles(grs);

            List<GridColWidth> clw = new List<GridColWidth>();
            // Column 0 is set to 20 and the data column to 100, and row 0 to a height of 30.
            clw.Add(new GridColWidth(0, 20));
            clw.Add(new GridColWidth(1, 100));
            _gridManager.SetColWidthInfo(clw);

            List<GridRowHeight> rwh = new List<GridRowHeight>();
            rwh.Add(new GridRowHeight(0, 30));
            _gridManager.SetRowHeightInfo(rwh);

            // init grid sort
            GridModelDataBinder binder = _gridManager.GetDataBinder();
            // The data binder is sorted on column index 0, the only table column.
            binder.Sort(0);

            DBAdapter dba = DBAdapter.GetDocPoint();
            if (dba.isConnectDB())
            {
                // Reference times and degrees are read from the DB into the two lists, and the
                // times are then copied into the grid rows.
                dba.postAdapter.GetTotlTimeCompac4ResultAnalysis(_aRefTime, _aRefCompac);
                InitValueGrid();
            }
        }

        /// <summary>
        /// Only the initialization flag decides the result; the row index is not read.
        /// </summary>
        private bool OnInsertRecord(int rowIndex)
        {
            if (_isInitChanging)
            {
                return false;
            }

            return true;
        }

        private bool OnModifyRecord(int rowIndex, object DBKeyPrevious)
        {
            if (_isInitChanging)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Deleted rows need no handling here, since GetValueGrid reads all grid rows again before
        /// each time-mode query.
        /// </summary>
        private void OnRowDeleted(int rowIndex)
        {
            if (_isInitChanging)
            {
                return;
            }
        }

        /// <summary>
        /// Binds an empty table with one double column named after _strGridTitle and a default of
        /// 0, so a new row starts at 0.
        /// </summary>
        public void SetTableData()
        {
            ////table value
            System.Data.DataTable dt = new DataTable(_strGridTitle);
            DataColumn dc = dt.Columns.Add(_strGridTitle);
            dc.DataType = typeof(double);
            dc.DefaultValue = 0;

            // init table
            _gridManager.SetDataTable(dt);
        }

        /// <summary>
        /// Builds a table like SetTableData but with the column marked unique and filled from
        /// _aRefTime, then rebinds it; with the unique constraint, duplicate times such as {10, 10}
        /// make the second Rows.Add throw.
        /// </summary>
        public void ResetTableData()
        {
            // table value
            System.Data.DataTable dt = new DataTable(_strGridTitle);
            DataColumn dc = dt.Columns.Add(_strGridTitle);
            dc.DataType = typeof(double);
            dc.DefaultValue = 0;
            dc.Unique = true;

            // fill
            for (int j = 0; j < _aRefTime.Count; j++)
            {
                System.Data.DataRow dr = dt.NewRow();
                dr[0] = _aRefTime[j];
                dt.Rows.Add(dr);
            }

            // init table
            _gridManager.ResetDataTable(dt, false);
        }

        /// <summary>
        /// Clears the bound table and adds one row per reference time between the manager's
        /// BeginUpdate and EndUpdate calls, so {30, 60, 90} gives three rows.
        /// </summary>
        private void InitValueGrid()
        {
            DBAdapter dba = DBAdapter.GetDocPoint();
            if (!dba.isConnectDB()) { return; }

            System.Data.DataTable dt = _gridManager.GetDataTable();

            _gridManager.BeginUpdate();

            dt.Clear();
            for (int j = 0; j < _aRefTime.Count; j++)
            {
                System.Data.DataRow dr = dt.NewRow();
                dr[0] = _aRefTime[j];
                dt.Rows.Add(dr);
            }

            _gridManager.EndUpdate();
        }

        /// <summary>
        /// Reads the grid back into _aRefTime and saves both lists to the DB. Reading starts at row
        /// 1, past the header row, so a row count of 4 reads rows 1 to 3; each value is cast to
        /// int, so 45.7 is stored as 45.
        /// </summary>
        private void GetValueGrid()
        {
            DBAdapter dba = DBAdapter.GetDocPoint();
            if (!dba.isConnectDB()) { return; }

            _aRefTime.Clear();
            for (int i = 1; i < _gridManager.GetRowCount(); i++)
            {
                // The unboxing cast expects a double in each cell, which the column's double type
                // and default of 0 supply for rows made through the table.
                double value = (double)_gridManager.GetDataValue(i, _strGridTitle);
                _aRefTime.Add((int)value);
            }
            dba.postAdapter.SetTotlTimeCompac4ResultAnalysis(_aRefTime, _aRefCompac);
        }

        /// <summary>
        /// Collects the keys of checked position rows and checked case rows by parsing subitem 2;
        /// rows whose text does not parse as uint are skipped. The adapter fills _aTotSettleResult,
        /// which ChartTotSettleRedraw then reads.
        /// </summary>
        private void UpdateTotSettleGraphData()
        {
            DBAdapter dba = DBAdapter.GetDocPoint();
            if (!dba.isConnectDB()) { return; }

            List<uint> calPos = new List<uint>();
            uint key = 0;
            foreach (ListViewItem item in lstCalcPosition.Items)
            {
                if (item.Checked && uint.TryParse(item.SubItems[2].Text, out key))
                {
                    calPos.Add(key);
                }
            }

            List<uint> acasKeys = new List<uint>();
            uint acasKey = 0;
            foreach (ListViewItem item in lstAcas.Items)
            {
                if (item.Checked && uint.TryParse(item.SubItems[2].Text, out acasKey))
                {
                    acasKeys.Add(acasKey);
                }
            }

            dba.postAdapter.GetCn1dTotalResultAnalysis(acasKeys, calPos, _aTotSettleResult);
        }
        /// <summary>
        /// Position mode gathers the same checked positions and cases as total mode, plus the time
        /// from edtTime, which is truncated to int for the query, so 100.9 is passed as 100.
        /// </summary>
        private void UpdatePositionGraphData()
        {
            DBAdapter dba = DBAdapter.GetDocPoint();
            if (!dba.isConnectDB()) { return; }

            double iTotTime = edtTime.GetValue();
            List<uint> calPos = new List<uint>();
            uint key =0;
            foreach (ListViewItem item in lstCalcPosition.Items)
            {
                if (item.Checked && uint.TryParse(item.SubItems[2].Text, out key))
                {
                    calPos.Add(key);
                }
            }

            List<uint> acasKeys = new List<uint>();
            uint acasKey = 0;
            foreach (ListViewItem item in lstAcas.Items)
            {
                if (item.Checked && uint.TryParse(item.SubItems[2].Text, out acasKey))
                {
                    acasKeys.Add(acasKey);
                }
            }

            dba.postAdapter.GetCn1dTotalResultAnalysisByPXpnt(acasKeys, calPos, (int)iTotTime, _aSettleResult, _aResSettleResult, _aCompacResult);
        }

        /// <summary>
        /// Time mode uses only the position selected in the combo, not the checked list, together
        /// with the reference times. GetValueGrid runs first so the times typed into the grid are
        /// stored in the DB and used by this query.
        /// </summary>
        private void UpdateTimeGraphData()
        {
            DBAdapter dba = DBAdapter.GetDocPoint();
            if (!dba.isConnectDB()) { return; }
            uint calPos = cmbCalcPosition.GetCurSelKey();

            GetValueGrid();

            uint acasKey = 0;

            List<uint> acasKeys = new List<uint>();
            foreach (ListViewItem item in lstAcas.Items)
            {
                if (item.Checked && uint.TryParse(item.SubItems[2].Text, out acasKey))
                {
                    acasKeys.Add(acasKey);
                }
            }

            dba.postAdapter.GetCn1dTotalResultAnalysisByTime(acasKeys, _aRefTime, calPos, _aSettleResult, _aResSettleResult, _aCompacResult);
        }

        /// <summary>
        /// Builds one line series per result group, cycling colours and symbol shapes, tracks the
        /// overall x and y extents, hands the series to the manager and sets padded axis ranges. It
        /// returns early outside total mode, when there are no results or when SetSeriesData fails;
        /// with no results, ChartSeriesClear is not reached and the chart keeps the series it had.
        /// </summary>
        private void ChartTotSettleRedraw()
        {
            uint nType = cmbResultType.GetCurSelKey();
            if (nType != (uint)EN_ANAL_TEXT.ANAL_CN1D_TOTAL)
            {
                return;
            }

            // The axis title joins the TM._LS text with the current length unit from cAdapter in
            // parentheses.
            string yTitle1 = string.Format(TM._LS("IDS_SWX_COMM_CALC_POSITION_SETTLE") + "({0})", cAdapter.GetCurLengthString());
            List<BrushInfo> brushColors = CommonParam.syncBrushRandomChartLine;
            int iBrush = 0;

            // Symbol shape values start at 7 and go back to 1 once they reach 14, giving 7 to 13,
            // then 1 to 13 again; the colour index goes back to 0 at the end of the brush list in
            // the same way.
            int symbol = 7;

            double X, Y, dx = 0, dy = 0, xMax1 = double.MinValue, xMin1 = double.MaxValue, yMax1 = double.MinValue, yMin1 = double.MaxValue, intervalMaxX = double.MaxValue;
            _seriesTotSettle.Clear();

            if (_aTotSettleResult.Count == 0) { return; }
            string legendText = TM._LS("IDS_ANALCASE");
            foreach (T_CN1D_GRPRESULT_CS res in _aTotSettleResult)
            {
                ChartSeries series = new ChartSeries();
                series.Text = res.strLegend;

                series.Type = ChartSeriesType.Line;
                series.Style.Border.Width = 2f;
                series.Style.Interior = brushColors[iBrush++];
                if (iBrush >= brushColors.Count) { iBrush = 0; }
                series.Style.Symbol.Shape = (ChartSymbolShape)symbol++;
                if (symbol >= 14) { symbol = 1; }

                // Each point pairs aX[j] with aY[j]; unlike the other three charts this one
                // indexes aY directly, so each group's aY needs at least as many entries as its
                // aX.
                for (int j = 0; j < res.aX.Count; j++)
                {
                    X = res.aX[j];
                    Y = res.aY[j];

                    xMax1 = Math.Max(xMax1, X);
                    xMin1 = Math.Min(xMin1, X);
                    yMax1 = Math.Max(yMax1, Y);
                    yMin1 = Math.Min(yMin1, Y);
                    series.Points.Add(X, Y);
                }
                _seriesTotSettle.Add(series);
            }

            //setChartXY
            chartTotSettleManager.ChartSeriesClear();
            chartTotSettleManager.SetYAxisPlotPoint(5);
            chartTotSettleManager.ChartComponent.Title.Font = CommonParam.fontBold;
            chartTotSettleManager.ChartComponent.Title.ForeColor = System.Drawing.Color.Black;
            chartTotSettleManager.SetChartTitleName(TM._LS("IDS_POST_CN1D_TOTAL_CHART_TITLE"));
            chartTotSettleManager.SetChartAxisTitleName(yTitle1, string.Format(TM._LS("IDS_POST_RESULTABLE_SETTLE_"), cAdapter.GetCurLengthString()));
            if (!chartTotSettleManager.SetSeriesData(_seriesTotSettle)) { return; }

            chartTotSettleManager.ChartComponent.Legend.ShowBorder = false;
            chartTotSettleManager.ChartComponent.Legend.ShowSymbol = true;
            chartTotSettleManager.ChartComponent.Legend.RepresentationType = (ChartLegendRepresentationType)6;
            chartTotSettleManager.ChartComponent.Legend.Text = legendText;

            // X padding is the x span divided by the number of groups and also serves as the x
            // interval; x from 0 to 100 with 4 groups gives dx 25 and a range of -25 to 125, and a
            // zero span uses 1.
            dx = Math.Abs(xMax1 - xMin1) / _aTotSettleResult.Count;
            if (xMax1 == xMin1) { dx = 1; }
            _chtTotSettleMinMaxInfoX.Min = xMin1 - dx;
            _chtTotSettleMinMaxInfoX.Max = xMax1 + dx;
            intervalMaxX = dx;

            // Y padding and interval are a fifth of the y span, so y from 0 to 50 gives dy 10 and
            // a range of -10 to 60; spans under 0.00001 use 1.
            dy = Math.Abs(yMax1 - yMin1) / 5;
            if (yMax1 - yMin1 < 0.00001) { dy = 1; }
            _chtTotSettleMinMaxInfoY.Min = yMin1 - dy;
            _chtTotSettleMinMaxInfoY.Max = yMax1 + dy;

            _chtTotSettleMinMaxInfoX.Interval = intervalMaxX;
            _chtTotSettleMinMaxInfoY.Interval = dy;
            chartTotSettleManager.SetChartAxisMinMaxInfo(_chtTotSettleMinMaxInfoX, _chtTotSettleMinMaxInfoY);
        }

        /// <summary>
        /// Builds the settlement chart in the same way as the total chart, with the x title picked
        /// by mode: the position label in position mode and the time label otherwise. A missing y
        /// value is drawn as 0, so a group with three x values and two y values ends with a point
        /// at y 0.
        /// </summary>
        private void ChartSettleRedraw()
        {
            uint nType = cmbResultType.GetCurSelKey();
            if (nType == (uint)EN_ANAL_TEXT.ANAL_CN1D_TOTAL)
            {
                return;
            }

            string xTitle1 = string.Format("");
            if (nType == (uint)EN_ANAL_TEXT.ANAL_CN1D_POS)
            {
                xTitle1 = TM._LS("IDS_CALPOSITION"); // 검토위치
            }
            else
            {
                xTitle1 = TM._LS("IDS_POST_CN1D_TOTAL_CALDATE"); // 검토시간
            }

            List<BrushInfo> brushColors = CommonParam.syncBrushRandomChartLine;
            int iBrush = 0;

            int symbol = 7;

            double X, Y, dx = 0, dy = 0, xMax1 = double.MinValue, xMin1 = double.MaxValue, yMax1 = double.MinValue, yMin1 = double.MaxValue, intervalMaxX = double.MaxValue;
            _seriesSettle.Clear();

            string legendText = TM._LS("IDS_ANALCASE");
            if (_aSettleResult.Count == 0) { return; }
            foreach (T_CN1D_GRPRESULT_CS res in _aSettleResult)
            {
                ChartSeries series = new ChartSeries();
                series.Text = res.strLegend;

                series.Type = ChartSeriesType.Line;
                series.Style.Border.Width = 2f;
                series.Style.Interior = brushColors[iBrush++];
                if (iBrush >= brushColors.Count) { iBrush = 0; }
                series.Style.Symbol.Shape = (ChartSymbolShape)symbol++;
                if (symbol >= 14) { symbol = 1; }

                for (int j = 0; j < res.aX.Count; j++)
                {
                    X = res.aX[j];
                    Y = j < res.aY.Count ? res.aY[j] : 0;

                    xMax1 = Math.Max(xMax1, X);
                    xMin1 = Math.Min(xMin1, X);
                    yMax1 = Math.Max(yMax1, Y);
                    yMin1 = Math.Min(yMin1, Y);
                    series.Points.Add(X, Y);
                }
                _seriesSettle.Add(series);
            }

            //setChartXY
            chartSettleManager.ChartSeriesClear();
            chartSettleManager.SetYAxisPlotPoint(5);
            chartSettleManager.ChartComponent.Title.Font = CommonParam.fontBold;
            chartSettleManager.ChartComponent.Title.ForeColor = System.Drawing.Color.Black;
            chartSettleManager.SetChartTitleName(TM._LS("IDS_POST_SETTLE"));
            chartSettleManager.SetChartAxisTitleName(xTitle1, TM._LS("IDS_SETTLE"));
            if (!chartSettleManager.SetSeriesData(_seriesSettle)) { return; }

            chartSettleManager.ChartComponent.Legend.ShowBorder = false;
            chartSettleManager.ChartComponent.Legend.ShowSymbol = true;
            chartSettleManager.ChartComponent.Legend.RepresentationType = (ChartLegendRepresentationType)6;
            chartSettleManager.ChartComponent.Legend.Text = legendText;

            // The padding and intervals follow the same rule as the total chart: the x span
            // divided by the group count, and one fifth of the y span.
            dx = Math.Abs(xMax1 - xMin1) / _aSettleResult.Count;
            if (xMax1 == xMin1) { dx = 1; }
            _chtSettleMinMaxInfoX.Min = xMin1 - dx;
            _chtSettleMinMaxInfoX.Max = xMax1 + dx;
            intervalMaxX = dx;

            dy = Math.Abs(yMax1 - yMin1) / 5;
            if (yMax1 - yMin1 < 0.00001) { dy = 1; }
            _chtSettleMinMaxInfoY.Min = yMin1 - dy;
            _chtSettleMinMaxInfoY.Max = yMax1 + dy;

            _chtSettleMinMaxInfoX.Interval = intervalMaxX;
            _chtSettleMinMaxInfoY.Interval = dy;
            chartSettleManager.SetChartAxisMinMaxInfo(_chtSettleMinMaxInfoX, _chtSettleMinMaxInfoY);
        }

        /// <summary>
        /// Builds the residual settlement chart from _aResSettleResult with the same steps, title
        /// rule and range padding as ChartSettleRedraw.
        /// </summary>
        private void ChartResSettleRedraw()
        {
            uint nType = cmbResultType.GetCurSelKey();
            if (nType == (uint)EN_ANAL_TEXT.ANAL_CN1D_TOTAL)
            {
                return;
            }

            string xTitle1 = string.Format("");
            if (nType == (uint)EN_ANAL_TEXT.ANAL_CN1D_POS)
            {
                xTitle1 = TM._LS("IDS_CALPOSITION"); // 검토위치
            }
            else
            {
                xTitle1 = TM._LS("IDS_POST_CN1D_TOTAL_CALDATE"); // 검토시간
            }

            List<BrushInfo> brushColors = CommonParam.syncBrushRandomChartLine;
            int iBrush = 0;

            int symbol = 7;

            double X, Y, dx = 0, dy = 0, xMax1 = double.MinValue, xMin1 = double.MaxValue, yMax1 = double.MinValue, yMin1 = double.MaxValue, intervalMaxX = double.MaxValue;
            _seriesResSettle.Clear();

            string legendText = TM._LS("IDS_ANALCASE");
            if (_aResSettleResult.Count == 0) { return; }
            foreach (T_CN1D_GRPRESULT_CS res in _aResSettleResult)
            {
                ChartSeries series = new ChartSeries();
                series.Text = res.strLegend;

                series.Type = ChartSeriesType.Line;
                series.Style.Border.Width = 2f;
                series.Style.Interior = brushColors[iBrush++];
                if (iBrush >= brushColors.Count) { iBrush = 0; }
                series.Style.Symbol.Shape = (ChartSymbolShape)symbol++;
                if (symbol >= 14) { symbol = 1; }

                for (int j = 0; j < res.aX.Count; j++)
                {
                    X = res.aX[j];
                    Y = j < res.aY.Count ? res.aY[j] : 0;

                    xMax1 = Math.Max(xMax1, X);
                    xMin1 = Math.Min(xMin1, X);
                    yMax1 = Math.Max(yMax1, Y);
                    yMin1 = Math.Min(yMin1, Y);
                    series.Points.Add(X, Y);
                }
                _seriesResSettle.Add(series);
            }

            //setChartXY
            chartResSettleManager.ChartSeriesClear();
            chartResSettleManager.SetYAxisPlotPoint(5);
            chartResSettleManager.ChartComponent.Title.Font = CommonParam.fontBold;
            chartResSettleManager.ChartComponent.Title.ForeColor = System.Drawing.Color.Black;
            chartResSettleManager.SetChartTitleName(TM._LS("IDS_RESSETTLE"));
            chartResSettleManager.SetChartAxisTitleName(xTitle1, TM._LS("IDS_SETTLE"));
            if (!chartResSettleManager.SetSeriesData(_seriesResSettle)) { return; }

            chartResSettleManager.ChartComponent.Legend.ShowBorder = false;
            chartResSettleManager.ChartComponent.Legend.ShowSymbol = true;
            chartResSettleManager.ChartComponent.Legend.RepresentationType = (ChartLegendRepresentationType)6;
            chartResSettleManager.ChartComponent.Legend.Text = legendText;

            dx = Math.Abs(xMax1 - xMin1) / _aResSettleResult.Count;
            if (xMax1 == xMin1) { dx = 1; }
            _chtResSettleMinMaxInfoX.Min = xMin1 - dx;
            _chtResSettleMinMaxInfoX.Max = xMax1 + dx;
            intervalMaxX = dx;

            dy = Math.Abs(yMax1 - yMin1) / 5;
            if (yMax1 - yMin1 < 0.00001) { dy = 1; }
            _chtResSettleMinMaxInfoY.Min = yMin1 - dy;
            _chtResSettleMinMaxInfoY.Max = yMax1 + dy;

            _chtResSettleMinMaxInfoX.Interval = intervalMaxX;
            _chtResSettleMinMaxInfoY.Interval = dy;
            chartResSettleManager.SetChartAxisMinMaxInfo(_chtResSettleMinMaxInfoX, _chtResSettleMinMaxInfoY);
        }

        /// <summary>
        /// Builds the degree chart from _aCompacResult with the same series, title and range steps
        /// as the settlement chart, except that the y-axis plot point setting passed to the manager
        /// is 2 rather than 5.
        /// </summary>
        private void ChartCompactionRedraw()
        {
            uint nType = cmbResultType.GetCurSelKey();
            if (nType == (uint)EN_ANAL_TEXT.ANAL_CN1D_TOTAL)
            {
                return;
            }

            string xTitle1 = string.Format("");
            if (nType == (uint)EN_ANAL_TEXT.ANAL_CN1D_POS)
            {
                xTitle1 = TM._LS("IDS_CALPOSITION"); // 검토위치
            }
            else
            {
                xTitle1 = TM._LS("IDS_POST_CN1D_TOTAL_CALDATE"); // 검토시간
            }

            List<BrushInfo> brushColors = CommonParam.syncBrushRandomChartLine;
            int iBrush = 0;

            int symbol = 7;

            double X, Y, dx = 0, dy = 0, xMax1 = double.MinValue, xMin1 = double.MaxValue, yMax1 = double.MinValue, yMin1 = double.MaxValue, intervalMaxX = double.MaxValue;
            _seriesCompaction.Clear();

            string legendText = TM._LS("IDS_ANALCASE");
            if (_aCompacResult.Count == 0) { return; }

            foreach (T_CN1D_GRPRESULT_CS res in _aCompacResult)
            {
                ChartSeries series = new ChartSeries();
                series.Text = res.strLegend;

                series.Type = ChartSeriesType.Line;
                series.Style.Border.Width = 2f;
                series.Style.Interior = brushColors[iBrush++];
                if (iBrush >= brushColors.Count) { iBrush = 0; }
                series.Style.Symbol.Shape = (ChartSymbolShape)symbol++;
                if (symbol >= 14) { symbol = 1; }

                for (int j = 0; j < res.aX.Count; j++)
                {
                    if (j > 0)
                    {
                        intervalMaxX = Math.Min(intervalMaxX, res.aX[j] - res.aX[j - 1]);
                    }

                    X = res.aX[j];
                    Y = j < res.aY.Count ? res.aY[j] : 0;

                    xMax1 = Math.Max(xMax1, X);
                    xMin1 = Math.Min(xMin1, X);
                    yMax1 = Math.Max(yMax1, Y);
                    yMin1 = Math.Min(yMin1, Y);
                    series.Points.Add(X, Y);
                }
                _seriesCompaction.Add(series);
            }

            //setChartXY
            chartCompactionManager.ChartSeriesClear();
            chartCompactionManager.SetYAxisPlotPoint(2);
            chartCompactionManager.ChartComponent.Title.Font = CommonParam.fontBold;
            chartCompactionManager.ChartComponent.Title.ForeColor = System.Drawing.Color.Black;
            chartCompactionManager.SetChartTitleName(string.Format(TM._LS("IDS_CN1DDEGREE")));
            chartCompactionManager.SetChartAxisTitleName(xTitle1, TM._LS("IDS_CN1DDEGREE"));
            if (!chartCompactionManager.SetSeriesData(_seriesCompaction)) { return; }

            chartCompactionManager.ChartComponent.Legend.ShowBorder = false;
            chartCompactionManager.ChartComponent.Legend.ShowSymbol = true;
            chartCompactionManager.ChartComponent.Legend.RepresentationType = (ChartLegendRepresentationType)6;
            chartCompactionManager.ChartComponent.Legend.Text = legendText;

            dx = Math.Abs(xMax1 - xMin1) / _aCompacResult.Count;
            if (xMax1 == xMin1) { dx = 1; }
            _chtCompacMinMaxInfoX.Min = xMin1 - dx;
            _chtCompacMinMaxInfoX.Max = xMax1 + dx;
            intervalMaxX = dx;

            dy = Math.Abs(yMax1 - yMin1) / 5;
            if (yMax1 - yMin1 < 0.00001) { dy = 1; }
            _chtCompacMinMaxInfoY.Min = yMin1 - dy;
            _chtCompacMinMaxInfoY.Max = yMax1 + dy;

            _chtCompacMinMaxInfoX.Interval = intervalMaxX;
            _chtCompacMinMaxInfoY.Interval = dy;
            chartCompactionManager.SetChartAxisMinMaxInfo(_chtCompacMinMaxInfoX, _chtCompacMinMaxInfoY);
        }

        /// <summary>
        /// Enables the time box only in position mode and the position combo only in time mode. In
        /// time mode the reference-time grid is shown in place of the position list, which sits at
        /// the same spot; in the other modes the list is shown. The tabs are switched to match
        /// afterwards.
        /// </summary>
        private void CtrlManager()
        {
            uint mode = cmbResultType.GetCurSelKey();
            lblTime.Enabled = edtTime.Enabled = mode == (uint)EN_ANAL_TEXT.ANAL_CN1D_POS;
            lblCalcPosition.Enabled = cmbCalcPosition.Enabled = mode == (uint)EN_ANAL_TEXT.ANAL_CN1D_TIME;
            if (mode == (uint)EN_ANAL_TEXT.ANAL_CN1D_TIME)
            {
                lstCalcPosition.Hide();
                gridCompac.Show();
            }
            else
            {
                lstCalcPosition.Show();
                gridCompac.Hide();
            }
            ChangeTabResult();
        }

        // Notify
        public void notifyUpdate(int lHint, int nDBID, int nCMD, bool bDirectDrawLabel)
        {
            // Only unit-change hints are handled: the position labels are rebuilt in the new unit,
            // then the data is queried and redrawn; every other hint is ignored.
            if (lHint == D_UPDATE._UNIT)
            {
                ChangeUnitCalcList();
                ResetDlg();
            }
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            // Update notifications and the selection observer are attached when the window handle
            // is created and detached when it is destroyed, so the page gets neither while it has
            // no handle.
            NotifyCtrl.connect(this);
            AttachObserver();
            base.OnHandleCreated(e);
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            NotifyCtrl.disconnect(this);
            DettachObserver();
            base.OnHandleDestroyed(e);
        }

        private void OnLoadForm(object sender, EventArgs e)
        {
            // The order matters: the lists and combos are filled first, CtrlManager then sets
            // inputs and tabs for the initial total mode, and ResetDlg draws with the checked
            // selections.
            InitCtrls();
            CtrlManager();
            ResetDlg();
        }

        private void OnSelectedIndexChangedCmbResultType(object sender, EventArgs e)
        {
            // Changes made by code during initialization or while a notification is applied stop
            // here; a user change updates inputs and tabs before redrawing.
            if (_isInitChanging)
            {
                return;
            }

            if(_isChangedByNotify)
            {
                return;
            }

            CtrlManager();
            ResetDlg();
        }

        private void OnSelectedIndexChangedCmbCalcPosition(object sender, EventArgs e)
        {
            if (_isInitChanging)
            {
                return;
            }

            if (_isChangedByNotify)
            {
                return;
            }

            // Redraws only while the combo is enabled, which CtrlManager allows in time mode
            // alone, the only mode whose query reads it.
            if (cmbCalcPosition.Enabled)
            {
                ResetDlg();
            }
        }

        private void OnClickedBtnRedraw(object sender, EventArgs e)
        {
            // Queries and redraws for the current mode; in time mode this also stores the grid's
            // reference times through GetValueGrid.
            ResetDlg();
        }

        void ObserverLanguage.LangUpdate()
        {
            // Language updates re-run ApplyLanguage, which sets all texts again and refills the
            // result-type combo.
            ApplyLanguage();
        }
    }
}
