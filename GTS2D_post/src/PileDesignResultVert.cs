/*
 * A WinForms user control that shows vertical pile design results for one foundation key in a
 * read-only grid. Loading the control, a language change, a unit change, a matching end-of-run
 * report or a new foundation key each call ResetDlg. ResetDlg runs InitComb, UpdateData and
 * InitGrid in that order: it fills the case combo, reads results into _lstFpdgnD, then builds the
 * two header rows and writes one data row per result. When the foundation type is 1, the control
 * is in single-pile mode: the combo is hidden and results from every analysis case are joined,
 * each row labelled from the parallel _lstCaseName list. _InitData keeps the combo's change
 * handler quiet while InitComb sets the selection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using MAF.UI.Forms.Grid;
using GTS2D_adp;
using gdbAdapter;
using MLib;
using Syncfusion.Windows.Forms.Grid;

namespace GTS2D_post
{
    public class PileDesignResultVert : UserControl, DBUpdateConnector, ObserverLanguage
    {
        /// <summary>
        /// Grid column indices in display order, matching the order ChangeGridData writes cells;
        /// JUDG + 1 gives the 13 columns InitGrid creates.
        /// </summary>
        private enum E_COL
        {
            PILENUM = 0,
            MAX_VER_F,
            MAX_DISP,
            ALLOW_F,
            ST_VER,
            RA_VER,
            RO_VER,
            ST_AL_F,
            RA_AL_F,
            RO_AL_F,
            SETTLE,
            ALLOW_SETTLE,
            JUDG
        };

        /// <summary>
        /// Type argument for GetFPileDgnResult: UpdateData passes 1 and 2 as literals for the
        /// foundation-wide normal and earthquake results, and ACAS together with a case's nAcasK
        /// for per-case results.
        /// </summary>
        private enum E_KEYTYPE
        {
            NORMAL = 1,
            EARTHQUAKE = 2,
            ACAS = 3,
        }

        public GridEditManager GridManager
        {
            get { return _gridManager; }
        }

        private GridEditManager _gridManager;

        /// <summary>
        /// Backing field of CurFdniKey, read directly by InitComb and UpdateData.
        /// </summary>
        private uint _curFdniK;

        /// <summary>[get/set]현재설정된 수평방향말뚝일체 키</summary>
        public uint CurFdniKey
        {
            get { return _curFdniK; }
            set
            {
                // Zero is ignored, so the previous key stays; ChangingCheckData(0) with a
                // different current key still calls ResetDlg, which then uses the old key.
                if (value > 0) _curFdniK = value;
            }
        }

        /// <summary>
        /// True only while InitComb sets SelectedIndex, so cmbPOsif_SelectedIndexChanged does not
        /// reload; ResetDlg loads the data itself right after.
        /// </summary>
        private bool _InitData;

        /// <summary>단계시공 시 일반상황 키 변수</summary>
        private uint _nNormalK;

        /// <summary>
        /// Combo key for the earthquake entry, set to the largest case key + 2; 0 means the entry
        /// is absent. _nNormalK works the same way with + 1.
        /// </summary>
        private uint _nEarthQuakeK;

        /// <summary>
        /// Results currently displayed; ResetGridData inserts exactly one grid row per entry.
        /// </summary>
        private List<T_FPDGN_RES_CS> _lstFpdgnD = new List<T_FPDGN_RES_CS>();

        /// <summary>
        /// Filled only in single-pile mode, mapping each analysis case key to its name.
        /// </summary>
        private Dictionary<uint, string> _dicPOsif = new Dictionary<uint, string>();
        /// <summary>
        /// In single-pile mode holds one case name per entry of _lstFpdgnD, in the same order, so
        /// row i is labelled with the case of result i.
        /// </summary>
        private List<string> _lstCaseName = new List<string>();

        /// <summary>
        /// True when the foundation's nType is 1; selects the combo visibility, the column-0 header
        /// and how UpdateData gathers results.
        /// </summary>
        private bool _IsPileSingle;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panelGrid;
        private PostDlgGrid editGrid;
        private MLib.MComboBoxStrNData cmbPOsif;
        private System.Windows.Forms.Label lblPOsif;

        /// <summary>
        /// Sets the key and mode only; no data is read until ResetDlg runs from OnLoadForm.
        /// </summary>
        public PileDesignResultVert(uint nFdniK)
        {
            InitializeComponent();

            ApplyLanguage();
            InitHandler();
            CurFdniKey = nFdniK;
            DBAdapter dbAdapter = DBAdapter.GetDocPoint();
            dbAdapter.isConnectDB();
            T_FDNI_CS pFdni = new T_FDNI_CS();
            if (dbAdapter.fdnAdapter.GetFdni(nFdniK, pFdni))
            {
                // Single-pile mode is decided here and again in ChangingCheckData when the key
                // changes.
                _IsPileSingle = (pFdni.nType == 1);
            }

            // Cached so later grid calls can use GridManager without going through editGrid.
            _gridManager = this.editGrid.GridManager;
        }

        #region ApplyLanguage
        void ObserverLanguage.LangUpdate()
        {
            // Reset after the texts change because the grid headers and the combo's
            // normal/earthquake items are built from TM._LS strings.
            ApplyLanguage();
            ResetDlg();
        }

        /// <summary>
        /// 현재 언어에 맞게 재설정
        /// </summary>
        private void ApplyLanguage()
        {
            lblPOsif.Text = TM._LS("해석케이스", "IDS_ANALCASE");

            this.Tag = TM._LS("말뚝설계결과(연직)", "IDS_FDN_PILE_DGN_RESULT_VER");
        }
        #endregion handle language

        #region Osal
        /// <summary>
        /// 핸들러 등록
        /// </summary>
        private void InitHandler()
        {
            this.Load += new EventHandler(OnLoadForm);
            this.cmbPOsif.SelectedIndexChanged += new System.EventHandler(this.cmbPOsif_SelectedIndexChanged);
        }
        #endregion

        #region event listen
        /// <summary>
        /// view document와의 연결
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            // Registers this control with NotifyCtrl while it has a handle; OnHandleDestroyed
            // undoes it.
            NotifyCtrl.connect(this);
            // 생성된 후 처리
            base.OnHandleCreated(e);
        }

        /// <summary>
        /// view document와의 연결 해제
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            // 파괴되기전에 처리
            NotifyCtrl.disconnect(this);

            base.OnHandleDestroyed(e);
        }

        /// <summary>
        /// Form Load
        /// </summary>
        private void OnLoadForm(object sender, EventArgs e)
        {
            ResetDlg();
        }

        #endregion event listen

        #region event handler
        /// <summary>
        /// 해석케이스 변경
        /// </summary>
        private void cmbPOsif_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Skips the reload while InitComb changes the selection.
            if (this._InitData) return;

            this.UpdateData();

            // The grid is rebuilt so that the row count follows the loaded results.
            this.InitGrid();
        }
        #endregion event handler

        #region method

        /// <summary>
        /// Rebuilds the combo. In multi-pile mode, synthetic normal and earthquake entries go
        /// first, under keys above every real case key. Example: case keys {3, 5, 9} give normal
        /// key 10 and earthquake key 11, so they cannot clash with a real case. Because they come
        /// first, index 0 selects the normal entry when it exists. An early return leaves the combo
        /// empty and both synthetic keys at 0, and it skips the visibility and docking step below.
        /// </summary>
        private void InitComb()
        {
            DBAdapter dbAdapter = DBAdapter.GetDocPoint();
            if (!dbAdapter.isConnectDB()) return;
            cmbPOsif.ResetItem();
            _nNormalK = 0;
            _nEarthQuakeK = 0;
            T_FDNI_CS pFdni = new T_FDNI_CS();
            if (!dbAdapter.fdnAdapter.GetFdni(CurFdniKey, pFdni)) return;
            UInt32[] lstPOsifK = null;

            if (dbAdapter.postAdapter.GetPOsifKeyListFdni(pFdni.strName, out lstPOsifK) == 0) return;

            if (!_IsPileSingle)
            {
                // Both flags start true, so each entry is added unless GetFdniLoadType clears its
                // flag.
                bool bNormal = true;
                bool bEarthq = true;
                dbAdapter.fdnAdapter.GetFdniLoadType(_curFdniK, ref bNormal, ref bEarthq);
                if (bNormal)
                {
                    _nNormalK = lstPOsifK.Max() + 1;
                    cmbPOsif.AddItem(_nNormalK, TM._LS("IDS_TIME_NORMAL"));
                }

                if (bEarthq)
                {
                    _nEarthQuakeK = lstPOsifK.Max() + 2;
                    cmbPOsif.AddItem(_nEarthQuakeK, TM._LS("IDS_TIME_EARTHQUAKE"));
                }
            }

            foreach (uint item in lstPOsifK)
            {
                T_POSIF_CS sItem = new T_POSIF_CS();
                dbAdapter.postAdapter.GetPOsif(item, sItem);
                cmbPOsif.AddItem(item, sItem.strName);
            }

            _InitData = true;
            // Selects the first item only when real cases exist.
            if (lstPOsifK != null && lstPOsifK.Length > 0)
            {
                cmbPOsif.SelectedIndex = 0;
            }
            // Single-pile mode hides the case selector and lets the grid panel fill the control.
            if (_IsPileSingle)
            {
                lblPOsif.Hide();
                cmbPOsif.Hide();

                panelGrid.Dock = DockStyle.Fill;
            }
            else
            {
                lblPOsif.Show();
                cmbPOsif.Show();

                panelGrid.Dock = DockStyle.None;
            }
            _InitData = false;
        }
        /// <summary>
        /// GRID 정의
        /// </summary>
        private void InitGrid()
        {
            // Rebuilds the grid from scratch inside BeginUpdate/EndUpdate, then fills it through
            // ResetGridData.
            this.GridManager.BeginUpdate();
            this.GridManager.ClearGrid();

            int iRow = 0;
            // JUDG is 12, so this is 13 columns.
            int iNumCol = (int)E_COL.JUDG + 1;
            GirdHeaderInfo sInfo = new GirdHeaderInfo();
            // Two header rows: row 0 holds the main titles and row 1 the sub-titles under the two
            // grouped spans.
            sInfo.RowHeaderCount = 2;
            sInfo.ColCount = iNumCol;
            sInfo.ColHeaderWidth = 100;
            editGrid.InitGrid(sInfo);

            GridStyleInfo TableStyle = this.GridManager.GetTableStyleInfo();
            TableStyle.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Right;
            TableStyle.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            TableStyle.ReadOnly = true;

            this.GridManager.SetRowHeight(0, 40);

            List<GridRangeInfo> lstRanInfo = new List<GridRangeInfo>();
            // Columns with a single title are merged over rows 0 and 1. Columns 4–6 and 7–9 are
            // merged across row 0 only, so row 1 can hold their three sub-headings.
            GridRangeInfo oRangeInfo = GridRangeInfo.Cells(iRow, 0, iRow + 1, 0);   // 말뚝명
            lstRanInfo.Add(oRangeInfo);
            oRangeInfo = GridRangeInfo.Cells(iRow, 1, iRow + 1, 1);                 // 최대축력,모멘트
            lstRanInfo.Add(oRangeInfo);
            oRangeInfo = GridRangeInfo.Cells(iRow, 2, iRow + 1, 2);                 // 최대침하량
            lstRanInfo.Add(oRangeInfo);
            oRangeInfo = GridRangeInfo.Cells(iRow, 3, iRow + 1, 3);                 // 허용축력,모멘트
            lstRanInfo.Add(oRangeInfo);
            oRangeInfo = GridRangeInfo.Cells(iRow, 4, iRow, 6);                     // 비내력 허용 지지력
            lstRanInfo.Add(oRangeInfo);
            oRangeInfo = GridRangeInfo.Cells(iRow, 7, iRow, 9);                     // 비내력 허용 마찰력
            lstRanInfo.Add(oRangeInfo);
            oRangeInfo = GridRangeInfo.Cells(iRow, 10, iRow + 1, 10);
            lstRanInfo.Add(oRangeInfo);
            oRangeInfo = GridRangeInfo.Cells(iRow, 11, iRow + 1, 11);
            lstRanInfo.Add(oRangeInfo);
            oRangeInfo = GridRangeInfo.Cells(iRow, 12, iRow + 1, 12);
            lstRanInfo.Add(oRangeInfo);

            this.GridManager.SetCoveredRangeInfo(lstRanInfo);
            
            // The column-0 title follows the mode, matching what ChangeGridData writes there: a
            // case name in single-pile mode, a pile name otherwise.
            if (_IsPileSingle)
            {
                this.GridManager.SetCellText(iRow, 0, TM._LS("해석케이스", "IDS_ANALCASE"));
            }
            else
            {
                this.GridManager.SetCellText(iRow, 0, TM._LS("IDS_POST_PILENUM"));
            }

            // Unit text from cAdapter is appended in brackets, producing "title(unit)", so a unit
            // change needs a rebuild.
            this.GridManager.SetCellText(iRow, 1, string.Format("{0}({1})", TM._LS("IDS_POST_PILEDGN_VERT_FORCE"), cAdapter.GetCurForceString()));
            SetGridColStyleFormat(1, GridCellTypeName.Static, typeof(double), "#.###E+00");
            this.GridManager.SetCellText(iRow, 2, string.Format("{0}({1})", TM._LS("IDS_POST_PILEDGN_VERT_DISP"), cAdapter.GetCurLengthString()));
            SetGridColStyleFormat(2, GridCellTypeName.Static, typeof(double), "#.###E+00");
            this.GridManager.SetCellText(iRow, 3, string.Format("{0}({1})", TM._LS("IDS_POST_PILEDGN_VERT_ALLOWLOAD"), cAdapter.GetCurForceString()));
            SetGridColStyleFormat(3, GridCellTypeName.Static, typeof(double), "#.###E+00");
            this.GridManager.SetCellText(iRow, 4, string.Format("{0}({1})", TM._LS("허용연직지지력", "IDS_FDN_VER_BEARING"), cAdapter.GetCurForceString()));
            this.GridManager.SetCellText(iRow, 7, string.Format("{0}({1})", TM._LS("IDS_POST_PILEDGN_VERT_FRICTION"), cAdapter.GetCurForceString()));
            this.GridManager.SetCellText(iRow, 10, string.Format("{0}({1})", TM._LS("말뚝침하량", "IDS_FDN_PILE_SETTELMENT"), cAdapter.GetCurLengthString()));
            this.GridManager.SetCellText(iRow, 11, string.Format("{0}({1})", TM._LS("IDS_POST_PILEDGN_VERT_ALLOWSETTLE"), cAdapter.GetCurLengthString()));
            // The post-increment moves to header row 1 for the sub-headings.
            this.GridManager.SetCellText(iRow++, 12, TM._LS("IDS_POST_JUDGE"));

            this.GridManager.SetCellText(iRow, 4, TM._LS("IDS_POST_PILEDGN_VERT_ST"));
            SetGridColStyleFormat(4, GridCellTypeName.Static, typeof(double), "#.###E+00");
            this.GridManager.SetCellText(iRow, 5, TM._LS("IDS_POST_PILEDGN_VERT_RA"));
            SetGridColStyleFormat(5, GridCellTypeName.Static, typeof(double), "#.###E+00");
            this.GridManager.SetCellText(iRow, 6, TM._LS("IDS_POST_PILEDGN_VERT_RO"));
            SetGridColStyleFormat(6, GridCellTypeName.Static, typeof(double), "#.###E+00");
            this.GridManager.SetCellText(iRow, 7, TM._LS("IDS_POST_PILEDGN_VERT_ST"));
            SetGridColStyleFormat(7, GridCellTypeName.Static, typeof(double), "#.###E+00");
            this.GridManager.SetCellText(iRow, 8, TM._LS("IDS_POST_PILEDGN_VERT_RA"));
            SetGridColStyleFormat(8, GridCellTypeName.Static, typeof(double), "#.###E+00");
            this.GridManager.SetCellText(iRow, 9, TM._LS("IDS_POST_PILEDGN_VERT_RO"));
            SetGridColStyleFormat(9, GridCellTypeName.Static, typeof(double), "#.###E+00");

            this.GridManager.SetColumnCellFormat(9, "#.###E+00");

            this.GridManager.SetFreezeRow(0, 0);

            // Data rows are inserted before EndUpdate so the grid repaints once with headers and
            // data.
            ResetGridData();

            this.GridManager.EndUpdate();
        }
        /// <summary>
        /// 변경된 옵션을 그리드에 작성
        /// </summary>
        private void ResetGridData()
        {
            // Data rows start after the header rows. Example: 2 header rows and 5 results insert
            // rows 2–6.
            int nStartRowH = _gridManager.GetRowHeaderCount();
            int nInsCount = _lstFpdgnD.Count;
            _gridManager.InsertRowRange(nStartRowH, nInsCount);

            this.ChangeGridData(nStartRowH);
        }

        /// <summary>
        /// Writes _lstFpdgnD from nRowIdx down, one row per result, in E_COL column order.
        /// </summary>
        private void ChangeGridData(int nRowIdx)
        {
            GridModel gridModel = GridManager.GetGridModel();
            int iRow = nRowIdx;
            int iCol = 0;
            List<string>.Enumerator dicEnum = _lstCaseName.GetEnumerator();
            foreach (var pPileD in _lstFpdgnD)
            {
                iCol = 0;
                // PILE NAME
                if (_IsPileSingle)
                {
                    // Row i is labelled with the case name kept for the i-th result.
                    dicEnum.MoveNext();
                    gridModel[iRow, iCol].CellValue = dicEnum.Current;
                }
                else
                {
                    gridModel[iRow, iCol].CellValue = pPileD.strPileName;
                }
                gridModel[iRow, iCol].HorizontalAlignment = GridHorizontalAlignment.Right;
                gridModel[iRow, iCol++].VerticalAlignment = GridVerticalAlignment.Middle;
                // Force, displacement and allowable settlement are stored as numbers. Columns
                // guarded by a flag are stored as text so they can show "-" when the flag is
                // false.
                gridModel[iRow, iCol++].CellValue = pPileD.dFx[0];
                gridModel[iRow, iCol++].CellValue = pPileD.dDZ;
                gridModel[iRow, iCol++].CellValue = (pPileD.bBody_Allow ? pPileD.dBody_Allow.ToString() : "-");
                gridModel[iRow, iCol++].CellValue = (pPileD.bBearing[0] ? pPileD.dBearing[0].ToString() : "-");
                gridModel[iRow, iCol++].CellValue = (pPileD.bBearing[1] ? pPileD.dBearing[1].ToString() : "-");
                gridModel[iRow, iCol++].CellValue = (pPileD.bBearing[2] ? pPileD.dBearing[2].ToString() : "-");
                gridModel[iRow, iCol++].CellValue = (pPileD.bNBear_Allow[0] ? pPileD.dNBear_Allow[0].ToString() : "-");
                gridModel[iRow, iCol++].CellValue = (pPileD.bNBear_Allow[1] ? pPileD.dNBear_Allow[1].ToString() : "-");
                gridModel[iRow, iCol++].CellValue = (pPileD.bNBear_Allow[2] ? pPileD.dNBear_Allow[2].ToString() : "-");
                gridModel[iRow, iCol++].CellValue = pPileD.bCodeSettle_max ? pPileD.dCodeSettle_max.ToString() : "-";
                gridModel[iRow, iCol++].CellValue = pPileD.dSettle_Allow;
                string strJudg = string.Empty;
                // -1 shows the localized no-result text, 0 "NG", 1 "OK"; any other value leaves
                // the cell empty.
                switch (pPileD.nCheck_Vert)
                {
                    case -1:
                        strJudg = TM._LS("IDS_POST_NORESULT");
                        break;
                    case 0:
                        strJudg = "NG";
                        break;
                    case 1:
                        strJudg = "OK";
                        break;
                }
                gridModel[iRow++, iCol++].CellValue = strJudg;
            }
            // Column widths are fitted after every cell is filled.
            _gridManager.ResizeToFitColWidth(GridRangeInfo.Table());
        }

        /// <summary>
        /// 데이터를 읽어어 내부적으로 설정
        /// </summary>
        private void UpdateData()
        {
            // Chooses the result source from the mode and the selected combo key; if the database
            // is not connected, _lstFpdgnD keeps its previous contents.
            DBAdapter dbAdapter = DBAdapter.GetDocPoint();
            if (!dbAdapter.isConnectDB()) return;
            uint nCurK = this.cmbPOsif.GetCurSelKey();
            // The synthetic keys are checked first. The != 0 test stops an absent entry (key 0)
            // from matching.
            if (!_IsPileSingle && _nNormalK != 0 && _nNormalK == nCurK)
            {
                dbAdapter.postAdapter.GetFPileDgnResult(_curFdniK, _lstFpdgnD, 1);
            }
            else if (!_IsPileSingle && _nEarthQuakeK != 0 && _nEarthQuakeK == nCurK)
            {
                dbAdapter.postAdapter.GetFPileDgnResult(_curFdniK, _lstFpdgnD, 2);
            }
            else if (_IsPileSingle)
            {
                _dicPOsif.Clear();
                _lstCaseName.Clear();
                T_FDNI_CS pFdni = new T_FDNI_CS();
                if (!dbAdapter.fdnAdapter.GetFdni(this.CurFdniKey, pFdni)) return;
                UInt32[] lstPOsifK = null;
                if (dbAdapter.postAdapter.GetPOsifKeyListFdni(pFdni.strName, out lstPOsifK) == 0) return;
                // Cleared only after both lookups succeed; an early return keeps the earlier
                // results.
                _lstFpdgnD.Clear();
                foreach (uint item in lstPOsifK)
                {
                    List<T_FPDGN_RES_CS> lstTmpFpdgnD = new List<T_FPDGN_RES_CS>();
                    T_POSIF_CS sItem = new T_POSIF_CS();
                    dbAdapter.postAdapter.GetPOsif(item, sItem);
                    dbAdapter.postAdapter.GetFPileDgnResult(sItem.nAcasK, lstTmpFpdgnD, (int)E_KEYTYPE.ACAS);
                    _dicPOsif[item] = sItem.strName;
                    // One name per returned result keeps the lists parallel. Example: case A with
                    // 2 results and case B with 3 give names A, A, B, B, B.
                    for (int i = 0; i < lstTmpFpdgnD.Count; i++)
                        _lstCaseName.Add(sItem.strName);
                    _lstFpdgnD.AddRange(lstTmpFpdgnD);
                }
            }
            else
            {
                // A real case key is resolved to its nAcasK before the results are read.
                T_POSIF_CS sPosif = new T_POSIF_CS();
                dbAdapter.postAdapter.GetPOsif(nCurK, sPosif);
                dbAdapter.postAdapter.GetFPileDgnResult(sPosif.nAcasK, _lstFpdgnD, (int)E_KEYTYPE.ACAS);
            }
        }

        /// <summary>
        /// Acts only when the key changes. The mode is worked out again before ResetDlg, because
        /// InitComb, UpdateData and InitGrid all branch on it.
        /// </summary>
        public void ChangingCheckData(uint nCurFdniK)
        {
            if (this.CurFdniKey != nCurFdniK)
            {
                this.CurFdniKey = nCurFdniK;
                DBAdapter dbAdapter = DBAdapter.GetDocPoint();
                T_FDNI_CS pFdni = new T_FDNI_CS();
                if (dbAdapter.isConnectDB() && dbAdapter.fdnAdapter.GetFdni(this.CurFdniKey, pFdni))
                {
                    _IsPileSingle = (pFdni.nType == 1);
                }
                ResetDlg();
            }
        }

        /// <summary>
        /// Order matters: UpdateData reads the combo selection that InitComb sets, and InitGrid
        /// sizes its rows from the list UpdateData fills.
        /// </summary>
        public void ResetDlg()
        {
            this.InitComb();
            this.UpdateData();
            this.InitGrid();
        }

        // 그리드 stlyle 설정 단순화
        private void SetGridColStyleFormat(int colIndex, string cellType, Type valueType, string strCellFormat)
        {
            // Sets cell type, value type and number format for a whole column.
            GridStyleInfo styleInfo = GridManager.GetColumnStyleInfo(colIndex);
            styleInfo.CellType = cellType;
            styleInfo.CellValueType = valueType;
            this.GridManager.SetColumnCellFormat(colIndex, strCellFormat);
        }
        #endregion method

        #region DB Updation
        /// <summary>
        /// DB의 변경사항을 반영
        /// </summary>
        public void notifyUpdate(int lHint, int nDBID, int nCMD, bool bDirectDrawLabel)
        {
            // A unit change rebuilds everything so the header unit strings are current.
            if (lHint == D_UPDATE._UNIT)
            {
                ResetDlg();
            }
            else if (lHint == D_UPDATE._END_REPORT)
            {
                DBAdapter dbAdapter = DBAdapter.GetDocPoint();
                if (!dbAdapter.isConnectDB()) return;
                int nReportKind = 0;
                uint nReportKey = 0;
                int iRet = dbAdapter.mainAdapter.GetEndRunReportID(ref nReportKind, ref nReportKey);
                // Reloads only when the call succeeds and the report kind is 40; any other kind is
                // ignored.
                if (iRet >= 0 && nReportKind == 40)
                {
                    this.ResetDlg();
                }
            }
        }
        #endregion DB Updation

        #region Component Designer generated code
        /// <summary>
        /// Disposes the designer container's components before the base control.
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
        /// Designer layout. At runtime InitComb changes the panel's Dock and the visibility of the
        /// label and combo, and InitGrid resets the grid's rows and columns.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle1 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle2 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle3 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle4 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle5 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            this.panelGrid = new System.Windows.Forms.Panel();
            this.editGrid = new PostDlgGrid();
            this.cmbPOsif = new MLib.MComboBoxStrNData(this.components);
            this.lblPOsif = new System.Windows.Forms.Label();
            this.panelGrid.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelGrid
            // 
            this.panelGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelGrid.Controls.Add(this.editGrid);
            this.panelGrid.Location = new System.Drawing.Point(3, 33);
            this.panelGrid.Name = "panelGrid";
            this.panelGrid.Size = new System.Drawing.Size(908, 243);
            this.panelGrid.TabIndex = 2;
            // 
            // editGrid
            // 
            this.editGrid.AutoSize = true;
            gridBaseStyle1.Name = "Row Header";
            gridBaseStyle1.StyleInfo.BaseStyle = "Header";
            gridBaseStyle1.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridBaseStyle1.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Horizontal, System.Drawing.Color.FromArgb(203, 199, 184), System.Drawing.Color.FromArgb(238, 234, 216));
            gridBaseStyle2.Name = "NORBEVIA Header";
            gridBaseStyle2.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid, System.Drawing.SystemColors.WindowFrame, Syncfusion.Windows.Forms.Grid.GridBorderWeight.Thin);
            gridBaseStyle2.StyleInfo.Borders.Left = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid, System.Drawing.SystemColors.WindowFrame, Syncfusion.Windows.Forms.Grid.GridBorderWeight.Thin);
            gridBaseStyle2.StyleInfo.Borders.Right = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid, System.Drawing.SystemColors.WindowFrame, Syncfusion.Windows.Forms.Grid.GridBorderWeight.Thin);
            gridBaseStyle2.StyleInfo.Borders.Top = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid, System.Drawing.SystemColors.WindowFrame, Syncfusion.Windows.Forms.Grid.GridBorderWeight.Thin);
            gridBaseStyle2.StyleInfo.CellType = "Static";
            gridBaseStyle2.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Right;
            gridBaseStyle2.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.Silver);
            gridBaseStyle2.StyleInfo.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            gridBaseStyle3.Name = "Column Header";
            gridBaseStyle3.StyleInfo.BaseStyle = "Header";
            gridBaseStyle3.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Right;
            gridBaseStyle4.Name = "Standard";
            gridBaseStyle4.StyleInfo.Font.Facename = "Tahoma";
            gridBaseStyle4.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Window);
            gridBaseStyle5.Name = "Header";
            gridBaseStyle5.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
            gridBaseStyle5.StyleInfo.Borders.Left = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
            gridBaseStyle5.StyleInfo.Borders.Right = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
            gridBaseStyle5.StyleInfo.Borders.Top = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
            gridBaseStyle5.StyleInfo.CellType = "Header";
            gridBaseStyle5.StyleInfo.Font.Bold = true;
            gridBaseStyle5.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Vertical, System.Drawing.Color.FromArgb(203, 199, 184), System.Drawing.Color.FromArgb(238, 234, 216));
            gridBaseStyle5.StyleInfo.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            this.editGrid.BaseStylesMap.AddRange(new Syncfusion.Windows.Forms.Grid.GridBaseStyle[] {
            gridBaseStyle1,
            gridBaseStyle2,
            gridBaseStyle3,
            gridBaseStyle4,
            gridBaseStyle5});
            this.editGrid.ColCount = 0;
            this.editGrid.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35)});
            this.editGrid.CurrentCellMoving = MAF.UI.Forms.Grid.EN_GRID_CELL_MOVING.NONE;
            this.editGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.editGrid.Location = new System.Drawing.Point(0, 0);
            this.editGrid.Name = "editGrid";
            this.editGrid.OriginCellColor = System.Drawing.Color.Empty;
            this.editGrid.RowCount = 0;
            this.editGrid.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21)});
            this.editGrid.Size = new System.Drawing.Size(908, 243);
            this.editGrid.TabIndex = 0;
            // 
            // cmbPOsif
            // 
            this.cmbPOsif.DisplayMember = "strValue";
            this.cmbPOsif.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPOsif.FormattingEnabled = true;
            this.cmbPOsif.IsMeasuring = true;
            this.cmbPOsif.Location = new System.Drawing.Point(88, 7);
            this.cmbPOsif.Name = "cmbPOsif";
            this.cmbPOsif.Size = new System.Drawing.Size(121, 20);
            this.cmbPOsif.TabIndex = 6;
            this.cmbPOsif.ValueMember = "Key";
            // 
            // lblPOsif
            // 
            this.lblPOsif.AutoSize = true;
            this.lblPOsif.Location = new System.Drawing.Point(3, 11);
            this.lblPOsif.Name = "lblPOsif";
            this.lblPOsif.Size = new System.Drawing.Size(65, 12);
            this.lblPOsif.TabIndex = 5;
            this.lblPOsif.Text = "해석케이스";
            // 
            // PileDesignResultVert
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.cmbPOsif);
            this.Controls.Add(this.lblPOsif);
            this.Controls.Add(this.panelGrid);
            this.Name = "PileDesignResultVert";
            this.Size = new System.Drawing.Size(914, 279);
            this.Tag = "말뚝설계결과(수직)";
            this.panelGrid.ResumeLayout(false);
            this.panelGrid.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

    }
}
