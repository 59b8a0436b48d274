/*
 * Shows the design results of one footing in a read-only grid, one row per result record. ResetDlg
 * always runs UpdateData, which refills the shared result list and the matching case-name list
 * from the database for the footing in CurFdniKey, and then InitGrid, which rebuilds the two
 * header rows and calls ResetGridData and ChangeGridData to add and fill the data rows. A reload
 * happens on Load, on a unit-change notification, on an end-report notification whose menu value
 * is 40, on a language update, and when ChangingCheckData receives a different footing key. The
 * control is registered with NotifyCtrl only while its window handle exists.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;

using gdbAdapter;
using GTS2D_adp;
using MAF.UI.Forms.Grid;

using Syncfusion.Windows.Forms.Grid;

namespace GTS2D_post.Foundation.Dialog
{
    /// <summary>
    /// 기초설계결과
    /// 
    /// </summary>
    public partial class FootingResult : UserControl, DBUpdateConnector, ObserverLanguage
    {
        #region "members"
        /// <summary>
        /// Grid의 관리 Class
        /// </summary>
        private GridEditManager _gridManager = null;
        /// <summary>
        /// 컨터롤의 편집을 위한 Grid
        /// </summary>
        private GridEditManager GridManager
        {
            // Returns the manager taken from editGrid in the constructor; it is null until then.
            get
            {
                return _gridManager;
            }
        }
        /// <summary>
        /// Values are grid column indices, and there are ten of them to match the ten columns set
        /// in InitGrid. ChangeGridData fills cells by counting up from column 0, so its write order
        /// must follow this declaration order.
        /// </summary>
        private enum E_COL
        {
            ACAS = 0,
            SUBG_REACT,
            ST_ALLOW_VER_F,
            RA_ALLOW_VER_F,
            RO_ALLOW_VER_F,
            HOR_ACT_F,
            ALLOW_HOR_F,
            FDNI_SETTLE,
            ALLOW_SETTLE,
            JUDGE,
        }
        #endregion

        #region private methods
        /// <summary>
        /// 생성자
        /// </summary>
        public FootingResult(uint nFdniK)
        {
            InitializeComponent();
            ApplyLanguage();
            InitHandler();
            CurFdniKey = nFdniK;

            // Taken after InitializeComponent has created editGrid. The Load handler subscribed
            // above only runs later, so the manager is set before any grid work starts.
            _gridManager = this.editGrid.GridManager;
        }
        /// <summary>
        /// Res 언어별로 출력 화면 base언어와 동일지만, 언어 추가시 CS포함 코드 변경 방지
        /// </summary>
        private void ApplyLanguage()
        {
            // Stores the localized title in Tag. The title is set again on each language update.
            Tag = TM._LS("기초설계결과", "IDS_FDN_DGN_RESULT");
        }
        /// <summary>
        /// 이벤트 함수
        /// </summary>
        private void InitHandler()
        {
            this.Load += new EventHandler(OnLoadForm);
        }
       
        private uint _curFdniK = 0;
        /// <summary>
        /// 현재 선택된 기초 key
        /// </summary>
        private uint CurFdniKey
        {
            set
            {
                // Zero is ignored. For example, with the current key at 5, setting 0 keeps 5.
                if (value > 0) _curFdniK = value;
            }
            get
            {
                return _curFdniK;
            }
        }

        /// <summary>
        /// Passed unchanged as the last argument of GetFPileDgnResult in UpdateData.
        /// </summary>
        private int _nResultKeyType = 3;

        /// <summary>
        /// _lstFpdgnD and _lstCaseName are parallel: the entry at index n of each belongs to grid
        /// row n. _dicPOsif maps each key to its name.
        /// </summary>
        private List<T_FPDGN_RES_CS> _lstFpdgnD = new List<T_FPDGN_RES_CS>();
        private Dictionary<uint, string> _dicPOsif = new Dictionary<uint, string>();
        private List<string> _lstCaseName = new List<string>();
        /// <summary>
        /// Grid초기화
        /// </summary>
        private void InitGrid()
        {
            // BeginUpdate and EndUpdate enclose the whole rebuild, including the data rows added
            // by ResetGridData.
            GridManager.BeginUpdate();
            GridManager.ClearGrid();

            int n_colcount = 10;
            int n_row = 0;

            GirdHeaderInfo head = new GirdHeaderInfo();
            // Two header rows are used. Row 0 holds the column titles, and row 1 holds the
            // sub-titles of the three vertical bearing columns.
            head.RowHeaderCount = 2;
            head.ColCount = n_colcount;
            head.ColHeaderWidth = 100;
            this.editGrid.InitGrid(head);

            GridStyleInfo styleInfo = GridManager.GetTableStyleInfo();
            styleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
            styleInfo.VerticalAlignment = GridVerticalAlignment.Middle;
            styleInfo.ReadOnly = true;

            // The extra height of the first header row fits the two-line title of the horizontal
            // bearing column, which is split with a newline below.
            GridManager.SetRowHeight(0, 40);
            GridManager.SetColWidth((int)E_COL.ALLOW_HOR_F, 110);

            List<GridRangeInfo> r_range = new List<GridRangeInfo>();
            GridRangeInfo df_range = null;

            // Every column except the three vertical bearing columns merges header rows 0 and 1.
            // Those three columns share one merged cell across row 0, from ST_ALLOW_VER_F to
            // RO_ALLOW_VER_F, so that row 1 stays free for their sub-titles.
            df_range = GridRangeInfo.Cells(n_row, (int)E_COL.ACAS, n_row + 1, (int)E_COL.ACAS);
            r_range.Add(df_range);
            df_range = GridRangeInfo.Cells(n_row, (int)E_COL.SUBG_REACT, n_row + 1, (int)E_COL.SUBG_REACT);
            r_range.Add(df_range);
            df_range = GridRangeInfo.Cells(n_row, (int)E_COL.ST_ALLOW_VER_F, n_row, (int)E_COL.RO_ALLOW_VER_F );
            r_range.Add(df_range);
            df_range = GridRangeInfo.Cells(n_row, (int)E_COL.HOR_ACT_F, n_row + 1, (int)E_COL.HOR_ACT_F);
            r_range.Add(df_range);
            df_range = GridRangeInfo.Cells(n_row, (int)E_COL.ALLOW_HOR_F, n_row + 1, (int)E_COL.ALLOW_HOR_F);
            r_range.Add(df_range);
            df_range = GridRangeInfo.Cells(n_row, (int)E_COL.FDNI_SETTLE, n_row + 1, (int)E_COL.FDNI_SETTLE);
            r_range.Add(df_range);
            df_range = GridRangeInfo.Cells(n_row, (int)E_COL.ALLOW_SETTLE, n_row + 1, (int)E_COL.ALLOW_SETTLE);
            r_range.Add(df_range);
            df_range = GridRangeInfo.Cells(n_row, (int)E_COL.JUDGE, n_row + 1, (int)E_COL.JUDGE);
            r_range.Add(df_range);

            GridManager.SetCoveredRangeInfo(r_range);

            GridManager.SetCellText(n_row, (int)E_COL.ACAS,TM._LS("해석케이스", "IDS_ANALCASE"));
            GridManager.SetCellText(n_row, (int)E_COL.SUBG_REACT, string.Format("{0}({1})",TM._LS("지반반력", "IDS_FDN_GROUND_REACTION"),cAdapter.GetUnitSystem(D_UNITSYS._PRESSURE)));
            SetGridColStyleFormat((int)E_COL.SUBG_REACT, GridCellTypeName.Static, typeof(double), "#.###E+00");
            GridManager.SetCellText(n_row, (int)E_COL.ST_ALLOW_VER_F, string.Format("{0}({1})", TM._LS("허용연직지지력", "IDS_FDN_VER_BEARING"),cAdapter.GetUnitSystem(D_UNITSYS._PRESSURE)));
            GridManager.SetCellText(n_row, (int)E_COL.HOR_ACT_F, string.Format("{0}({1})", TM._LS("수평작용력", "IDS_FDN_HOR_FORCE"), cAdapter.GetCurForceString()));
            SetGridColStyleFormat((int)E_COL.HOR_ACT_F, GridCellTypeName.Static, typeof(double), "#.###E+00");
            GridManager.SetCellText(n_row, (int)E_COL.ALLOW_HOR_F, TM._LS("IDS_POST_PILEDGN_HORIZ_BEARFORCE") + "\n" + "(" + cAdapter.GetCurForceString() + ")");
            SetGridColStyleFormat((int)E_COL.ALLOW_HOR_F, GridCellTypeName.Static, typeof(double), "#.###E+00");
            GridManager.SetCellText(n_row, (int)E_COL.FDNI_SETTLE, string.Format("{0}({1})", TM._LS("기초침하량", "IDS_FDN_SETTLEMENT"), cAdapter.GetCurLengthString()));
            SetGridColStyleFormat((int)E_COL.FDNI_SETTLE, GridCellTypeName.Static, typeof(double), "#.###E+00");
            GridManager.SetCellText(n_row, (int)E_COL.ALLOW_SETTLE, string.Format("{0}({1})", TM._LS("IDS_DGN_FDNOPTION_SETTLE"), cAdapter.GetCurLengthString()));
            SetGridColStyleFormat((int)E_COL.ALLOW_SETTLE, GridCellTypeName.Static, typeof(double), "#.###E+00");
            // The post-increment writes this title to row 0 and then moves n_row to 1 for the
            // sub-titles that follow.
            GridManager.SetCellText(n_row++, (int)E_COL.JUDGE, TM._LS("IDS_POST_JUDGE"));
            GridManager.SetCellText(n_row, (int)E_COL.ST_ALLOW_VER_F, TM._LS("IDS_POST_PILEDGN_VERT_ST"));
            SetGridColStyleFormat((int)E_COL.ST_ALLOW_VER_F, GridCellTypeName.Static, typeof(double), "#.###E+00");
            GridManager.SetCellText(n_row, (int)E_COL.RA_ALLOW_VER_F, TM._LS("IDS_POST_PILEDGN_VERT_RA"));
            SetGridColStyleFormat((int)E_COL.RA_ALLOW_VER_F, GridCellTypeName.Static, typeof(double), "#.###E+00");
            GridManager.SetCellText(n_row, (int)E_COL.RO_ALLOW_VER_F, TM._LS("IDS_POST_PILEDGN_VERT_RO"));
            SetGridColStyleFormat((int)E_COL.RO_ALLOW_VER_F, GridCellTypeName.Static, typeof(double), "#.###E+00");
            GridManager.SetFreezeRow(0, 0);

            // Must run after ClearGrid and InitGrid, so that the data rows are inserted below the
            // freshly built headers.
            ResetGridData();
                        
            GridManager.EndUpdate();
        }
        private void ResetGridData()
        {
            // The first data row sits right after the header rows. If there are no results, zero
            // rows are inserted and only the headers show.
            int nRowTopIdx = _gridManager.GetRowHeaderCount();
            int nRowCnt = _lstFpdgnD.Count;
            _gridManager.InsertRowRange(nRowTopIdx, nRowCnt);
            ChangeGridData(nRowTopIdx);
        }
        private void ChangeGridData(int nRowIdx)
        {
            GridModel gm = GridManager.GetGridModel();
            // The row counter moves on only after the judgement cell, the last column written for
            // a row.
            int nRowCnt = nRowIdx;

            int col = 0;

            // Case names are kept one per result, so the enumerator moves one step per result and
            // the n-th row shows the case name of the n-th result.
            List<string>.Enumerator enumerator = _lstCaseName.GetEnumerator();
            foreach (T_FPDGN_RES_CS fpdgnD in _lstFpdgnD)
            {
                col = 0;
                // Each MoveNext stays in step with the results because UpdateData adds one case
                // name per result.
                enumerator.MoveNext();
                gm[nRowCnt, col].CellValue = enumerator.Current;
                gm[nRowCnt, col].HorizontalAlignment = GridHorizontalAlignment.Center;
                gm[nRowCnt, col++].VerticalAlignment = GridVerticalAlignment.Middle;
                gm[nRowCnt, col++].CellValue = fpdgnD.dFx[0];
                // When the flag is false the cell shows "-". Otherwise it shows the value
                // converted to a string.
                gm[nRowCnt, col++].CellValue = fpdgnD.bBearing[0] ? fpdgnD.dBearing[0].ToString() : "-";
                gm[nRowCnt, col++].CellValue = fpdgnD.bBearing[1] ? fpdgnD.dBearing[1].ToString() : "-";
                gm[nRowCnt, col++].CellValue = fpdgnD.bBearing[2] ? fpdgnD.dBearing[2].ToString() : "-";
                gm[nRowCnt, col++].CellValue = fpdgnD.dShear;
                gm[nRowCnt, col++].CellValue = fpdgnD.bShear_Allow ? fpdgnD.dShear_Allow.ToString() : "-";
                gm[nRowCnt, col++].CellValue = fpdgnD.bCodeSettle_max ? fpdgnD.dCodeSettle_max.ToString() : "-";
                gm[nRowCnt, col++].CellValue = fpdgnD.dSettle_Allow;

                string str_judgement = string.Empty;
                // -1 gives the localized no-result text, 0 gives NG and 1 gives OK. Any other
                // value leaves the cell empty.
                switch (fpdgnD.nCheck_Foot)
                {
                    case -1:
                        str_judgement = TM._LS("IDS_POST_NORESULT");
                        break;
                    case 0:
                        str_judgement = "NG";
                        break;
                    case 1:
                        str_judgement = "OK";
                        break;
                }
                gm[nRowCnt++, col++].CellValue = str_judgement;
            }
            // Widens the columns over the whole table so that they fit the new content.
            _gridManager.ResizeToFitColWidth(GridRangeInfo.Table());
        }
        private void UpdateData()
        {
            DBAdapter doc = DBAdapter.GetDocPoint();
            if (doc.isConnectDB() == false)
            {
                // This return happens before the lists are cleared, so the previous data stays in
                // place.
                return;
            }

            _dicPOsif.Clear();
            _lstFpdgnD.Clear();
            _lstCaseName.Clear();

            T_FDNI_CS fdniD = new T_FDNI_CS();
            if (doc.fdnAdapter.GetFdni(CurFdniKey, fdniD) == false)
            {
                // From here on the lists are already cleared, so failing to read the footing
                // leaves a grid with headers only.
                return;
            }

            uint[] arr_po_key = null;
            // A zero return means no keys were found, and the method stops with the result list
            // empty.
            if (doc.postAdapter.GetPOsifKeyListFdni(fdniD.strName, out arr_po_key) == 0)
            {
                return;
            }

            _lstFpdgnD.Clear();
            foreach (uint nPOsifK in arr_po_key)
            {
                List<T_FPDGN_RES_CS> lst_fpdgnD = new List<T_FPDGN_RES_CS>();
                T_POSIF_CS posifD = new T_POSIF_CS();
                // Each key gives one record, and that record's nAcasK is used to fetch its result
                // rows into a new list.
                doc.postAdapter.GetPOsif(nPOsifK, posifD);
                doc.postAdapter.GetFPileDgnResult(posifD.nAcasK, lst_fpdgnD, _nResultKeyType);

                _dicPOsif[nPOsifK] = posifD.strName;
                // Adds the name once per fetched result. For example, three results for case "A"
                // add "A" three times, which keeps the name list aligned with _lstFpdgnD.
                for (int i = 0; i < lst_fpdgnD.Count; i++)
                    _lstCaseName.Add(posifD.strName);

                _lstFpdgnD.AddRange(lst_fpdgnD);
            }
        }
        /// <summary>
        /// Reset 
        /// </summary>
        public void ChangingCheckData(uint nCurFdniK)
        {
            // Nothing reloads when the key is unchanged. Because the setter ignores 0, passing 0
            // still triggers a reload of the current footing.
            if (CurFdniKey != nCurFdniK)
            {
                CurFdniKey = nCurFdniK;
                ResetDlg();
            }
        }
        /// <summary>
        /// UpdateData must run first, because InitGrid builds its rows from the lists that
        /// UpdateData fills.
        /// </summary>
        public void ResetDlg()
        {
            UpdateData();
            InitGrid();
        }
        /// <summary>
        /// Changes the column style object returned by the manager in place, then applies the
        /// number format to that column through the manager.
        /// </summary>
        private void SetGridColStyleFormat(int colIndex, string cellType, Type valueType, string strCellFormat)
        {
            // Get the style information for a column column.
            GridStyleInfo style = GridManager.GetColumnStyleInfo(colIndex);
            // Change the type of cell.
            style.CellType = cellType;
            // Change cell value type. 
            style.CellValueType = valueType;

            GridManager.SetColumnCellFormat(colIndex, strCellFormat);
        }
        #endregion

        #region DBUpdateConnector Members

        /// <summary>
        /// A unit change triggers a reload, because the header titles carry unit strings. An
        /// end-report notice triggers a reload only when GetEndRunReportID returns 0 or more and
        /// the menu value is 40.
        /// </summary>
        public void notifyUpdate(int lHint, int nDBID, int nCMD, bool bDirectDrawLabel)
        {
            if (lHint == D_UPDATE._UNIT)
            {
                ResetDlg();
            }
            else if (lHint == D_UPDATE._END_REPORT)
            {
                DBAdapter doc = DBAdapter.GetDocPoint();
                if (doc.isConnectDB() == false)
                {
                    return;
                }

                int nCurMenu = 0;
                uint nCurDataK = 0;
                int nRet = doc.mainAdapter.GetEndRunReportID(ref nCurMenu, ref nCurDataK);
                if (nRet >= 0)
                {
                    if (nCurMenu == 40)
                        ResetDlg();

                }
            }
        }

        /// <summary>
        /// Connecting here and disconnecting when the handle is destroyed limits notifyUpdate calls
        /// to the time the control has a window handle.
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

        #region functions
        private void OnLoadForm(object sender, EventArgs e)
        {
            ResetDlg();
        }

        #endregion

        #region ObserverLanguage 멤버

        /// <summary>
        /// The grid is rebuilt after the title, because all header text comes from TM._LS.
        /// </summary>
        void ObserverLanguage.LangUpdate()
        {
            ApplyLanguage();
            ResetDlg();
        }

        #endregion
    }
}
