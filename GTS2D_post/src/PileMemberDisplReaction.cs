/*
 * A user control that lists the results of one pile for the current result set in two read-only
 * grids: one row per node and two rows per element. ResetDlg drives the work in a fixed order.
 * InitCombo fills the pile picker from the database, UpdateData loads the node and element results
 * of the chosen pile into parallel key and data lists, and InitGridND and InitGridEL rebuild the
 * headers and write those lists into the grids. The rebuild runs on load, on a language change, on
 * a unit-change notification and when ChangingCheckData sees new keys. A pile picked in the combo
 * reloads only the data and grids, then reports the pick to the main form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using Syncfusion.Windows.Forms.Grid;

using gdbAdapter;
using MLib;
using MAF.UI.Forms.Grid;
using GTS2D_adp;

namespace GTS2D_post
{
    public partial class PileMemberDisplReaction : UserControl, DBUpdateConnector, ObserverLanguage
    {
        #region Instance Variables
        /// <summary>
        /// Set while InitCombo refills and reselects the combo, so cmbPileNum_SelectedIndexChanged
        /// ignores the selection events that InitCombo raises itself.
        /// </summary>
        private bool _IsStateChanging = false;

        private GridEditManager _gridNDManager = null;
        public GridEditManager GridNDManager { get { return _gridNDManager; } }

        private GridEditManager _gridELManager = null;
        public GridEditManager GridELManager { get { return _gridELManager; } }

        /// <summary>
        /// Key of the current foundation, compared in ChangingCheckData to decide whether the pile
        /// choice must start over.
        /// </summary>
        private uint _curFdniK = 0;
        public uint CurFdniKey
        {
            get { return _curFdniK; }
            set
            {
                // 0 is ignored, so a caller passing 0 keeps the key already stored.
                if (value > 0) _curFdniK = value;
            }
        }

        /// <summary>
        /// Key of the current result set; it selects the results that InitCombo and UpdateData
        /// read.
        /// </summary>
        private uint _curPOsifK = 0;
        public uint CurPOsifKey
        {
            get { return _curPOsifK; }
            set
            {
                // As with CurFdniKey, 0 never overwrites a stored key.
                if (value > 0) _curPOsifK = value;
            }
        }

        /// <summary>
        /// Index of the pile in the foundation's pile list. InitCombo uses the same index as each
        /// combo item's key, so 0 means the first pile.
        /// </summary>
        private uint _curPileID = 0;
        public uint PileID
        {
            get { return _curPileID; }
            set
            {
                // Every uint passes this test, so 0 is stored here, unlike the two keys above.
                if (value >= 0) _curPileID = value;
            }
        }

        /// <summary>
        /// Node and element keys, kept index for index with the result lists below. Row iz of a
        /// grid pairs the key at iz with the data at iz.
        /// </summary>
        private List<uint> _lstNodeK = new List<uint>();
        private List<uint> _lstElemK = new List<uint>();

        private List<T_FPND_CS> _lstNodeD = new List<T_FPND_CS>();
        private List<T_FPEL_CS> _lstElemD = new List<T_FPEL_CS>();
        #endregion

        #region Constructor
        /// <summary>
        /// PileMemberDisplReaction constructor
        /// </summary>
        public PileMemberDisplReaction()
        {
            // The grid managers are only taken after InitializeComponent has created the grids. No
            // data is loaded here: OnLoadForm runs ResetDlg once the control loads.
            InitializeComponent();

            ApplyLanguage();
            this.Update();
            
            InitHandler();

            _gridNDManager = postDlgGridNode.GridManager;
            _gridELManager = postDlgGridElem.GridManager;
        }

        /// <summary>
        /// PileMemberDisplReaction constructor
        /// </summary>
        public PileMemberDisplReaction(uint nFdniK, uint nPOsifK, uint nPileID)
        {
            // The keys given here are only stored. They are read when the Load event runs
            // ResetDlg.
            InitializeComponent();

            ApplyLanguage();

            InitHandler();

            // These setters drop 0 for either key, so a 0 argument leaves that key at its starting
            // 0.
            CurFdniKey = nFdniK;
            CurPOsifKey = nPOsifK;
            PileID = nPileID;

            _gridNDManager = postDlgGridNode.GridManager;
            _gridELManager = postDlgGridElem.GridManager;
        }
        #endregion
        #region  Language
        /// <summary>
        /// 언어 변경시
        /// </summary>
        private void ApplyLanguage()
        {
            // Sets the localized texts of the tabs, the pile label and the Tag caption. The grid
            // headers are localized separately, when InitGridND and InitGridEL run.
            tabPageNode.Text = TM._LS("IDS_NODE");
            tabPageElem.Text = TM._LS("IDS_ELEMENT");

            lblPileNum.Text = TM._LS("IDS_POST_PILENUM");

            this.Tag = TM._LS("말뚝 변위&&부재력", "IDS_FDN_PILE_DISP_MEMAF_AND");
        }

        void ObserverLanguage.LangUpdate()
        {
            // The grid header texts come from TM._LS when the grids are built, so a full rebuild
            // is needed to show them in the new language.
            ApplyLanguage();

            ResetDlg();
        }

        #endregion
        #region Initialize
        /// <summary>
        /// 폼의 핸들러 초기상
        /// </summary>
        private void InitHandler()
        {
            #region Init Event
            // Ties loading, pile selection and the p-y curve button of the node grid to this
            // control. The element grid gets no button handler.
            Load += OnLoadForm;

            cmbPileNum.SelectedIndexChanged += cmbPileNum_SelectedIndexChanged;

            postDlgGridNode.GridManager.CELLButtonClicked = OnCellButtonClicked;
            #endregion
        }

        /// <summary>
        /// Cmb 초기화
        /// </summary>
        private void InitCombo()
        {
            // Refills the combo with the piles of the first active foundation of the result set's
            // stage, then shows or hides the picker by the foundation type.
            _IsStateChanging = true;

            DBAdapter aDB = DBAdapter.GetDocPoint();

            if (!aDB.isConnectDB()) return;

            cmbPileNum.ResetItem();
            bool bSheetTypePile = false;

            T_POSIF_CS aPOsifData = new T_POSIF_CS();
            // The result set gives nAcasK, which leads to the stage record. Its first active
            // foundation key then picks the foundation whose piles fill the combo.
            aDB.postAdapter.GetPOsif(CurPOsifKey, aPOsifData);

            T_ACAS_CS aAcasData = new T_ACAS_CS();
            aDB.stagAdapter.GetAcas(aPOsifData.nAcasK, aAcasData);

            // With no active foundation the combo stays empty and the picker is shown, since
            // bSheetTypePile stays false.
            if (aAcasData.aActiveFdniK.Count > 0)
            {
                T_FDNI_CS aFdnData = new T_FDNI_CS();
                aDB.fdnAdapter.GetFdni(aAcasData.aActiveFdniK[0], aFdnData);

                for (int i = 0; i < aFdnData.aPile.Count; i++)
                {
                    // The item key is the position i in aPile, not a database key. UpdateData
                    // later passes this position on as the pile index.
                    cmbPileNum.AddItem((UInt32)i, aFdnData.aPile[i].strName);
                }

                bSheetTypePile = aFdnData.nType != 0;
            }
            // Runs while _IsStateChanging is true, so the selection change does not reload data a
            // second time.
            cmbPileNum.SetCurrentSelByKey(PileID);

            // A nonzero foundation type hides the picker and lets the grid panel fill the control.
            // Type 0 shows the picker and undocks the panel, so it goes back to its anchored place
            // below the picker.
            if (bSheetTypePile)
            {
                if (cmbPileNum.Visible) cmbPileNum.Hide();
                if (lblPileNum.Visible) lblPileNum.Hide();

                if (panelGrid.Dock != DockStyle.Fill) panelGrid.Dock = DockStyle.Fill;
            }
            else if (!bSheetTypePile)
            {
                if (!cmbPileNum.Visible) cmbPileNum.Show();
                if (!lblPileNum.Visible) lblPileNum.Show();

                if (panelGrid.Dock == DockStyle.Fill) panelGrid.Dock = DockStyle.None;
            }

            _IsStateChanging = false;
        }

        /// <summary>
        /// Grid 의 초기화
        /// </summary>
        private void InitGridND()
        {
            // Builds the node grid with 10 columns and two header rows. Row 0 holds group titles
            // and row 1 holds component names, then the data rows are added.
            GridNDManager.BeginUpdate();

            GridNDManager.ClearGrid();

            int nColCount = 10;

            int nRowIndex = 0;
            int nColIndex = 0;

            // Init Column Header
            GirdHeaderInfo aGriHeaderInfo = new GirdHeaderInfo();
            aGriHeaderInfo.RowHeaderCount = 2;
            aGriHeaderInfo.ColCount = nColCount;
            aGriHeaderInfo.ColHeaderWidth = 100;

            postDlgGridNode.InitGrid(aGriHeaderInfo);

            #region Grid Cell Style
            // ButtonCell in GridColumn
            GridStyleInfo buttonStyle = GridNDManager.GetColumnStyleInfo(9);
            // Column 9 is the "..." button column. ResetGridNDData writes no value there, and
            // OnCellButtonClicked handles its clicks.
            buttonStyle.CellType = GridCellTypeName.PushButton;
            buttonStyle.CellAppearance = GridCellAppearance.Raised;
            buttonStyle.Description = "...";

            // TableCell
            GridStyleInfo cellStyle = GridNDManager.GetTableStyleInfo();
            cellStyle.HorizontalAlignment = GridHorizontalAlignment.Center;
            cellStyle.VerticalAlignment = GridVerticalAlignment.Middle;
            cellStyle.ReadOnly = true;
            #endregion

            // CoveringRange
            List<GridRangeInfo> aGridRangeInfo = new List<GridRangeInfo>();

            // Node and position span both header rows. Horizontal displacement spans columns 3 to
            // 5 and soil reaction spans columns 6 to 9, each in row 0 only.
            GridRangeInfo aGrdRngInfo = GridRangeInfo.Cells(nRowIndex, nColIndex, nRowIndex + 1, nColIndex);
            aGridRangeInfo.Add(aGrdRngInfo);
            aGrdRngInfo = GridRangeInfo.Cells(nRowIndex, nColIndex + 1, nRowIndex + 1, nColIndex + 1);
            aGridRangeInfo.Add(aGrdRngInfo);

            aGrdRngInfo = GridRangeInfo.Cells(nRowIndex, nColIndex + 3, nRowIndex, nColIndex + 5);
            aGridRangeInfo.Add(aGrdRngInfo);
            aGrdRngInfo = GridRangeInfo.Cells(nRowIndex, nColIndex + 6, nRowIndex, nColIndex + 9);
            aGridRangeInfo.Add(aGrdRngInfo);

            GridNDManager.SetCoveredRangeInfo(aGridRangeInfo);

            // SetGridStaticText
            GridNDManager.SetCellText(nRowIndex, nColIndex, TM._LS("IDS_NODE"));
            GridNDManager.SetCellText(nRowIndex, nColIndex + 1, string.Format(TM._LS("IDS_POST_PILEMEMREACT_POS_"), gdbAdapter.cAdapter.GetCurLengthString()));
            SetNDGridColStyleFormat(nColIndex + 1, GridCellTypeName.Static, typeof(double), "0.000");

            GridNDManager.SetCellText(nRowIndex, nColIndex + 2, TM._LS("IDS_POST_VERTDISP"));       // 연직변위
            GridNDManager.SetCellText(nRowIndex, nColIndex + 3, string.Format(TM._LS("IDS_POST_DISPLACEMENT_HORIZ_"), gdbAdapter.cAdapter.GetCurLengthString()));
            // The post-increment moves nRowIndex to 1, so the component names below go into the
            // second header row.
            GridNDManager.SetCellText(nRowIndex++, nColIndex + 6, string.Format(TM._LS("IDS_POST_SOILREACTION_"), cAdapter.GetUnitSystem(D_UNITSYS._UNITSPRING)));

            // nColIndex jumps to 2 here. The loop of ++nColIndex then labels columns 2 to 9 as Dz,
            // Dx, Dy, Dxy, Sx, Sy, Sz and the p-y Curve button, and each numeric column gets
            // scientific format.
            GridNDManager.SetCellText(nRowIndex, nColIndex += 2, "Dz");
            SetNDGridColStyleFormat(nColIndex, GridCellTypeName.Static, typeof(double), "#.###E+00");
            GridNDManager.SetCellText(nRowIndex, ++nColIndex, "Dx");
            SetNDGridColStyleFormat(nColIndex, GridCellTypeName.Static, typeof(double), "#.###E+00");
            GridNDManager.SetCellText(nRowIndex, ++nColIndex, "Dy");
            SetNDGridColStyleFormat(nColIndex, GridCellTypeName.Static, typeof(double), "#.###E+00");
            GridNDManager.SetCellText(nRowIndex, ++nColIndex, "Dxy");
            SetNDGridColStyleFormat(nColIndex, GridCellTypeName.Static, typeof(double), "#.###E+00");
            GridNDManager.SetCellText(nRowIndex, ++nColIndex, "Sx");
            SetNDGridColStyleFormat(nColIndex, GridCellTypeName.Static, typeof(double), "#.###E+00");
            GridNDManager.SetCellText(nRowIndex, ++nColIndex, "Sy");
            SetNDGridColStyleFormat(nColIndex, GridCellTypeName.Static, typeof(double), "#.###E+00");
            GridNDManager.SetCellText(nRowIndex, ++nColIndex, "Sz");
            SetNDGridColStyleFormat(nColIndex, GridCellTypeName.Static, typeof(double), "#.###E+00");
            GridNDManager.SetCellText(nRowIndex, ++nColIndex, "p-y Curve");

            GridNDManager.SetFreezeRow(0, 0);
            // The data rows are added between BeginUpdate and EndUpdate, after the headers, so
            // they start below the two header rows.
            ResetGridNDData();

            GridNDManager.EndUpdate();
        }

        /// <summary>
        /// Grid 의 초기화
        /// </summary>
        private void InitGridEL()
        {
            // Builds the element grid. Its layout matches the node grid, shifted one column right
            // because column 1 holds the Up or Down label of each row.
            GridELManager.BeginUpdate();

            GridELManager.ClearGrid();

            int nColCount = 10;

            // Init Index
            int nRowIndex = 0;
            int nColIndex = 0;

            // Init Column Header
            GirdHeaderInfo aGridHeaderInfo = new GirdHeaderInfo();
            aGridHeaderInfo.RowHeaderCount = 2;
            aGridHeaderInfo.ColCount = nColCount;
            aGridHeaderInfo.ColHeaderWidth = 98;

            postDlgGridElem.InitGrid(aGridHeaderInfo);

            #region Cell Style
            // TableCell
            GridStyleInfo cellStyle = GridELManager.GetTableStyleInfo();
            cellStyle.HorizontalAlignment = GridHorizontalAlignment.Center;
            cellStyle.VerticalAlignment = GridVerticalAlignment.Middle;
            cellStyle.ReadOnly = true;
            #endregion

            // CoveringRange
            List<GridRangeInfo> aGridRangeInfo = new List<GridRangeInfo>();

            GridRangeInfo aGrdRngInfo = GridRangeInfo.Cells(nRowIndex, nColIndex, nRowIndex + 1, nColIndex);
            aGridRangeInfo.Add(aGrdRngInfo);
            // Position spans columns 1 and 2 in both header rows. The label sits over the Up/Down
            // column and the value column, and only column 2 gets the 0.000 format.
            aGrdRngInfo = GridRangeInfo.Cells(nRowIndex, nColIndex + 1, nRowIndex + 1, nColIndex + 2);
            aGridRangeInfo.Add(aGrdRngInfo);

            aGrdRngInfo = GridRangeInfo.Cells(nRowIndex, nColIndex + 4, nRowIndex, nColIndex + 6);
            aGridRangeInfo.Add(aGrdRngInfo);
            aGrdRngInfo = GridRangeInfo.Cells(nRowIndex, nColIndex + 7, nRowIndex, nColIndex + 10);
            aGridRangeInfo.Add(aGrdRngInfo);

            GridELManager.SetCoveredRangeInfo(aGridRangeInfo);

            // SetGridStaticText
            GridELManager.SetCellText(nRowIndex, nColIndex, TM._LS("IDS_ELEMENT"));

            GridELManager.SetCellText(nRowIndex, nColIndex + 1, string.Format(TM._LS("IDS_POST_POS_"), gdbAdapter.cAdapter.GetCurLengthString()));
            SetELGridColStyleFormat(nColIndex + 2, GridCellTypeName.Static, typeof(double), "0.000");

            GridELManager.SetCellText(nRowIndex, nColIndex + 3, TM._LS("IDS_POST_VERTFORCE"));      // 연직력
            GridELManager.SetCellText(nRowIndex, nColIndex + 4, string.Format(TM._LS("IDS_POST_SHEAR_"), gdbAdapter.cAdapter.GetUnitSystem(D_UNITSYS._FORCE)));     // 전단력
            // Again nRowIndex moves to 1. The names below fill columns 3 to 9: Fx, then Fz, Fy and
            // Fyz under shear, then My, Mz and Myz under moment.
            GridELManager.SetCellText(nRowIndex++, nColIndex + 7, string.Format(TM._LS("IDS_POST_MOMENT_"), gdbAdapter.cAdapter.GetUnitSystem(D_UNITSYS._MOMENT))); // 모멘트

            GridELManager.SetCellText(nRowIndex, nColIndex += 3, "Fx");
            SetELGridColStyleFormat(nColIndex, GridCellTypeName.Static, typeof(double), "#.###E+00");
            GridELManager.SetCellText(nRowIndex, ++nColIndex, "Fz");
            SetELGridColStyleFormat(nColIndex, GridCellTypeName.Static, typeof(double), "#.###E+00");
            GridELManager.SetCellText(nRowIndex, ++nColIndex, "Fy");
            SetELGridColStyleFormat(nColIndex, GridCellTypeName.Static, typeof(double), "#.###E+00");
            GridELManager.SetCellText(nRowIndex, ++nColIndex, "Fyz");
            SetELGridColStyleFormat(nColIndex, GridCellTypeName.Static, typeof(double), "#.###E+00");
            GridELManager.SetCellText(nRowIndex, ++nColIndex, "My");
            SetELGridColStyleFormat(nColIndex, GridCellTypeName.Static, typeof(double), "#.###E+00");
            GridELManager.SetCellText(nRowIndex, ++nColIndex, "Mz");
            SetELGridColStyleFormat(nColIndex, GridCellTypeName.Static, typeof(double), "#.###E+00");
            GridELManager.SetCellText(nRowIndex, ++nColIndex, "Myz");
            SetELGridColStyleFormat(nColIndex, GridCellTypeName.Static, typeof(double), "#.###E+00");


            GridELManager.SetFreezeRow(0, 0);
            // The header ranges are passed on so that ResetGridELData can apply them again
            // together with the per-element ranges in one SetCoveredRangeInfo call.
            ResetGridELData(ref aGridRangeInfo);

            GridELManager.EndUpdate();
        }

        /// <summary>
        /// 격자 노드정보 를 리셋한다.
        /// </summary>
        private void ResetGridNDData()
        {
            // Data rows start after the header rows, at row 2 when the header count is 2. One row
            // is inserted per entry of _lstNodeD.
            int nRowIndex = GridNDManager.GetRowHeaderCount();
            int nCount = _lstNodeD.Count;

            GridNDManager.InsertRowRange(nRowIndex, nCount);
            GridModel aGridModel = GridNDManager.GetGridModel();

            int iy = nRowIndex;
            int ix = 0;
            int iz = 0;

            foreach (T_FPND_CS aFpData in _lstNodeD)
            {
                ix = 0;
                // iz walks _lstNodeK at the same pace as the foreach walks _lstNodeD, which relies
                // on UpdateData filling both lists in step.
                aGridModel[iy, ix].CellValue = _lstNodeK[iz++];
                aGridModel[iy, ix].HorizontalAlignment = GridHorizontalAlignment.Center;
                aGridModel[iy, ix++].VerticalAlignment = GridVerticalAlignment.Middle;

                aGridModel[iy, ix++].CellValue = aFpData.dPos;

                // The columns hold the values in the order 2, 0, 1, 3, 4, 5, 6, matching the Dz,
                // Dx, Dy... headers. For example, aValue[2] lands under Dz in column 2.
                aGridModel[iy, ix++].CellValue = aFpData.aValue[2];
                aGridModel[iy, ix++].CellValue = aFpData.aValue[0];
                aGridModel[iy, ix++].CellValue = aFpData.aValue[1];
                aGridModel[iy, ix++].CellValue = aFpData.aValue[3];
                aGridModel[iy, ix++].CellValue = aFpData.aValue[4];
                aGridModel[iy, ix++].CellValue = aFpData.aValue[5];
                // Row and column move on together. The next node starts one row lower at column 0.
                aGridModel[iy++, ix++].CellValue = aFpData.aValue[6];
            }
            GridNDManager.ResizeToFitColWidth(GridRangeInfo.Table());
        }

        /// <summary>
        /// 격자 부재정보 를 리셋한다
        /// </summary>
        private void ResetGridELData(ref List<GridRangeInfo> aGridRangeInfo)
        {
            int nRowIndex = GridELManager.GetRowHeaderCount();
            // Each element takes two rows, an upper and a lower end. For example, 3 elements
            // insert 6 rows, rows 2 to 7.
            int nCount = _lstElemD.Count * 2;

            GridELManager.InsertRowRange(nRowIndex, nCount);
            GridModel aGridModel = GridELManager.GetGridModel();

            GridRangeInfo aGrdRngInfo = null;
            int iy = nRowIndex;
            int ix = 0;

            // CoveredRangeSet
            for (int iz = 0; iz < _lstElemD.Count; iz++)
            {
                // Covers column 0 over both rows of an element so its key shows once. With rows
                // starting at 2, element 0 covers (2,0)-(3,0) and element 1 covers (4,0)-(5,0).
                aGrdRngInfo = GridRangeInfo.Cells(iy, ix, iy + 1, ix);
                aGridRangeInfo.Add(aGrdRngInfo);
                iy += 2;
            }
            // Skipped when there are no elements. The header ranges set in InitGridEL then stay as
            // they were.
            if (aGrdRngInfo != null) GridELManager.SetCoveredRangeInfo(aGridRangeInfo);

            // 격자정보 Setting
            iy = nRowIndex;
            ix = 0;

            for (int iz = 0; iz < _lstElemD.Count; iz++)
            {
                ix = 0;
                // Up
                aGridModel[iy, ix].CellValue = _lstElemK[iz];
                aGridModel[iy, ix].HorizontalAlignment = GridHorizontalAlignment.Center;
                aGridModel[iy, ix++].VerticalAlignment = GridVerticalAlignment.Middle;

                aGridModel[iy, ix].CellValue = TM._LS("IDS_POST_PILEMEMREACT_UP");
                aGridModel[iy, ix].BackColor = System.Drawing.SystemColors.Control;
                aGridModel[iy, ix].HorizontalAlignment = GridHorizontalAlignment.Center;
                aGridModel[iy, ix++].VerticalAlignment = GridVerticalAlignment.Middle;

                // The upper row uses dPos[0] and row 0 of aValue. The lower row below uses dPos[1]
                // and row 1 with the same column order.
                aGridModel[iy, ix++].CellValue = _lstElemD[iz].dPos[0];

                // Indexes 0, 2, 1, 3, 5, 6 and 7 fill columns 3 to 9, under Fx, Fz, Fy, Fyz, My,
                // Mz and Myz. Index 4 is not shown.
                aGridModel[iy, ix++].CellValue = _lstElemD[iz].aValue[0, 0];
                aGridModel[iy, ix++].CellValue = _lstElemD[iz].aValue[0, 2];
                aGridModel[iy, ix++].CellValue = _lstElemD[iz].aValue[0, 1];
                aGridModel[iy, ix++].CellValue = _lstElemD[iz].aValue[0, 3];
                aGridModel[iy, ix++].CellValue = _lstElemD[iz].aValue[0, 5];
                aGridModel[iy, ix++].CellValue = _lstElemD[iz].aValue[0, 6];
                aGridModel[iy++, ix++].CellValue = _lstElemD[iz].aValue[0, 7];

                // Low
                ix = 0;
                aGridModel[iy, ix].CellValue = _lstElemK[iz];
                aGridModel[iy, ix].HorizontalAlignment = GridHorizontalAlignment.Center;
                aGridModel[iy, ix++].VerticalAlignment = GridVerticalAlignment.Middle;

                aGridModel[iy, ix].CellValue = TM._LS("IDS_POST_PILEMEMREACT_DOWN");
                aGridModel[iy, ix].BackColor = System.Drawing.SystemColors.Control;
                aGridModel[iy, ix].HorizontalAlignment = GridHorizontalAlignment.Center;
                aGridModel[iy, ix++].VerticalAlignment = GridVerticalAlignment.Middle;

                aGridModel[iy, ix++].CellValue = _lstElemD[iz].dPos[1];

                aGridModel[iy, ix++].CellValue = _lstElemD[iz].aValue[1, 0];
                aGridModel[iy, ix++].CellValue = _lstElemD[iz].aValue[1, 2];
                aGridModel[iy, ix++].CellValue = _lstElemD[iz].aValue[1, 1];
                aGridModel[iy, ix++].CellValue = _lstElemD[iz].aValue[1, 3];
                aGridModel[iy, ix++].CellValue = _lstElemD[iz].aValue[1, 5];
                aGridModel[iy, ix++].CellValue = _lstElemD[iz].aValue[1, 6];
                aGridModel[iy++, ix++].CellValue = _lstElemD[iz].aValue[1, 7];
            }
            GridELManager.ResizeToFitColWidth(GridRangeInfo.Table());
        }

        /// <summary>
        /// DB로 격자 데이터 설정
        /// </summary>
        private void UpdateData()
        {
            DBAdapter aDB = DBAdapter.GetDocPoint();

            if (!aDB.isConnectDB()) return;

            // If the stored index is not a key in the combo, for example after the foundation
            // changed, the first pile is used instead.
            if (!cmbPileNum.Exist(PileID)) PileID = 0;
            int nPileIndex = (int)PileID;

            // All four lists are cleared before the reload, so the grids never mix rows of two
            // piles.
            _lstNodeK.Clear(); _lstElemK.Clear();
            _lstNodeD.Clear(); _lstElemD.Clear();

            uint[] lstNodeK = null;
            uint[] lstElemK = null;

            aDB.postAdapter.GetFPileNode(CurPOsifKey, nPileIndex, out lstNodeK, _lstNodeD);
            aDB.postAdapter.GetFPileElem(CurPOsifKey, nPileIndex, out lstElemK, _lstElemD);

            // The key arrays come back through out parameters. They are copied into the fields so
            // that the key lists stay parallel to the data lists filled by the same calls.
            _lstNodeK.AddRange(lstNodeK);
            _lstElemK.AddRange(lstElemK);
        }

        public void ChangingCheckData(uint nCurFdniK, uint nCurPOsifK)
        {
            // Rebuilds only when one of the keys differs. A new foundation key also sends the pile
            // choice back to 0.
            if (CurFdniKey != nCurFdniK || CurPOsifKey != nCurPOsifK)
            {
                if (CurFdniKey != nCurFdniK) PileID = 0;

                CurFdniKey = nCurFdniK;
                CurPOsifKey = nCurPOsifK;

                ResetDlg();
            }
        }

        /// <summary>
        /// CHECK DATA - 데이터가 갱신되면 폼 초기화
        /// </summary>
        /// <param name="nCurFdniK"></param>
        /// <param name="nCurPOsifK"></param>
        /// <param name="nPileID"></param>
        public void ChangingCheckData(uint nCurFdniK, uint nCurPOsifK, int nPileID)
        {
            // Here a foundation key of 0 and a negative pile index mean no change. For example,
            // (0, same result key, -1) leaves the dialog as it is.
            if ((nCurFdniK > 0 && CurFdniKey != nCurFdniK) || CurPOsifKey != nCurPOsifK
                                                          || (nPileID >= 0 && PileID != nPileID))
            {
                if (nCurFdniK > 0 && CurFdniKey != nCurFdniK) PileID = 0;

                // A 0 foundation key is dropped by the setter, so the stored key stays.
                CurFdniKey = nCurFdniK;
                CurPOsifKey = nCurPOsifK;

                if (nPileID >= 0) PileID = (uint)nPileID;

                ResetDlg();
            }
        }
        #endregion

        #region EXTERNAL USED Method
        /// <summary>
        /// 폼 초기화
        /// </summary>
        public void ResetDlg()
        {
            // Order matters. The combo must be filled before UpdateData checks PileID against it,
            // and the lists must be loaded before the grids read them.
            InitCombo();
            UpdateData();

            InitGridND();
            InitGridEL();
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Sets the cell type and value type of one node grid column and gives it a display format.
        /// The element version below does the same on the other grid.
        /// </summary>
        private void SetNDGridColStyleFormat(int colIndex, string cellType, Type valueType, string strCellFormat)
        {
            GridStyleInfo colStyleInfo = GridNDManager.GetColumnStyleInfo(colIndex);
            colStyleInfo.CellType = cellType;
            colStyleInfo.CellValueType = valueType;
            GridNDManager.SetColumnCellFormat(colIndex, strCellFormat);
        }

        private void SetELGridColStyleFormat(int colIndex, string cellType, Type valueType, string strCellFormat)
        {
            GridStyleInfo colStyleInfo = GridELManager.GetColumnStyleInfo(colIndex);
            colStyleInfo.CellType = cellType;
            colStyleInfo.CellValueType = valueType;
            GridELManager.SetColumnCellFormat(colIndex, strCellFormat);
        }
        #endregion

        #region 상속된 Abstract Method
        public void notifyUpdate(int lHint, int nDBID, int nCMD, bool bDirectDrawLabel)
        {
            // Only unit changes rebuild the dialog, because the headers carry unit strings. Other
            // hints are ignored.
            switch (lHint)
            {
                case D_UPDATE._UNIT:
                    ResetDlg();
                    break;
            }
        }
        #endregion

        #region 상속된 virtual method
        protected override void OnHandleCreated(EventArgs e)
        {
            // Registers for notifyUpdate calls while the window handle exists, and unregisters
            // when it is destroyed.
            NotifyCtrl.connect(this);
            base.OnHandleCreated(e);
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            NotifyCtrl.disconnect(this);
            base.OnHandleDestroyed(e);
        }
        #endregion
        #region Event
        private void OnLoadForm(object sender, EventArgs e)
        {
            ResetDlg();
        }

        /// <summary>
        /// Event for pile selection changed
        /// </summary>
        private void cmbPileNum_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only a pick made by the user gets past this check. The combo itself is not rebuilt,
            // so the list of piles stays as it is.
            if (_IsStateChanging) return;

            PileID = cmbPileNum.GetCurSelKey();
            UpdateData();
            InitGridND(); InitGridEL();

            FormMainBase aFormMain = DBAdapter.GetDocPoint().CtrlManager.FormMain;
            // Tells the main form which pile and result type are now shown, so that the rest of
            // the window can follow the pick.
            aFormMain.UpdateFdnPost_SelectData((int)E_Fmp_Method._Pile, CurFdniKey, CurPOsifKey, (int)PileID, -1, (int)E_FPost_Result_Type._PileForce, -1, -1, -1);
        }

        public void OnCellButtonClicked(int rowIndex, int colIndex)
        {
            // Data rows start at grid row 2, so nRow - 1 is the list index. For example, rowIndex
            // 2 gives nRow 1 and opens the curve for _lstNodeK[0]. Header rows give nRow 0 or less
            // and do nothing, and colIndex is not used.
            int nRow = rowIndex - 1;
            if (nRow <= _lstNodeK.Count)
            {
                if (nRow > 0)
                {
                    var dlg = new PYCurve(CurPOsifKey,(int)PileID,_lstNodeK[nRow-1],nRow);
                    dlg.SetInitPos(MFormBaseInitPos._PARENT_CENTER, 0, 0, false);
                    dlg.ShowDialog(this);
                }
            }
        }
        #endregion
    }
}
