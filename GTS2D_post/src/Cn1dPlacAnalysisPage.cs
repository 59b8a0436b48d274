/*
 * Shows the results of a preloading analysis at one review position as three charts: occurred
 * settlement, residual settlement, and a third value plotted against preloading height. The user
 * picks the position, preloading case group, reference case and result criterion, and ticks which
 * linked cases to plot. The grid holds the reference values for the active criterion:
 * consolidation degrees or consolidation periods. Every redraw goes through UpdateGraphData, which
 * first reads the grid back into the stored lists and saves them, then asks the post adapter for
 * the result curves. The three Chart*Redraw methods then draw those curves. The _isInitChanging
 * and _isChangedByNotify flags keep combo handlers from redrawing while the page fills its
 * controls or follows an outside point selection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GTS2D_adp;
using gdbAdapter;
using MAF.UI.Forms.Grid;
using MAF.UI.Forms.Chart;
using Syncfusion.Windows.Forms.Chart;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Drawing;
using MLib;

namespace GTS2D_post
{
    public partial class Cn1dPlacAnalysisPage : UserControl, ObserverPostSelect, ObserverLanguage, DBUpdateConnector
    {
        #region Private Member Variables
        /// <summary>
        /// Values follow the tab page order in tabResult: Occur is index 0, Rettle is 1 and Period
        /// is 2. SetCmbRefAcasByPlacGroup compares the selected tab index against Rettle.
        /// </summary>
        private enum RESULT_TAB { Occur, Rettle, Period}

        /// <summary>
        /// Serves as both the DataTable name and its single column name. GetValueGrid reads cells
        /// by this name, so the name must match the column of the table currently in the grid.
        /// </summary>
        private string _strGridTitle = TM._LS("IDS_POST_DEGREE_P");
        /// <summary>
        /// Stored reference lists, one per criterion. Only the list for the active criterion is
        /// rebuilt from the grid, but both lists are always saved and sent to the analysis
        /// together.
        /// </summary>
        private List<int> _aRefTime = new List<int>();
        private List<double> _aRefCompac = new List<double>();

        /// <summary>
        /// Output of GetCn1dPlacResultAnalysis, one entry per curve. The charts draw _aCompacResult
        /// under the degree criterion and _aTimeResult otherwise.
        /// </summary>
        private List<gdbAdapter.T_CN1D_RERPOT_RESULT_CS> _aTimeResult = new List<gdbAdapter.T_CN1D_RERPOT_RESULT_CS>();
        private List<gdbAdapter.T_CN1D_RERPOT_RESULT_CS> _aCompacResult = new List<gdbAdapter.T_CN1D_RERPOT_RESULT_CS>();

        /// <summary>
        /// Series lists are cleared and rebuilt on every redraw of their chart.
        /// </summary>
        private List<ChartSeries> _seriesSettle = new List<ChartSeries>();
        private List<ChartSeries> _seriesResSettle = new List<ChartSeries>();
        private List<ChartSeries> _seriesValue = new List<ChartSeries>();

        /// <summary>
        /// Set while combos, list or grid are being filled. Selection handlers and grid record
        /// callbacks return early while it is set.
        /// </summary>
        private bool _isInitChanging = false;
        /// <summary>
        /// Set only while CurrentXPointChanged moves the position combo, so the combo handler does
        /// not trigger a second redraw.
        /// </summary>
        private bool _isChangedByNotify = false;

        /// <summary>
        /// Managers come from the designer-created controls and are captured once in the
        /// constructor.
        /// </summary>
        private GridPreManager _gridManager;
        private ChartManager chartSettleManager;
        private ChartManager chartResSettleManager;
        private ChartManager chartValueManager;

        /// <summary>
        /// Axis range holders are reused by every redraw. Each chart rewrites all three values
        /// before passing them on.
        /// </summary>
        private MinMaxInfo _chtSettleMinMaxInfoX = new MinMaxInfo(0, 0, 0);
		private MinMaxInfo _chtSettleMinMaxInfoY = new MinMaxInfo(0, 0, 0);
		private MinMaxInfo _chtResSettleMinMaxInfoX = new MinMaxInfo(0, 0, 0);
		private MinMaxInfo _chtResSettleMinMaxInfoY = new MinMaxInfo(0, 0, 0);
		private MinMaxInfo _chtValueMinMaxInfoX = new MinMaxInfo(0, 0, 0);
		private MinMaxInfo _chtValueMinMaxInfoY = new MinMaxInfo(0, 0, 0);
        #endregion

        #region Constructor Overlading
        /// <summary>
        /// Builds the controls, sets the localized texts and applies the shared chart colors. All
        /// database reads wait for the Load event.
        /// </summary>
        public Cn1dPlacAnalysisPage()
        {
            InitializeComponent();

            ApplyLanguage();
            // Mono selects the bound combos' first items before Load; their handlers wait for
            // InitCtrls, so the stored reference lists are read before a redraw saves them.
            _isInitChanging = true;
            Disposed += new EventHandler(OnDisposed);

            // The grid and chart managers must be taken here, before InitCtrls and the redraw
            // methods use them.
            _gridManager = valueGrid.GridManager;
            
            // Each chart receives the same background brush and black axis colors. Only the chart
            // objects differ between the three blocks.
            chartSettleManager = chartSettle.GetManager();
            chartSettle.BackInterior = CommonParam.syncBrushChartBack;
            chartSettle.ChartArea.BackInterior = CommonParam.syncBrushChartBack;
            chartSettle.PrimaryXAxis.ForeColor = Color.Black;
            chartSettle.PrimaryXAxis.LineType.ForeColor = Color.Black;
            chartSettle.PrimaryYAxis.ForeColor = Color.Black;
            chartSettle.PrimaryYAxis.LineType.ForeColor = Color.Black;

            chartResSettleManager = chartResSettle.GetManager();
            chartResSettle.BackInterior = CommonParam.syncBrushChartBack;
            chartResSettle.ChartArea.BackInterior = CommonParam.syncBrushChartBack;
            chartResSettle.PrimaryXAxis.ForeColor = Color.Black;
            chartResSettle.PrimaryXAxis.LineType.ForeColor = Color.Black;
            chartResSettle.PrimaryYAxis.ForeColor = Color.Black;
            chartResSettle.PrimaryYAxis.LineType.ForeColor = Color.Black;

            chartValueManager = chartValue.GetManager();
            chartValue.BackInterior = CommonParam.syncBrushChartBack;
            chartValue.ChartArea.BackInterior = CommonParam.syncBrushChartBack;
            chartValue.PrimaryXAxis.ForeColor = Color.Black;
            chartValue.PrimaryXAxis.LineType.ForeColor = Color.Black;
            chartValue.PrimaryYAxis.ForeColor = Color.Black;
            chartValue.PrimaryYAxis.LineType.ForeColor = Color.Black;
		}
        #endregion

        #region Private Methods
        /// <summary>
        /// Re-runs on every language change through LangUpdate. The result-type combo is rebuilt so
        /// its item texts follow the new language.
        /// </summary>
        private void ApplyLanguage()
        {
            // ResetItem and AddItem can change the combo selection. The flag makes
            // OnSelectedIndexChangedCmbResultType return instead of resetting the grid and
            // redrawing.
            _isInitChanging = true;

            cmbResultType.ResetItem();
            // Combo keys are EN_CN1D_DPAC_RESULT_TYPE values. Every criterion check compares
            // GetCurSelKey against DPAC_DEGREE_STANDARD, so any other key is treated as the
            // period criterion.
            cmbResultType.AddItem((uint)EN_CN1D_DPAC_RESULT_TYPE.DPAC_DEGREE_STANDARD, TM._LS("압밀도 기준", "IDS_POST_CN1D_DPAC_DEGREE_STANDARD"));
            cmbResultType.AddItem((uint)EN_CN1D_DPAC_RESULT_TYPE.DPAC_DATE_STANDARD, TM._LS("압밀기간 기준", "IDS_POST_CN1D_DPAC_DATE_STANDARD"));
            
            // Only static texts are reset here. Chart titles and the value tab text are set again
            // on the next redraw or criterion change.
            colSelection.Text = TM._LS("선택", "IDS_SELECT");
            colHeight.Text = TM._LS("프리로딩 높이", "IDS_POST_CN1D_PLAC_HEIGHT");
            btnRedraw.Text = TM._LS("압밀도 저장 및 그래프 새로 그리기", "IDS_POST_CN1D_DPAC_REDRAW_DEGREE");

            lblResultType.Text = TM._LS("결과분석기준", "IDS_POST_RESULTTYPE");
            lblRefAcas.Text = TM._LS("참조해석케이스", "IDS_REFACAS");
            lblPlacGroup.Text = TM._LS("프리로딩 해석케이스", "IDS_POST_CN1D_PLAC_CASE");
            lblCalcPosition.Text = TM._LS("검토위치", "IDS_CALPOSITION");

            tabSettlePage.Text = TM._LS("발생침하량", "IDS_POST_SETTLE");
            tabResSettlePage.Text = TM._LS("잔류침하량", "IDS_RESSETTLE");
            tabValuePage.Text = TM._LS("압밀기간", "IDS_POST_CN1D_DPAC_DATE");

            // The page caption is kept in Tag.
            Tag = TM._LS("프리로딩해석 결과분석", "IDS_POST_CN1D_PLAC");

            _isInitChanging = false;
        }
       
        /// <summary>
        /// Registers for post selection changes so notify is called. Attached in OnLoadForm and
        /// detached in OnDisposed.
        /// </summary>
        private void AttachObserver()
        {
            DBAdapter docPoint = DBAdapter.GetDocPoint();
            docPoint.PostSelectControl.AttachObserver(this);
        }

        private void DettachObserver()
        {
            DBAdapter docPoint = DBAdapter.GetDocPoint();
            docPoint.PostSelectControl.DettachObserver(this);
        }

        /// <summary>
        /// Reads the current selection from the post select control. Only a CURRENT_XPOINT
        /// selection is acted on; other types are ignored.
        /// </summary>
        public void notify(PostSelectionNotify selNotify)
        {
            DBAdapter docPoint = DBAdapter.GetDocPoint();
            PostSelectType selType;
            uint selectedKey;
            if (docPoint.PostSelectControl.GetSelectInfo(out selType, out selectedKey) == false)
                return;
            switch (selType)
            {
                case PostSelectType.CURRENT_XPOINT:
                    CurrentXPointChanged(selectedKey);
                    break;
            }
        }

        /// <summary>
        /// Maps the selected post point key to a station key. If the mapping succeeds, the page
        /// moves the position combo to that station and redraws all three charts once.
        /// </summary>
        private void CurrentXPointChanged(uint selectedKey)
        {
            DBAdapter docPoint = DBAdapter.GetDocPoint();
            if (docPoint.isConnectDB() == false)
                return;

            uint xKey = 0;
            // When no station matches, the page is left unchanged.
            if (docPoint.postAdapter.GetStlpKByPXpntK(selectedKey, ref xKey))
            {
                // Suppresses OnSelectedIndexChangedCmbCalcPosition, whose RedrawDlg would
                // otherwise run before the explicit redraw below.
                _isChangedByNotify = true;

                cmbCalcPosition.SetCurrentSelByKey(xKey);

                UpdateGraphData();
                ChartSettleRedraw();
                ChartResSettleRedraw();
                ChartValueRedraw();

                _isChangedByNotify = false;
            }
        }

        /// <summary>
        /// Full rebuild of the page. The position combo, the case list and the reference case are
        /// refreshed, then every chart is redrawn. InitPlacList and SetCmbRefAcasByPlacGroup both
        /// read the current cmbPlacGroup selection, so InitCtrls must have filled that combo first.
        /// </summary>
        public void ResetDlg()
        {
            InitLocationCombo();
            InitPlacList();
            SetCmbRefAcasByPlacGroup();

            RedrawDlg();
        }
     
        /// <summary>
        /// UpdateGraphData must run first: it saves the grid values and fetches the result lists
        /// that the three chart methods draw.
        /// </summary>
        public void RedrawDlg()
        {
            UpdateGraphData();
            ChartSettleRedraw();
            ChartResSettleRedraw();
            ChartValueRedraw();
        }

        /// <summary>
        /// Lists the stations flagged for calculation that have a post point in at least one
        /// analysis case. Each combo key is the station key and each text is its X coordinate.
        /// </summary>
        private void InitLocationCombo()
        {
            _isInitChanging = true;

            DBAdapter docPoint = DBAdapter.GetDocPoint();
            if (docPoint.isConnectDB() == false)
                return;

            // ResetItem clears the list; every entry is then rebuilt from the database.
            cmbCalcPosition.ResetItem();

            uint[] allXKeys;
            uint[] allActiveKeys;
            // Station keys come from the boundary adapter and analysis case keys from the stage
            // adapter. The counts returned bound the loops below.
            int xCnt = docPoint.bndrAdapter.GetStlpKeyList(out allXKeys);
            int activeCnt = docPoint.stagAdapter.GetAcasKeyList(out allActiveKeys);
            gdbAdapter.T_STLP_CS tempXInfo = new gdbAdapter.T_STLP_CS();
            for (int xIdx = 0; xIdx < xCnt; xIdx++)
            {
                if(docPoint.bndrAdapter.GetStlp(allXKeys[xIdx], tempXInfo))
                {
                    // pPxKey starts at 0 and is passed by ref to the lookup for every case. The
                    // station is listed only if pPxKey is non-zero after the loop.
                    uint pPxKey = 0;
                    for (int acIdx = 0; acIdx < activeCnt; acIdx++)
                    {
                        docPoint.postAdapter.GetPXpntKByStlpK(allActiveKeys[acIdx], allXKeys[xIdx], ref pPxKey);
                    }
                    // Example: a station with bCalc false is skipped even if it has a post point.
                    if (pPxKey != 0 && tempXInfo.bCalc)
                        cmbCalcPosition.AddItem(allXKeys[xIdx], string.Format("X = {0}", tempXInfo.X));
                }
            }
            // Mono drops the bound combo's selection as rows are added: the first position is shown.
            if (cmbCalcPosition.Items.Count > 0)
                cmbCalcPosition.SelectedIndex = 0;

            _isInitChanging = false;
        }

        /// <summary>
        /// Fills the checkbox list with the cases linked to the selected preloading group whose
        /// results are available. Every listed case starts checked.
        /// </summary>
        private void InitPlacList()
        {
            DBAdapter docPoint = DBAdapter.GetDocPoint();
            if (docPoint.isConnectDB() == false)
                return;

            _isInitChanging = true;

            // The list is cleared first, so an empty group or a group with no enabled results
            // leaves it empty.
            lstPlac.Items.Clear();

            string strPlacName = cmbPlacGroup.GetCurSelStr();

            List<uint> aAcasKey = new List<uint>();
            List<double> aPlacTaget = new List<double>();
            // Fills two parallel lists, case keys and preloading target heights. cnt bounds the
            // loop, and the same index is used in both lists.
            int cnt = docPoint.stagAdapter.GetPlacLinkedAcasKeyList(strPlacName, aAcasKey, aPlacTaget);

            gdbAdapter.T_P1DCS_CS calParam = new gdbAdapter.T_P1DCS_CS();
            uint[] allKeys;
            docPoint.postAdapter.GetP1dcsKeyList(out allKeys);
            docPoint.postAdapter.GetP1dcs(allKeys[0], calParam);

            ListViewItem temp = null;
            // Cases for which IsResultEnable is false are skipped entirely, so the list may hold
            // fewer rows than cnt.
            for (int idx = 0; idx < cnt; idx++)
            {
                if (docPoint.postAdapter.IsResultEnable(aAcasKey[idx]))
                {
                    temp = new ListViewItem();
                    temp.Checked = true;
                    // The first column only shows the checkbox. The height goes in sub-item 1,
                    // formatted with at most two decimals: 2.5 shows as "2.5" and 3.0 as "3".
                    temp.Text = "";
                    temp.SubItems.Add(string.Format("{0:0.##}", aPlacTaget[idx]));
                    // Sub-item 2 holds the case key. The list has only two columns, so this value
                    // is not shown, but UpdateGraphData parses it to pick the checked cases.
                    temp.SubItems.Add(aAcasKey[idx].ToString());

                    lstPlac.Items.Add(temp);
                }
            }

            _isInitChanging = false;
        }

        /// <summary>
        /// One-time fill of the group, reference case and criterion combos, plus the value grid
        /// setup and the axis fonts. Called only from OnLoadForm, before InitValueGrid and
        /// ResetDlg.
        /// </summary>
        private void InitCtrls()
        {
            DBAdapter docPoint = DBAdapter.GetDocPoint();
            if (docPoint.isConnectDB() == false)
                return;

            _isInitChanging = true;

            // Group keys are 1-based positions in the name list. InitPlacList and
            // SetCmbRefAcasByPlacGroup work from the selected text, not from the key.
            cmbPlacGroup.ResetItem();

            List<string> aPlacName = new List<string>();
            int cnt = docPoint.stagAdapter.GetPlacRefNameList(aPlacName);
            for (int idx = 0; idx < cnt; idx++)
                cmbPlacGroup.AddItem((uint)(idx + 1), aPlacName[idx], false);

            cmbPlacGroup.Refresh();

            // Reference cases are the analysis cases that are neither DPAC nor preloading cases
            // and whose data can be read.
            cmbRefAcas.ResetItem();
            uint[] aKeysA;
            cnt = docPoint.stagAdapter.GetAcasKeyList(out aKeysA);
            gdbAdapter.T_ACAS_CS pAcasInfo = new gdbAdapter.T_ACAS_CS();
            uint uiAnalType = 0, uiAsumType = 0, uiTimeidpType = 0;
            for (int idx = 0; idx < cnt; idx++)
            {
                if(docPoint.stagAdapter.isDpacAcas(aKeysA[idx]) == false
                && docPoint.stagAdapter.isPlacAcas(aKeysA[idx]) == false
                && docPoint.stagAdapter.GetAcas(aKeysA[idx], pAcasInfo) == true)
                {
                    // A case qualifies only if its raw analysis type is 9 or 1, the conversion
                    // succeeds, and the converted analysis type is 9.
                    if ((pAcasInfo.nAnalysisType == 9 || pAcasInfo.nAnalysisType == 1)
                        && docPoint.stagAdapter.Convert2ActlTypeByAcasType(pAcasInfo.nAnalysisType, ref uiAnalType, ref uiAsumType, ref uiTimeidpType)
                        && uiAnalType == 9)
                    { 
                        cmbRefAcas.AddItem(aKeysA[idx], pAcasInfo.strName, false);
                    }
                }
            }
 
            cmbRefAcas.Refresh();

            cmbResultType.ResetItem();
            cmbResultType.AddItem((uint)EN_CN1D_DPAC_RESULT_TYPE.DPAC_DEGREE_STANDARD, TM._LS("압밀도 기준", "IDS_POST_CN1D_DPAC_DEGREE_STANDARD"));
            cmbResultType.AddItem((uint)EN_CN1D_DPAC_RESULT_TYPE.DPAC_DATE_STANDARD, TM._LS("압밀기간 기준", "IDS_POST_CN1D_DPAC_DATE_STANDARD"));
            // Under Mono the refilled combo keeps no selection: the degree criterion the grid starts with.
            cmbResultType.SelectedIndex = 0;

            InitializeValueTable();

            // Gives both axes of all three charts the shared chart font.
            ChartAxis chartAxis = chartSettleManager.GetPrimaryXAxis();
            Font baseFont = chartAxis.Font;
            baseFont = CommonParam.chartFont;
            chartAxis.Font = baseFont;

            chartAxis = chartSettleManager.GetPrimaryYAxis();
            baseFont = chartAxis.Font;
            baseFont = CommonParam.chartFont;
            chartAxis.Font = baseFont;

            chartAxis = chartResSettleManager.GetPrimaryXAxis();
            baseFont = chartAxis.Font;
            baseFont = CommonParam.chartFont;
            chartAxis.Font = baseFont;

            chartAxis = chartResSettleManager.GetPrimaryYAxis();
            baseFont = chartAxis.Font;
            baseFont = CommonParam.chartFont;
            chartAxis.Font = baseFont;

            chartAxis = chartValueManager.GetPrimaryXAxis();
            baseFont = chartAxis.Font;
            baseFont = CommonParam.chartFont;
            chartAxis.Font = baseFont;

            chartAxis = chartValueManager.GetPrimaryYAxis();
            baseFont = chartAxis.Font;
            baseFont = CommonParam.chartFont;
            chartAxis.Font = baseFont;

            _isInitChanging = false;
        }

        /// <summary>
        /// Installs the grid record callbacks and the empty single-column table, then styles and
        /// sorts the grid. Finally it loads both stored reference lists from the database;
        /// InitValueGrid later copies the active one into the grid.
        /// </summary>
        private void InitializeValueTable()
        {
            // While _isInitChanging is set, these callbacks return false or return early;
            // otherwise the insert and modify callbacks return true.
            _gridManager.INSRecord = OnInsertRecord;
            _gridManager.MODRecord = OnModifyRecord;
            _gridManager.RowDeleted = OnRowDeleted;

            #region * > Grid의 Default 메시지 Set
            // The table starts empty, with one Double column named after _strGridTitle.
            SetTableData();
            #endregion

            #region * > GridStyle Info 지정
            List<GridRangeStyle> aRangeStyle = new List<GridRangeStyle>();

            GridRangeStyle newStyle;
            // Grid column 1 holds the values and is edited as a right-aligned text box typed as
            // Double.
            GridStyleHelper.MakeTextBoxCellType_Right(out newStyle, GridRangeInfo.Cols(1, 1), typeof(Double));
            aRangeStyle.Add(newStyle);
            _gridManager.SetGridRangeStyles(aRangeStyle);
            #endregion

            #region * > ColWidth / RowHeigth 지정
            List<GridColWidth> aColWidth = new List<GridColWidth>();
            // Sets the widths of the number and value columns. Row 0 is given a height of 30.
            aColWidth.Add(new GridColWidth((int)Cn1dPlacResultColumn.NumColumn, 20));
            aColWidth.Add(new GridColWidth((int)Cn1dPlacResultColumn.ValueColumn, 110));
            _gridManager.SetColWidthInfo(aColWidth);


            List<GridRowHeight> aHeight = new List<GridRowHeight>();
            aHeight.Add(new GridRowHeight(0, 30));
            _gridManager.SetRowHeightInfo(aHeight);
            #endregion

            // Rows are sorted on the number column.
            GridModelDataBinder dataBinder = _gridManager.GetDataBinder();
            dataBinder.Sort((int)Cn1dPlacResultColumn.NumColumn);

            // Without a database connection the stored lists stay empty, so the grid starts with
            // no rows.
            DBAdapter docPoint = DBAdapter.GetDocPoint();
            if (docPoint.isConnectDB())
                docPoint.postAdapter.GetPlacTimeCompac4ResultAnalysis(_aRefTime, _aRefCompac);
        }

        /// <summary>
        /// Returns false while the page is filling the grid; otherwise returns true.
        /// </summary>
        private bool OnInsertRecord(int rowIndex)
        {
            if (_isInitChanging == true)
                return false;

            return true;
        }

        private bool OnModifyRecord(int rowIndex, Object DBKeyPrevious)
        {
            if (_isInitChanging == true)
                return false;

            return true;
        }

        /// <summary>
        /// Only returns; deleted rows are picked up when GetValueGrid next reads the grid.
        /// </summary>
        private void OnRowDeleted(int rowIndex)
        {
            if (_isInitChanging == true)
                return;
        }

        /// <summary>
        /// Creates an empty one-column Double table named by _strGridTitle and hands it to the
        /// grid. Called once from InitializeValueTable.
        /// </summary>
        public void SetTableData()
        {
            DataTable newTable = new DataTable(_strGridTitle);

            // Adding the column also names it, which is the name GetValueGrid reads by.
            DataColumn valueColumn = newTable.Columns.Add(_strGridTitle);
            valueColumn.DataType = typeof(Double);
            valueColumn.DefaultValue = 0;

            _gridManager.SetDataTable(newTable);
        }

        /// <summary>
        /// Replaces the grid table with a new one named by the current _strGridTitle and filled
        /// from the stored list of the active criterion. Called when the criterion changes, after
        /// the handler has updated the title.
        /// </summary>
        public void ResetTableData()
        {
            DataTable newTable = new DataTable(_strGridTitle);

            DataColumn valueColumn = newTable.Columns.Add(_strGridTitle);
            valueColumn.DataType = typeof(Double);
            valueColumn.DefaultValue = 0;
            // Repeated values are allowed, as in SetTableData, so a stored list with repeats
            // can be shown when the criterion is switched.
            valueColumn.Unique = false;

            DataRow valueRow;
            // Example: under the degree criterion with _aRefCompac = {50, 90}, the new table gets
            // two rows, 50 and 90.
            uint evalType = cmbResultType.GetCurSelKey();
            if(evalType == (uint)EN_CN1D_DPAC_RESULT_TYPE.DPAC_DEGREE_STANDARD)
            {
                for (int idx = 0; idx < _aRefCompac.Count; idx++)
                {
                    valueRow = newTable.NewRow();
                    valueRow[0] = _aRefCompac[idx];
                    newTable.Rows.Add(valueRow);
                }
            }
            else
            {
                for (int idx = 0; idx < _aRefTime.Count; idx++)
                {
                    valueRow = newTable.NewRow();
                    valueRow[0] = _aRefTime[idx];
                    newTable.Rows.Add(valueRow);
                }
            }
            
            // The false argument is passed on to the grid manager unchanged.
            _gridManager.ResetDataTable(newTable, false);
        }

        /// <summary>
        /// Refills the existing grid table in place from the stored list of the active criterion.
        /// It runs between InitCtrls and ResetDlg so that the first GetValueGrid reads the stored
        /// values back rather than an empty grid.
        /// </summary>
        private void InitValueGrid()
        {
            DBAdapter docPoint = DBAdapter.GetDocPoint();
            if (docPoint.isConnectDB() == false)
                return;

            DataTable valueTable = _gridManager.GetDataTable();
            // BeginUpdate and EndUpdate wrap the clear and refill so that the grid is updated
            // once.
            _gridManager.BeginUpdate();
            valueTable.Clear();

            DataRow valueRow;
            uint evalType = cmbResultType.GetCurSelKey();
            if (evalType == (uint)EN_CN1D_DPAC_RESULT_TYPE.DPAC_DEGREE_STANDARD)
            {
                for (int idx = 0; idx < _aRefCompac.Count; idx++)
                {
                    valueRow = valueTable.NewRow();
                    valueRow[0] = _aRefCompac[idx];
                    valueTable.Rows.Add(valueRow);
                }
            }
            else
            {
                for (int idx = 0; idx < _aRefTime.Count; idx++)
                {
                    valueRow = valueTable.NewRow();
                    valueRow[0] = _aRefTime[idx];
                    valueTable.Rows.Add(valueRow);
                }
            }

            _gridManager.EndUpdate();
        }

        /// <summary>
        /// Rebuilds the list for the active criterion from the grid and saves both lists to the
        /// database. Runs at the start of every redraw, so grid edits are kept even when no case is
        /// checked.
        /// </summary>
        private void GetValueGrid()
        {
            DBAdapter docPoint = DBAdapter.GetDocPoint();
            if (docPoint.isConnectDB() == false)
                return;

            uint criteria = cmbResultType.GetCurSelKey();
            if (criteria == (uint)EN_CN1D_DPAC_RESULT_TYPE.DPAC_DEGREE_STANDARD)
            {
                _aRefCompac.Clear();
                // Grid row 0 is skipped, so data rows are read from 1 up to GetRowCount() - 1. An
                // empty grid clears the list.
                for (int i = 1; i < _gridManager.GetRowCount(); i++)
                {
                    double value = (double)_gridManager.GetDataValue(i, _strGridTitle);
                    _aRefCompac.Add(value);
                }
            }
            else
            {
                _aRefTime.Clear();
                for (int i = 1; i < _gridManager.GetRowCount(); i++)
                {
                    double value = (double)_gridManager.GetDataValue(i, _strGridTitle);
                    // Period values are truncated to whole numbers: 30.7 in the grid is stored as
                    // 30.
                    _aRefTime.Add((int)value);
                }
            }

            // The list of the other criterion is saved as it was loaded or last read.
            docPoint.postAdapter.SetPlacTimeCompac4ResultAnalysis(_aRefTime, _aRefCompac);
        }

        /// <summary>
        /// Saves the grid values, then collects the checked cases and runs the analysis for the
        /// selected position and reference case. The results fill _aTimeResult and _aCompacResult
        /// for the chart methods.
        /// </summary>
        private void UpdateGraphData()
        {
            DBAdapter docPoint = DBAdapter.GetDocPoint();
            if (docPoint.isConnectDB() == false)
                return;

            GetValueGrid();

            uint currentKey = cmbCalcPosition.GetCurSelKey();

            uint key;
            List<uint> aKeyPlac = new List<uint>();
            // A row counts only if it is checked and its hidden key text parses as a uint.
            foreach (ListViewItem item in lstPlac.Items)
            {
                if (item.Checked && uint.TryParse(item.SubItems[2].Text, out key))
                    aKeyPlac.Add(key);
            }

            // With nothing checked, the analysis is skipped and the result lists keep their
            // previous contents, which the charts then redraw.
            if (aKeyPlac.Count < 1)
                return;

            uint refActlKey = cmbRefAcas.GetCurSelKey();

            
            // Both reference lists are passed whatever the criterion. The result lists are filled
            // by the adapter.
            docPoint.postAdapter.GetCn1dPlacResultAnalysis(currentKey, aKeyPlac, refActlKey, _aRefTime, _aRefCompac, _aTimeResult, _aCompacResult);
        }

        /// <summary>
        /// Draws one line series per result entry, with preloading heights on X and occurred
        /// settlement on Y. The axis range is then set with one gap of padding on each side.
        /// </summary>
        private void ChartSettleRedraw()
        {
            List<BrushInfo> aColorPool = CommonParam.syncBrushRandomChartLine;
            int colIdx = 0;
            // Symbol shapes start at 7 and go up by one per series. After 13 they wrap to 1,
            // giving 7, 8, ..., 13, 1, 2, ...
            int shapeIdx = 7;

            double xValue = 0;
            double yValue = 0;
            // The extremes start at opposite limits so that the first point sets both the minimum
            // and the maximum.
            double chtXMax = double.MinValue;
            double chtXMin = double.MaxValue;
            double chtYMax = double.MinValue;
            double chtYMin = double.MaxValue;
            double chtGap = double.MaxValue;

            _seriesSettle.Clear();

            List<gdbAdapter.T_CN1D_RERPOT_RESULT_CS> aResult;
            string strLegend = string.Empty;
            uint evalType = cmbResultType.GetCurSelKey();
            // The criterion picks which result list is drawn and the legend text. Any key other
            // than the degree criterion uses the period results.
            if (evalType == (uint)EN_CN1D_DPAC_RESULT_TYPE.DPAC_DEGREE_STANDARD)
            {
                aResult = _aCompacResult;
                strLegend = TM._LS("압밀도(%)", "IDS_POST_DEGREE_P");
            }
            else
            {
                aResult = _aTimeResult;
                strLegend = TM._LS("압밀기간(일)", "IDS_POST_CN1DDATE_D");
            }

            // With no results, the method returns before ChartSeriesClear, so the chart keeps the
            // series it already shows.
            if (aResult.Count == 0)
                return;

            foreach(gdbAdapter.T_CN1D_RERPOT_RESULT_CS result in aResult)
            {
                ChartSeries series = new ChartSeries();
                series.Text = result.strLegend;
                series.Type = ChartSeriesType.Line;

                series.Style.Border.Width = 2;
                // Colors cycle through the shared pool; after the last brush the index goes back
                // to 0.
                series.Style.Interior = aColorPool[colIdx++];
                if (colIdx >= aColorPool.Count)
                    colIdx = 0;

                series.Style.Symbol.Shape = (ChartSymbolShape)shapeIdx++;
                if (shapeIdx >= 14)
                    shapeIdx = 1;

                for (int idx = 0; idx < result.aX.Count; idx++)
                {
                    xValue = result.aX[idx];
                    // When a result has fewer Y values than X values, the missing points are
                    // plotted at 0.
                    yValue = idx < result.aSettleY.Count ? result.aSettleY[idx] : 0;

                    chtXMax = Math.Max(chtXMax, xValue);
                    chtXMin = Math.Min(chtXMin, xValue);
                    chtYMax = Math.Max(chtYMax, yValue);
                    chtYMin = Math.Min(chtYMin, yValue);

                    series.Points.Add(xValue, yValue);
                }
                _seriesSettle.Add(series);
            }

            // Titles are set before the data, so they are updated even when SetSeriesData fails.
            chartSettleManager.ChartSeriesClear();
            chartSettleManager.SetYAxisPlotPoint(5);
            chartSettleManager.ChartComponent.Title.Font = CommonParam.fontBold;
            chartSettleManager.ChartComponent.Title.ForeColor = Color.Black;
            chartSettleManager.SetChartTitleName(string.Format(TM._LS("IDS_POST_CN1D_PLAC_"), TM._LS("IDS_POST_SETTLE")));
            chartSettleManager.SetChartAxisTitleName(TM._LS("IDS_POST_CN1D_PLAC_HEIGHT"), TM._LS("IDS_POST_SETTLE"));

            // On failure, the legend and axis ranges are left as they were.
            if (chartSettleManager.SetSeriesData(_seriesSettle) == false)
                return;

            chartSettleManager.ChartComponent.Legend.ShowBorder = false;
            chartSettleManager.ChartComponent.Legend.ShowSymbol = true;
            chartSettleManager.ChartComponent.Legend.RepresentationType = ChartLegendRepresentationType.SeriesType;
            chartSettleManager.ChartComponent.Legend.Text = strLegend;

            // The X gap is the X span divided by the number of series, not the number of points.
            // Example: X from 1 to 3 with 2 series gives a gap of 1, range 0 to 4 and interval 1.
            // When all X values are equal, the gap is 1.
            chtGap = Math.Abs(chtXMax - chtXMin) / aResult.Count;
            if (chtXMax == chtXMin)
                chtGap = 1;

            _chtSettleMinMaxInfoX.Min = (chtXMin - (chtGap));
            _chtSettleMinMaxInfoX.Max = (chtXMax + (chtGap));
            _chtSettleMinMaxInfoX.Interval = chtGap;

            // The Y gap is one fifth of the span, or 1 when the span is below 0.00001. Example: Y
            // from 0 to 10 gives a gap of 2, range -2 to 12.
            chtGap = Math.Abs(chtYMax - chtYMin) / 5;
            if (chtYMax - chtYMin < 0.00001)
                chtGap = 1;

            _chtSettleMinMaxInfoY.Min = (chtYMin - (chtGap));
            _chtSettleMinMaxInfoY.Max = (chtYMax + (chtGap));
            _chtSettleMinMaxInfoY.Interval = chtGap;

            // The min, max and interval for both axes are passed in one call, after the series are
            // set.
            chartSettleManager.SetChartAxisMinMaxInfo(_chtSettleMinMaxInfoX, _chtSettleMinMaxInfoY);            
        }
        
        /// <summary>
        /// Same drawing and range rules as ChartSettleRedraw, but Y comes from the residual
        /// settlement values of each result.
        /// </summary>
        private void ChartResSettleRedraw()
        {
            List<BrushInfo> aColorPool = CommonParam.syncBrushRandomChartLine;
            int colIdx = 0;
            int shapeIdx = 7;

            double xValue = 0;
            double yValue = 0;
            double chtXMax = double.MinValue;
            double chtXMin = double.MaxValue;
            double chtYMax = double.MinValue;
            double chtYMin = double.MaxValue;
            double chtGap = double.MaxValue;

            _seriesResSettle.Clear();

            List<gdbAdapter.T_CN1D_RERPOT_RESULT_CS> aResult;
            string strLegend = string.Empty;
            uint evalType = cmbResultType.GetCurSelKey();
            if (evalType == (uint)EN_CN1D_DPAC_RESULT_TYPE.DPAC_DEGREE_STANDARD)
            {
                aResult = _aCompacResult;
                strLegend = TM._LS("압밀도(%)", "IDS_POST_DEGREE_P");
            }
            else
            {

                aResult = _aTimeResult;
                strLegend = TM._LS("압밀기간(일)", "IDS_POST_CN1DDATE_D");
            }

            if (aResult.Count == 0)
                return;

            foreach (gdbAdapter.T_CN1D_RERPOT_RESULT_CS result in aResult)
            {
                ChartSeries series = new ChartSeries();
                series.Text = result.strLegend;
                series.Type = ChartSeriesType.Line;

                series.Style.Border.Width = 2;
                series.Style.Interior = aColorPool[colIdx++];
                if (colIdx >= aColorPool.Count)
                    colIdx = 0;

                series.Style.Symbol.Shape = (ChartSymbolShape)shapeIdx++;
                if (shapeIdx >= 14)
                    shapeIdx = 1;


                for (int idx = 0; idx < result.aX.Count; idx++)
                {
                    xValue = result.aX[idx];
                    // Missing residual values are plotted at 0, as in the settlement chart.
                    yValue = idx < result.aResSettleY.Count ? result.aResSettleY[idx] : 0;

                    chtXMax = Math.Max(chtXMax, xValue);
                    chtXMin = Math.Min(chtXMin, xValue);
                    chtYMax = Math.Max(chtYMax, yValue);
                    chtYMin = Math.Min(chtYMin, yValue);

                    series.Points.Add(xValue, yValue);
                }
                _seriesResSettle.Add(series);
            }

            chartResSettleManager.ChartSeriesClear();
            chartResSettleManager.SetYAxisPlotPoint(5);
            chartResSettleManager.ChartComponent.Title.Font = CommonParam.fontBold;
            chartResSettleManager.ChartComponent.Title.ForeColor = Color.Black;
            chartResSettleManager.SetChartTitleName(string.Format(TM._LS("IDS_POST_CN1D_PLAC_"), TM._LS("IDS_RESSETTLE")));
            chartResSettleManager.SetChartAxisTitleName(TM._LS("프리로딩 높이", "IDS_POST_CN1D_PLAC_HEIGHT"), TM._LS("잔류침하량", "IDS_RESSETTLE"));

            if (chartResSettleManager.SetSeriesData(_seriesResSettle) == false)
                return;

            chartResSettleManager.ChartComponent.Legend.ShowBorder = false;
            chartResSettleManager.ChartComponent.Legend.ShowSymbol = true;
            chartResSettleManager.ChartComponent.Legend.RepresentationType = ChartLegendRepresentationType.SeriesType;
            chartResSettleManager.ChartComponent.Legend.Text = strLegend;


            chtGap = Math.Abs(chtXMax - chtXMin) / aResult.Count;
            if (chtXMax == chtXMin)
                chtGap = 1;

            _chtResSettleMinMaxInfoX.Min = (chtXMin - (chtGap));
            _chtResSettleMinMaxInfoX.Max = (chtXMax + (chtGap));
            _chtResSettleMinMaxInfoX.Interval = chtGap;

            chtGap = Math.Abs(chtYMax - chtYMin) / 5;
            if (chtYMax - chtYMin < 0.00001)
                chtGap = 1;

            _chtResSettleMinMaxInfoY.Min = (chtYMin - (chtGap));
            _chtResSettleMinMaxInfoY.Max = (chtYMax + (chtGap));
            _chtResSettleMinMaxInfoY.Interval = chtGap;

            chartResSettleManager.SetChartAxisMinMaxInfo(_chtResSettleMinMaxInfoX, _chtResSettleMinMaxInfoY);  
        }

        /// <summary>
        /// Draws the value chart with the same series and range rules as the settlement charts,
        /// using each result's aValueY. The title and Y axis name the quantity that is not the
        /// criterion: periods under the degree criterion, degrees under the period criterion.
        /// </summary>
        private void ChartValueRedraw()
        {            
            List<BrushInfo> aColorPool = CommonParam.syncBrushRandomChartLine;
            int colIdx = 0;
            int shapeIdx = 7;

            double xValue = 0;
            double yValue = 0;
            double chtXMax = double.MinValue;
            double chtXMin = double.MaxValue;
            double chtYMax = double.MinValue;
            double chtYMin = double.MaxValue;
            double chtGap = double.MaxValue;

            _seriesValue.Clear();

            List<gdbAdapter.T_CN1D_RERPOT_RESULT_CS> aResult;
            string strTitle = string.Empty;
            string strAxisTitle = string.Empty;
            string strLegend = string.Empty;
            uint evalType = cmbResultType.GetCurSelKey();
            // Only the legend names the criterion itself. The title and axis texts name the other
            // quantity.
            if (evalType == (uint)EN_CN1D_DPAC_RESULT_TYPE.DPAC_DEGREE_STANDARD)
            {
                aResult = _aCompacResult;
                strLegend = TM._LS("압밀도(%)", "IDS_POST_DEGREE_P");
                strTitle = TM._LS("압밀기간", "IDS_POST_CN1D_DPAC_DATE");
                strAxisTitle = TM._LS("압밀기간(일)", "IDS_POST_CN1DDATE_D");
            }
            else
            {

                aResult = _aTimeResult;
                strLegend = TM._LS("압밀기간(일)", "IDS_POST_CN1DDATE_D");
                strTitle = TM._LS("압밀도", "IDS_CN1DDEGREE");
                strAxisTitle = TM._LS("압밀도(%)", "IDS_POST_DEGREE_P");
            }

            if (aResult.Count == 0)
                return;

            foreach (gdbAdapter.T_CN1D_RERPOT_RESULT_CS result in aResult)
            {
                ChartSeries series = new ChartSeries();
                series.Text = result.strLegend;
                series.Type = ChartSeriesType.Line;

                series.Style.Border.Width = 2;
                series.Style.Interior = aColorPool[colIdx++];
                if (colIdx >= aColorPool.Count)
                    colIdx = 0;

                series.Style.Symbol.Shape = (ChartSymbolShape)shapeIdx++;
                if (shapeIdx >= 14)
                    shapeIdx = 1;

                for (int idx = 0; idx < result.aX.Count; idx++)
                {
                    xValue = result.aX[idx];
                    // Missing values are plotted at 0.
                    yValue = idx < result.aValueY.Count ? result.aValueY[idx] : 0;

                    chtXMax = Math.Max(chtXMax, xValue);
                    chtXMin = Math.Min(chtXMin, xValue);
                    chtYMax = Math.Max(chtYMax, yValue);
                    chtYMin = Math.Min(chtYMin, yValue);

                    series.Points.Add(xValue, yValue);
                }
                _seriesValue.Add(series);
            }

            chartValueManager.ChartSeriesClear();
            chartValueManager.SetYAxisPlotPoint(5);
            chartValueManager.ChartComponent.Title.Font = CommonParam.fontBold;
            chartValueManager.ChartComponent.Title.ForeColor = Color.Black;
            // The title text is built from the localized format with strTitle inserted.
            chartValueManager.SetChartTitleName(string.Format(TM._LS("프리로딩 결과분석 : {0}", "IDS_POST_CN1D_PLAC_"), strTitle));
            chartValueManager.SetChartAxisTitleName(TM._LS("프리로딩 높이", "IDS_POST_CN1D_PLAC_HEIGHT"), strAxisTitle);

            if (chartValueManager.SetSeriesData(_seriesValue) == false)
            return;

            chartValueManager.ChartComponent.Legend.ShowBorder = false;
            chartValueManager.ChartComponent.Legend.ShowSymbol = true;
            chartValueManager.ChartComponent.Legend.RepresentationType = ChartLegendRepresentationType.SeriesType;
            chartValueManager.ChartComponent.Legend.Text = strLegend;

            // Same X gap rule as the other charts: span divided by the number of series, or 1 when
            // the span is zero.
            chtGap = Math.Abs(chtXMax - chtXMin) / aResult.Count;
            if (chtXMax == chtXMin)
                chtGap = 1;

            _chtValueMinMaxInfoX.Min = (chtXMin - (chtGap));
            _chtValueMinMaxInfoX.Max = (chtXMax + (chtGap));
            _chtValueMinMaxInfoX.Interval = chtGap;

            chtGap = Math.Abs(chtYMax - chtYMin) / 5;
            if (chtYMax - chtYMin < 0.00001)
                chtGap = 1;

            _chtValueMinMaxInfoY.Min = (chtYMin - (chtGap));
            _chtValueMinMaxInfoY.Max = (chtYMax + (chtGap));
            _chtValueMinMaxInfoY.Interval = chtGap;

            chartValueManager.SetChartAxisMinMaxInfo(_chtValueMinMaxInfoX, _chtValueMinMaxInfoY);   
        }

        /// <summary>
        /// Selects the reference case stored for the current preloading group. The combo is enabled
        /// only while the residual settlement tab is shown; on other tabs the selection is kept but
        /// cannot be changed.
        /// </summary>
        private void SetCmbRefAcasByPlacGroup()
        {
            DBAdapter docPoint = DBAdapter.GetDocPoint();
            if (docPoint.isConnectDB() == false)
                return;

            string strGroup = cmbPlacGroup.GetCurSelStr();
            // The lookup is by group name, so the group text must match the stored name.
            uint acasKey = docPoint.stagAdapter.GetPlacRefAcasKey(strGroup);

            cmbRefAcas.SetCurrentSelByKey(acasKey);
            // Example: with the residual settlement tab selected the index is 1, equal to
            // RESULT_TAB.Rettle, so the combo is enabled; on tabs 0 and 2 it is disabled.
            cmbRefAcas.Enabled = tabResult.SelectedIndex == (int)Cn1dPlacAnalysisPage.RESULT_TAB.Rettle;
        }
        #endregion

        // NotifyController 를 통한 갱신.
        public void notifyUpdate(int lHint, int nDBID, int nCMD, bool bDirectDrawLabel)
        {
            // Only the _UNIT hint is acted on; it rebuilds the whole page through ResetDlg. Other
            // hints are ignored.
            if (lHint == gdbAdapter.D_UPDATE._UNIT)
            {
                ResetDlg();
            }
        }

        #region Override Methods
        /// <summary>
        /// Registration with NotifyCtrl follows the window handle: it is connected here and
        /// disconnected when the handle is destroyed.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            NotifyCtrl.connect(this);

            base.OnHandleCreated(e);
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            NotifyCtrl.disconnect(this);

            base.OnHandleDestroyed(e);
        }
        #endregion

        #region Event Handlers

        /// <summary>
        /// Startup order: attach the selection observer, fill the combos and load the stored lists,
        /// copy them into the grid, then rebuild the lists and draw. ResetDlg's redraw reads the
        /// grid back, so InitValueGrid has to run before it.
        /// </summary>
        private void OnLoadForm(object sender, EventArgs e)
        {
            AttachObserver();

            InitCtrls();
            InitValueGrid();
            ResetDlg();
        }

        /// <summary>
        /// Detaches the selection observer attached in OnLoadForm.
        /// </summary>
        private void OnDisposed(object sender, EventArgs e)
        {
            DettachObserver();
        }

        /// <summary>
        /// A user change of position redraws all charts. Changes made during setup or by
        /// CurrentXPointChanged are ignored here.
        /// </summary>
        private void OnSelectedIndexChangedCmbCalcPosition(object sender, EventArgs e)
        {
            if (_isInitChanging == true || _isChangedByNotify == true)
                return;

            RedrawDlg();
        }

        /// <summary>
        /// A new group needs its own case list and reference case before the redraw. InitPlacList
        /// and SetCmbRefAcasByPlacGroup run first, then RedrawDlg.
        /// </summary>
        private void OnSelectedIndexChangedCmbPlacGroup(object sender, EventArgs e)
        {
            if (_isInitChanging == true || _isChangedByNotify == true)
                return;

            InitPlacList();
            SetCmbRefAcasByPlacGroup();
            RedrawDlg();
        }

        /// <summary>
        /// A reference case change does not redraw on its own. The selected key is read by
        /// UpdateGraphData on the next redraw.
        /// </summary>
        private void OnSelectedIndexChangedCmbRefAcas(object sender, EventArgs e)
        {
            if (_isInitChanging == true || _isChangedByNotify == true)
                return;
        }

        /// <summary>
        /// Switching the criterion renames the grid column, swaps the value tab and button texts,
        /// reloads the grid from the stored list of the new criterion, then redraws.
        /// </summary>
        private void OnSelectedIndexChangedCmbResultType(object sender, EventArgs e)
        {
            if (_isInitChanging == true || _isChangedByNotify == true)
                return;

            uint item = cmbResultType.GetCurSelKey();
            // _strGridTitle must be changed before ResetTableData, which names the new column with
            // it, and before GetValueGrid reads cells by that name.
            _strGridTitle = item == (uint)EN_CN1D_DPAC_RESULT_TYPE.DPAC_DEGREE_STANDARD ? TM._LS("IDS_POST_DEGREE_P") : TM._LS("압밀기간(일)", "IDS_POST_CN1DDATE_D");
            tabValuePage.Text = item == (uint)EN_CN1D_DPAC_RESULT_TYPE.DPAC_DEGREE_STANDARD ? TM._LS("압밀기간", "IDS_POST_CN1D_DPAC_DATE") : TM._LS("압밀도", "IDS_CN1DDEGREE");
            btnRedraw.Text = item == (uint)EN_CN1D_DPAC_RESULT_TYPE.DPAC_DEGREE_STANDARD ? TM._LS("압밀도 저장 및 그래프 새로 그리기", "IDS_POST_CN1D_DPAC_REDRAW_DEGREE") : TM._LS("압밀기간 저장 및 그래프 새로 그리기", "IDS_POST_REDRAW_CN1DDATE");

            // The grid now holds the new criterion's stored list, so the redraw's GetValueGrid
            // reads back the same values and saves them unchanged.
            ResetTableData();
            RedrawDlg();
        }

        /// <summary>
        /// The redraw saves the grid values first, so this button both stores the edited values and
        /// redraws the charts.
        /// </summary>
        private void OnClickedBtnRedraw(object sender, EventArgs e)
        {
			RedrawDlg();
        }

        /// <summary>
        /// Runs on every tab change so that the reference case combo's enabled state follows the
        /// selected tab.
        /// </summary>
        private void OnSelectedIndexChangedTabResult(object sender, EventArgs e)
        {
            SetCmbRefAcasByPlacGroup();
        }
        #endregion

        #region ObserverLanguage Members

        /// <summary>
        /// Reapplies the localized static texts through ApplyLanguage.
        /// </summary>
        public void LangUpdate()
        {
            ApplyLanguage();
        }

        #endregion


	}
}
