/*
 * Shows the horizontal pile design results of one foundation in a read-only grid, with a combo box
 * for choosing the analysis case. ResetDlg is the main path: InitComb fills the combo and decides
 * single-pile mode from the foundation type, UpdateData loads the results into _lstFpdgnD, and
 * InitGrid builds the two header rows and then writes one data row per result. Loading the
 * control, a change of foundation, unit or language, and a finished report all call ResetDlg; a
 * combo change only reruns UpdateData and InitGrid. In single-pile mode the combo is hidden and
 * the results of every case are shown together, with each row labelled by its case name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Windows.Forms;

using GTS2D_adp;
using gdbAdapter;
using MAF.UI.Forms.Grid;
using MLib;
using Syncfusion.Windows.Forms.Grid;

namespace GTS2D_post
{
    public partial class PileDesignResultHori : UserControl, DBUpdateConnector, ObserverLanguage
    {
        /// <summary>
        /// Grid column indices, in the order ChangeGridData writes them: 0 is the pile or case name
        /// and 1 to 9 are the result columns, so InitGrid's totalCol of 10 matches.
        /// </summary>
        private enum E_COL
        {
            PILENUM = 0,

            MAX_HOR_FX,
            MAX_HOR_FY,
            MAX_HOR_DX,
            MAX_HOR_DY,
            MAX_HOR_SR_COEFF,
            ALLOW_PHEAD_FREE,
            ALLOW_PHEAD_FIXED,
            ALLOW_HOR_DISP,
            ALLOW_CHECK,
        }

        /// <summary>
        /// Passed as an int to GetFPileDgnResult to pick what kind of result to load, and added to
        /// the largest case key to make the combo keys for the Normal and Earthquake entries.
        /// </summary>
        enum E_KEYTYPE
        { 
            NORMAL = 1,
            EARTHQUAKE,
            ACAS
        }

        #region Member

        /// <summary>
        /// GRID Manager
        /// </summary>
        public GridEditManager GridManager
        {
            get { return _gridManager; }
        }

        public uint CurFdniKey
        {
            get { return _curFdniK; }
            // A zero key is ignored, so the control keeps showing the previous foundation.
            set
            {
                if (value > 0)
                {
                    _curFdniK = value;
                }
            }
        }

        #endregion

        GridEditManager _gridManager;

        uint _curFdniK;

        /// <summary>
        /// Set only while InitComb changes the combo's selection, so the SelectedIndexChanged
        /// handler does not load and rebuild the grid in the middle of ResetDlg.
        /// </summary>
        bool _InitData;

        /// <summary>
        /// Combo keys made for the Normal and Earthquake entries; 0 means the entry is not offered.
        /// With case keys {3, 7, 5} they become 8 and 9, above every real key, so they cannot match
        /// a real case.
        /// </summary>
        uint _nNormalK;
        uint _nEarthQuakeK;

        /// <summary>
        /// Results currently shown; each element becomes one grid row.
        /// </summary>
        List<T_FPDGN_RES_CS> _lstFpdgnD = new List<T_FPDGN_RES_CS>();

        bool _IsPileSingle;

        Dictionary<uint,string> _dicPOsif = new Dictionary<uint,string>();
        /// <summary>
        /// Used only in single-pile mode and kept parallel to _lstFpdgnD, with one case name per
        /// result row.
        /// </summary>
        List<string> _lstCaseName = new List<string>();

        public PileDesignResultHori(uint nFdniK)
        {
            InitializeComponent();

            ApplyLanguage();

            InitHandler();

            CurFdniKey = nFdniK;

            DBAdapter db_adapter = DBAdapter.GetDocPoint();
            db_adapter.isConnectDB();

            T_FDNI_CS fdniD = new T_FDNI_CS();
            if (db_adapter.fdnAdapter.GetFdni(nFdniK, fdniD))
            {
                // Foundation type 1 switches to single-pile mode. It is read here so the mode is
                // known before Load fires, and InitComb reads it again on every reset.
                _IsPileSingle = fdniD.nType == 1;
            }

            _gridManager = editGrid.GridManager;
        }

        /// <summary>
        /// 화면의 모든 용어를 변경합니다.
        /// </summary>
        void ApplyLanguage()
        {
            lblPOsif.Text = TM._LS("해석케이스", "IDS_ANALCASE");

            this.Tag = TM._LS("IDS_POST_PILEDGN_HORIZ");
        }

        void InitHandler()
        {
            // Load triggers the first ResetDlg, so the grid is filled only once the control is
            // loaded.
            this.Load += OnLoadForm;

            cmbPOsif.SelectedIndexChanged += cmbPOsif_SelectedIndexChanged;
        }

        void InitComb()
        {           
            DBAdapter dbAdapter = DBAdapter.GetDocPoint();
            if (!dbAdapter.isConnectDB())
                return;

            // The combo and both made keys are cleared first, so a key left over from a previous
            // foundation cannot match a selection in UpdateData.
            cmbPOsif.ResetItem();
            _nNormalK = _nEarthQuakeK = 0;

            T_FDNI_CS fdniD = new T_FDNI_CS();
            if (!dbAdapter.fdnAdapter.GetFdni(CurFdniKey, fdniD))
                return;
            _IsPileSingle = fdniD.nType == 1;

            uint[] acasK;
            // With no cases the method returns here and skips the visibility switch below, so the
            // label and combo keep their earlier state.
            if (dbAdapter.postAdapter.GetPOsifKeyListFdni(fdniD.strName, out acasK) == 0)
            return;


            // 옹벽일 경우 사용자하중 System 구분 (통상/지진)
            if (!_IsPileSingle)
            {
                // Both flags start as true and are passed by ref; whatever GetFdniLoadType leaves
                // in them decides which of the two entries is offered.
                bool bNormal, bEarthQuake;
                bNormal = bEarthQuake = true;

                dbAdapter.fdnAdapter.GetFdniLoadType(_curFdniK, ref bNormal, ref bEarthQuake);

                if (bNormal)
                {
                    // The Normal and Earthquake entries are added before the real cases, so in
                    // this mode index 0 selects one of them whenever either is offered.
                    _nNormalK = acasK.Max() + (uint)E_KEYTYPE.NORMAL;
                    cmbPOsif.AddItem(_nNormalK, TM._LS("IDS_TIME_NORMAL"));
                }

                if (bEarthQuake)
                {
                    _nEarthQuakeK = acasK.Max() + (uint)E_KEYTYPE.EARTHQUAKE;
                    cmbPOsif.AddItem(_nEarthQuakeK, TM._LS("IDS_TIME_EARTHQUAKE"));
                }


            }

            foreach (uint acaskey in acasK)
            {
                T_POSIF_CS s = new T_POSIF_CS();
                dbAdapter.postAdapter.GetPOsif(acaskey, s);

                cmbPOsif.AddItem(acaskey, s.strName);
            }

            // Keeps the selection change below from running UpdateData and InitGrid; ResetDlg
            // calls both itself afterwards.
            _InitData = true;
            if (acasK != null && acasK.Length > 0)
            {
                // Selects the first entry. That is the Normal entry if it was added, otherwise the
                // Earthquake entry or the first real case.
                cmbPOsif.SelectedIndex = 0;
            }

            if (_IsPileSingle)
            {
                this.lblPOsif.Hide();
                this.cmbPOsif.Hide();

                // The grid fills the whole control while the combo is hidden. Otherwise Dock is
                // None, so the panel keeps its layout position below the combo.
                panelGrid.Dock = DockStyle.Fill;
            }
            else
            {
                this.lblPOsif.Show();
                this.cmbPOsif.Show();

                panelGrid.Dock = DockStyle.None;
            }

            _InitData = false;
        }

        /// <summary>
        /// Rebuilds the grid from scratch between BeginUpdate and EndUpdate, including the data
        /// rows, so the row count always follows _lstFpdgnD.
        /// </summary>
        void InitGrid()
        {
            GridManager.BeginUpdate();
            GridManager.ClearGrid();

            int totalCol = 10;
            int curRow = 0;

            GirdHeaderInfo info = new GirdHeaderInfo();
            info.RowHeaderCount = 2;
            info.ColCount = totalCol;
            info.ColHeaderWidth = 100;

            editGrid.InitGrid(info);

            GridStyleInfo style = GridManager.GetTableStyleInfo();
            style.HorizontalAlignment = GridHorizontalAlignment.Center;
            style.VerticalAlignment = GridVerticalAlignment.Middle;
            style.ReadOnly = true;
            GridManager.SetRowHeight(0, 40);

            List<GridRangeInfo> rangeInfoList = new List<GridRangeInfo>();
            // Merged header cells: columns 0, 5, 8 and 9 span both header rows, while pairs 1–2
            // (FX, FY), 3–4 (DX, DY) and 6–7 (head free or fixed) share one caption in row 0 and
            // get their own captions in row 1.
            GridRangeInfo rangeInfo = GridRangeInfo.Cells(curRow, 0, curRow + 1, 0);
            rangeInfoList.Add(rangeInfo);
            rangeInfo = GridRangeInfo.Cells(curRow, 1, curRow, 2);
            rangeInfoList.Add(rangeInfo);
            rangeInfo = GridRangeInfo.Cells(curRow, 3, curRow, 4);
            rangeInfoList.Add(rangeInfo);
            rangeInfo = GridRangeInfo.Cells(curRow, 5, curRow + 1, 5);
            rangeInfoList.Add(rangeInfo);
            rangeInfo = GridRangeInfo.Cells(curRow, 6, curRow, 7);
            rangeInfoList.Add(rangeInfo);
            rangeInfo = GridRangeInfo.Cells(curRow, 8, curRow + 1, 8);
            rangeInfoList.Add(rangeInfo);
            rangeInfo = GridRangeInfo.Cells(curRow, 9, curRow + 1, 9);
            rangeInfoList.Add(rangeInfo);

            GridManager.SetCoveredRangeInfo(rangeInfoList);

            // Column 0 holds the case name in single-pile mode and the pile name otherwise, which
            // matches what ChangeGridData writes there.
            if (_IsPileSingle)
            {
                GridManager.SetCellText(curRow, 0, TM._LS("해석케이스", "IDS_ANALCASE"));
            }
            else
            {
                GridManager.SetCellText(curRow, 0, TM._LS("IDS_POST_PILENUM"));
            }

            // Captions include the current unit strings, which is why a unit change has to rebuild
            // the grid.
            GridManager.SetCellText(curRow, (int)E_COL.MAX_HOR_FX, string.Format("{0}({1})", TM._LS("IDS_POST_PILEDGN_HORIZ_ACTIONFORCE"), cAdapter.GetCurForceString()));
            GridManager.SetCellText(curRow, (int)E_COL.MAX_HOR_DX, string.Format("{0}({1})", TM._LS("IDS_POST_PILEDGN_HORIZ_DISP"), cAdapter.GetCurLengthString()));
            GridManager.SetCellText(curRow, (int)E_COL.MAX_HOR_SR_COEFF, string.Format("{0}({1})", TM._LS("IDS_POST_PILEDGN_HORIZ_REACTION"), cAdapter.GetUnitSystem(D_UNITSYS._DENSITY)));
            GridManager.SetCellText(curRow, (int)E_COL.ALLOW_PHEAD_FREE, string.Format("{0}({1})", TM._LS("IDS_POST_PILEDGN_HORIZ_BEARFORCE"), cAdapter.GetCurForceString()));
            GridManager.SetCellText(curRow, (int)E_COL.ALLOW_HOR_DISP, string.Format("{0}({1})", TM._LS("IDS_POST_PILEDGN_HORIZ_ALLOWDISP"), cAdapter.GetCurLengthString()));
            // The post-increment moves to header row 1 for the sub-captions that follow.
            GridManager.SetCellText(curRow++, (int)E_COL.ALLOW_CHECK, TM._LS("IDS_POST_JUDGE"));

            GridManager.SetCellText(curRow, (int)E_COL.MAX_HOR_FX, "FX");
            // Numeric columns are static cells of type double shown in scientific notation with
            // three decimals.
            SetGridColStyleFormat((int)E_COL.MAX_HOR_FX, GridCellTypeName.Static, typeof(double), "#.###E+00");
            GridManager.SetCellText(curRow, (int)E_COL.MAX_HOR_FY, "FY");
            SetGridColStyleFormat((int)E_COL.MAX_HOR_FY, GridCellTypeName.Static, typeof(double), "#.###E+00");
            GridManager.SetCellText(curRow, (int)E_COL.MAX_HOR_DX, "DX");
            SetGridColStyleFormat((int)E_COL.MAX_HOR_DX, GridCellTypeName.Static, typeof(double), "#.###E+00");
            GridManager.SetCellText(curRow, (int)E_COL.MAX_HOR_DY, "DY");
            SetGridColStyleFormat((int)E_COL.MAX_HOR_DY, GridCellTypeName.Static, typeof(double), "#.###E+00");
            
            SetGridColStyleFormat((int)E_COL.MAX_HOR_SR_COEFF, GridCellTypeName.Static, typeof(double), "#.###E+00");
            GridManager.SetCellText(curRow, (int)E_COL.ALLOW_PHEAD_FREE, TM._LS("IDS_POST_PILEDGN_HORIZ_HEADFREE"));
            SetGridColStyleFormat((int)E_COL.ALLOW_HOR_DISP, GridCellTypeName.Static, typeof(double), "#.###E+00");
            GridManager.SetCellText(curRow, (int)E_COL.ALLOW_PHEAD_FIXED, TM._LS("IDS_POST_PILEDGN_HORIZ_HEADFIXED"));
            SetGridColStyleFormat((int)E_COL.ALLOW_CHECK, GridCellTypeName.Static, typeof(double), "#.###E+00");

            GridManager.SetFreezeRow(0, 0);

            // Data rows are inserted inside the same BeginUpdate/EndUpdate block as the header.
            ResetGridData();

            GridManager.EndUpdate();
        }


        void ResetGridData()
        {
            // Data starts right after the header rows. With 2 header rows and 3 results, rows 2, 3
            // and 4 are inserted and filled.
            int curHeaderRow = _gridManager.GetRowHeaderCount();

            int gridDataCnt = _lstFpdgnD.Count;
            _gridManager.InsertRowRange(curHeaderRow, gridDataCnt);

            ChangeGridData(curHeaderRow);
        }

        void ChangeGridData(int nRowIdx)
        {
            // Writes each result across one row, with curCol advancing in E_COL order; after the
            // last column curRow moves on to the next result.
            GridModel gridModel = GridManager.GetGridModel();

            int curRow, curCol;
            curRow = nRowIdx;

            curCol = 0;

            // In single-pile mode the enumerator advances once per result row, over the case
            // names kept one per result.
            var dicEnum = _lstCaseName.GetEnumerator();

            foreach (T_FPDGN_RES_CS fPileResult in _lstFpdgnD)
            {
                curCol = 0;

                if (_IsPileSingle)
                {
                    // This needs _lstCaseName to hold at least as many entries as _lstFpdgnD,
                    // which UpdateData ensures by adding one name per loaded result.
                    dicEnum.MoveNext();

                    gridModel[curRow, curCol].CellValue = dicEnum.Current;
                }
                else
                {
                    gridModel[curRow, curCol].CellValue = fPileResult.strPileName;
                }

                gridModel[curRow, curCol].HorizontalAlignment = GridHorizontalAlignment.Center;
                gridModel[curRow, curCol++].VerticalAlignment = GridVerticalAlignment.Middle;

                gridModel[curRow, curCol++].CellValue = fPileResult.dFX;
                gridModel[curRow, curCol++].CellValue = fPileResult.dFY;
                gridModel[curRow, curCol++].CellValue = fPileResult.dDX;
                gridModel[curRow, curCol++].CellValue = fPileResult.dDY;
                // Optional values appear as text, and as "-" when their flag says there is no
                // value.
                gridModel[curRow, curCol++].CellValue = (fPileResult.bKh) ? fPileResult.dKh.ToString() : "-";
                gridModel[curRow, curCol++].CellValue = (fPileResult.bHoriCapa[0]) ? fPileResult.dHoriCapa[0].ToString() : "-";
                gridModel[curRow, curCol++].CellValue = (fPileResult.bHoriCapa[1]) ? fPileResult.dHoriCapa[1].ToString() : "-";
                gridModel[curRow, curCol++].CellValue = fPileResult.dDisp_Allow;

                string sCheckResult = string.Empty;
                // -1 means no result, 0 gives NG and 1 gives OK; any other value leaves the cell
                // empty.
                switch (fPileResult.nCheck_Hori)
                {
                    case -1:
                        sCheckResult = TM._LS("IDS_POST_NORESULT");
                        break;
                    case 0:
                        sCheckResult = "NG";
                        break;
                    case 1:
                        sCheckResult = "OK";
                        break;
                }
                gridModel[curRow++, curCol++].CellValue = sCheckResult;
            }

            // Column widths are fitted to the new contents of the whole table.
            _gridManager.ResizeToFitColWidth(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Table());
        }




        /// <summary>
        /// 말뚝 설계 결과를 읽어옵니다.
        /// </summary>
        void UpdateData()
        {
            DBAdapter dbAdapter = DBAdapter.GetDocPoint();
            if (!dbAdapter.isConnectDB())
                return;

            // The made Normal and Earthquake keys are checked first. They load the combined
            // results of the foundation by _curFdniK, not by a case key, and return without
            // reaching the case branches.
            uint key = cmbPOsif.GetCurSelKey();


            if (!_IsPileSingle &&
                _nNormalK > 0 &&
                _nNormalK == key)
            {
                dbAdapter.postAdapter.GetFPileDgnResult(_curFdniK, _lstFpdgnD, (int)E_KEYTYPE.NORMAL);
                return;
            }
            else if (!_IsPileSingle &&
                     _nEarthQuakeK > 0 &&
                     _nEarthQuakeK == key)
            {
                dbAdapter.postAdapter.GetFPileDgnResult(_curFdniK, _lstFpdgnD, (int)E_KEYTYPE.EARTHQUAKE);
                return;
            }

            // Single-pile mode ignores the combo selection and loads every case of the foundation
            // one after another.
            if (_IsPileSingle)
            {
                _dicPOsif.Clear();
                _lstCaseName.Clear();

                T_FDNI_CS fdniD = new T_FDNI_CS();
                if (!dbAdapter.fdnAdapter.GetFdni(CurFdniKey, fdniD))
                {
                    return;
                }

                uint[] acasKs;
                if (dbAdapter.postAdapter.GetPOsifKeyListFdni(fdniD.strName, out acasKs) == 0) return;

                // Results are appended, so the list is emptied once before the loop.
                _lstFpdgnD.Clear();
                foreach (uint acasK in acasKs)
                {
                    List<T_FPDGN_RES_CS> _lstFpdgnDSub = new List<T_FPDGN_RES_CS>();

                    T_POSIF_CS psif = new T_POSIF_CS();
                    dbAdapter.postAdapter.GetPOsif(acasK, psif);

                    // Results are fetched by the case's nAcasK field, not by the key in the combo;
                    // the non-single branch below does the same.
                    dbAdapter.postAdapter.GetFPileDgnResult(psif.nAcasK, _lstFpdgnDSub, (int)E_KEYTYPE.ACAS);

                    _dicPOsif[acasK] = psif.strName;
                    // One name is added per result so the names stay aligned with the rows. For a
                    // case A with 2 results and a case B with 3, the rows are named A, A, B, B, B.
                    for (int i = 0; i < _lstFpdgnDSub.Count; i++)
                        _lstCaseName.Add(psif.strName);
                    _lstFpdgnD.AddRange(_lstFpdgnDSub);
                }
                
            }
            else
            {
                T_POSIF_CS psif = new T_POSIF_CS();
                dbAdapter.postAdapter.GetPOsif(key, psif);

                dbAdapter.postAdapter.GetFPileDgnResult(psif.nAcasK, _lstFpdgnD, (int)E_KEYTYPE.ACAS);
            }
        }


        public void ChangingCheckData(uint nCurFdniK)
        {
            // The dialog is rebuilt only when the foundation key actually changes.
            if (CurFdniKey != nCurFdniK)
            {
                CurFdniKey = nCurFdniK;
                ResetDlg();
            }
        }
        
        /// <summary>
        /// 화면 초기화.
        /// </summary>
        public void ResetDlg()
        {
            
            // The order matters: InitComb sets the mode, the made keys and the selection that
            // UpdateData reads, and InitGrid sizes its rows from the list UpdateData loads.
            InitComb();

            UpdateData();

            InitGrid();  
        }

        /// <summary>
        /// Grid Column Type 변경
        /// </summary>
        void SetGridColStyleFormat(int colIndex, string cellType, Type valueType, string strCellFormat)
        {
            // Sets the cell type, value type and display format for a whole column through the
            // grid manager.
            GridStyleInfo gridStyleInfo = GridManager.GetColumnStyleInfo(colIndex);
            gridStyleInfo.CellType = cellType;
            // 실수 CellType 선언
            gridStyleInfo.CellValueType = valueType;
            // 셀 Format 지정
            GridManager.SetColumnCellFormat(colIndex, strCellFormat);
        }

        #region DBUpdateConnector

        /// <summary>
        /// 현재(Active)된 결과 관련 다이얼로그는 각 다이얼로그 객체의 notifyUpdate() 메서드를 호출하여 업데이트 한다.
        /// </summary>
        /// <param name="lHint"></param>
        public void notifyUpdate(int lHint, int nDBID, int nCMD, bool bDirectDrawLabel)
        {
            // A unit change rebuilds everything because the captions carry unit strings.
            if (lHint == D_UPDATE._UNIT)
            {
                ResetDlg();
            }
            else if (lHint == D_UPDATE._END_REPORT)
            {
                DBAdapter doc = DBAdapter.GetDocPoint();
                if (!doc.isConnectDB())
                    return;

                int nPostID = 0;
                uint nPointIndex = 0;
                int iCheckStart = doc.mainAdapter.GetEndRunReportID(ref nPostID, ref nPointIndex);

                // After a finished report, the dialog reloads only when the call returns a
                // non-negative value and reports post ID 40.
                if (iCheckStart >= 0 && nPostID == 40)
                {
                    ResetDlg();
                }
            }

        }

        /// <summary>
        /// NotifyCtrl에 속한 OnHandleCreated() 함수는 이 다이얼로그가 생성될 때 호출되어 연결작업에 공통으로 사용해야 하는 코드이다.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnHandleCreated(EventArgs e)
        {
            // Connecting when the handle is created and disconnecting when it is destroyed ties
            // update notifications to the lifetime of the window.
            NotifyCtrl.connect(this);
            base.OnHandleCreated(e);
        }

        /// <summary>
        /// NotifyCtrl에 속한 OnHandleDestroyed() 함수는 이 다이얼로그가 파괴될 때 호출되어 연결종료 작업에 공통으로 사용해야 하는 코드이다.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            NotifyCtrl.disconnect(this);
            base.OnHandleDestroyed(e);
        }

        #endregion

        #region Event

        // Form Event

        void OnLoadForm(object sender, EventArgs e)
        {
            ResetDlg();
        }


        // ComboBox Events

        void cmbPOsif_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Skipped while InitComb is changing the selection itself.
            if (_InitData)
                return;

            UpdateData();

            // The grid is rebuilt so that the row count follows the loaded results.
            InitGrid();
        }

        #endregion

        #region ObserverLanguage

        void ObserverLanguage.LangUpdate()
        {
            // ApplyLanguage renames the label, and ResetDlg rebuilds the combo entries and grid
            // captions with the new strings.
            ApplyLanguage();
            ResetDlg();
        }

        #endregion
    }
}
