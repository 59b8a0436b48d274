/*
 * Shows per-layer stage detail results in a read-only 13-column grid, for the current group and
 * the stage picked in a combo box. ResetDlg always runs three steps in order: refill the combo,
 * load the result list for the selected key into _lstResult, then rebuild the grid headers and one
 * row per list item. _lstResult is the state shared between loading and drawing, and grid rows map
 * to list indexes by offsetting the header row count. A full reset runs at construction, on Load,
 * on a unit update and when the current group changes; picking a cross surface only moves the row
 * selection.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using GTS2D_adp;
using gdbAdapter;
using MAF.UI.Forms.Grid;
using MAF.UI.Forms;
using Syncfusion.Windows.Forms.Grid;


namespace GTS2D_post
{
	public class StageDetailDlg : UserControl , DBUpdateConnector , ObserverPostSelect , ObserverLanguage
	{
        //GridControl에 데이터를 입력하고, 그리드 제어에 필요한 FormCheck와 FormMask 작업을 처리한다. 
        private GridEditManager _gridManager;
        /// <summary>
        /// Handed out from stageDetailGrid in the constructor; it stays null until that assignment,
        /// so nothing that calls InitGrid may run earlier.
        /// </summary>
        public GridEditManager GridManager
        {
            get { return _gridManager; }
        }

        /// <summary>
        /// Set while InitCombo clears and refills cmbStage, so the SelectedIndexChanged events
        /// raised by that refill do not reload data halfway through.
        /// </summary>
        private bool        _IsInitCombo = false;
		
        /// <summary>
        /// Rows for the selected stage; UpdateStageDetailData fills it and SetGridData reads it,
        /// with list index i shown at grid row header count + i.
        /// </summary>
        List<T_CN1D_STAGDETAIL_CS> _lstResult = new List<T_CN1D_STAGDETAIL_CS>();

 		public StageDetailDlg()
		{
			// The InitializeComponent() call is required for Windows Forms designer support.
			InitializeComponent();
			ApplyLanguage();

            // Must come before ResetDlg below, because InitGrid and ResetGridSize work through
            // _gridManager.
            _gridManager = stageDetailGrid.GridManager;
            Load +=  new EventHandler(OnLoadForm);
            Disposed +=  new EventHandler(OnDisposed);
			// Attached before ResetDlg, so the refill inside InitCombo already relies on
			// _IsInitCombo to suppress this handler.
			cmbStage.SelectedIndexChanged += new EventHandler(this.cmbStage_SelectedIndexChanged);

            ResetDlg();
        }

        /// <summary>
        /// Only the label and Tag are set here; grid header texts are localized only when InitGrid
        /// runs.
        /// </summary>
        private void ApplyLanguage()
        {
            lblStage.Text = TM._LS("IDS_STAGE");    // 시공단계
            this.Tag = TM._LS("IDS_POST_STAGEDETAIL");   // 단계별 상세
        }

		/// <summary>
		/// Clears and refills the stage list and selects a stage; without a database connection it
		/// returns before adding any item.
		/// </summary>
		private void InitCombo()
		{
            _IsInitCombo = true;
            cmbStage.ResetItem();

            //NORBEVIA GTS 연결 팩토리 얻기
            DBAdapter appPoint = DBAdapter.GetDocPoint();
            if (!appPoint.isConnectDB()) { return; }

            //S/W 시공단계 자료형 획득
            uint ngroup = 0;

            appPoint.postViewAdapter.GetCurrentP1dcsK(ref ngroup);
            bool bStageAnal = appPoint.postAdapter.IsCsolStagAnal(ngroup);


            uint sStagK = 0;
            // For a stage analysis, each primary stage key is mapped to a stage key, and that
            // stage's name becomes the item text. sStagK ends as the last mapped key, so that
            // stage is selected: keys mapping to 3, 5 and 8 give items 3, 5 and 8, with 8
            // selected.
            if (bStageAnal)
            {
                //단계별 결과의 경우 primary key 를 사용하여 총 단계별 수 계산.

                uint[] lstPStagK = null;
                appPoint.postAdapter.GetPStagKeyList(ngroup, out lstPStagK);

                if (lstPStagK != null)
                {
                    T_STAG_D_CS pStageCS = null;
                    if (bStageAnal == true) { pStageCS = new T_STAG_D_CS(); }//단계별 해석이면...시공단계 이름표시 필요

                    foreach (uint pStagk in lstPStagK)
                    {
                        appPoint.postAdapter.GetStagKByPStagK(pStagk, ref sStagK);

                        //시공단계 이름 목록 가져오기
                        appPoint.stagAdapter.GetStag(sStagK, pStageCS);

                        cmbStage.AddItem(sStagK, pStageCS.strName);
                    }
                }
            }
            else
            {
                // Without stage analysis there are two fixed entries keyed 0 and 1, and key 0 is
                // selected.
                cmbStage.AddItem(0, TM._LS("IDS_POST_ORIGIN_GROUND"));  // 원지반
                cmbStage.AddItem(1, TM._LS("IDS_POST_TEMP_SOIL"));      // 소성
                sStagK = 0;
            }

            // An empty combo gets no selection, so the later GetCurSelKey call reads whatever key
            // the combo reports with nothing selected.
            if (cmbStage.Items.Count > 0)
            {
                cmbStage.SetCurrentSelByKey(sStagK);
            }

            _IsInitCombo = false;
        }

		/// <summary>
		/// Rebuilds the grid from scratch: header texts, number formats, widths, then the data
		/// rows. Density and stress headers embed the current unit strings, which is why a unit
		/// update leads back here through ResetDlg.
		/// </summary>
		private void InitGrid()
		{
            GridManager.ClearGrid();
            int nCol = 13;

            GirdHeaderInfo girdinfo = new GirdHeaderInfo();
            girdinfo.RowHeaderHeight = 40;
            girdinfo.ColCount = 13;
            girdinfo.ColHeaderWidth = 40;

            stageDetailGrid.InitGrid(girdinfo);

            GridStyleInfo table = GridManager.GetTableStyleInfo();
            table.HorizontalAlignment = GridHorizontalAlignment.Center;
            table.VerticalAlignment = GridVerticalAlignment.Middle;
            // The table style is read-only, so the grid displays results only.
            table.ReadOnly = true;

            GridManager.SetCellText(0, 0, "");
            GridManager.SetCellText(0, 1, TM._LS("IDS_LAYER_SET"));    // 지층명
            GridManager.SetCellText(0, 2, TM._LS("IDS_GMAT"));    // 재료
            GridManager.SetCellText(0, 3, TM._LS("IDS_POST_TREAT_METHOD")); // 처리법
            GridManager.SetCellText(0, 4, string.Format("rt\n({0})", cAdapter.GetUnitSystem(D_UNITSYS._DENSITY)));
            GridManager.SetCellText(0, 5, string.Format("rsat\n({0})", cAdapter.GetUnitSystem(D_UNITSYS._DENSITY)));
            GridManager.SetCellText(0, 6, TM._LS("IDS_POST_STAGEDETAIL_INCRE_STRENGTH")); //증분강도비
            GridManager.SetCellText(0, 7, string.Format(TM._LS("IDS_POST_STAGEDETAIL_LOAD_"), cAdapter.GetUnitSystem(D_UNITSYS._STRESS)));  //전단하중
            GridManager.SetColumnCellFormat(7, "0.###"); ;
            GridManager.SetCellText(0, 8, string.Format(TM._LS("IDS_POST_STAGEDETAIL_ADHESION_"), cAdapter.GetUnitSystem(D_UNITSYS._STRESS)));    //점착력
            GridManager.SetCellText(0, 9, TM._LS("IDS_POST_STAGEDETAIL_FRICTION"));   //내부마찰각
            GridManager.SetCellText(0, 10, TM._LS("IDS_POST_STAGEDETAIL_CONSOLDEGREE")); //압밀도
            GridManager.SetColumnCellFormat(10, "0.###"); ;
            GridManager.SetCellText(0, 11, string.Format(TM._LS("IDS_POST_STAGEDETAIL_INCREADHESION_"), cAdapter.GetUnitSystem(D_UNITSYS._STRESS)));  //증분 점착력
            GridManager.SetColumnCellFormat(11, "0.###"); ;
            GridManager.SetCellText(0, 12, TM._LS("IDS_POST_STAGEDETAIL_INCREFRICTION"));   //증분 내부마찰각
            GridManager.SetColumnCellFormat(12, "0.##"); ;

            GridManager.SetColWidth(1, 200);
            GridManager.SetColWidth(2, 160);
            GridManager.SetColWidth(3, 160);

            for (int nC = 4; nC <= nCol; ++nC)
            {
                GridManager.SetColWidth(nC, 100);
            }

            ResetGridSize();
		}

        /// <summary>
        /// Inserts one row per list item right after the header rows and fills each one; for
        /// example, a header count of 1 and 4 results inserts rows 1 to 4.
        /// </summary>
        private void ResetGridSize()
        {
            int ncDB = _lstResult.Count;

            int rowheader = _gridManager.GetRowHeaderCount();
            _gridManager.InsertRowRange(rowheader, ncDB);

            for (int nM = 0; nM < ncDB; nM++)
            {
                SetGridData(rowheader + nM);
            }
        }

        /// <summary>
        /// Turns the grid row back into a list index, so rowIndex must lie between the header count
        /// and the header count + _lstResult.Count - 1.
        /// </summary>
        private void SetGridData(int rowIndex)
        {
            GridModel gridChamDB = GridManager.GetGridModel();

            int row = rowIndex - _gridManager.GetRowHeaderCount();
            T_CN1D_STAGDETAIL_CS chamDB = _lstResult[row];

            uint uCurSel = cmbStage.GetCurSelKey();

            // Column 1 holds the layer name, which CurrentCrossSurfaceChanged matches against; the
            // cell is tinted with the layer colour.
            gridChamDB[rowIndex, 1].CellValue = chamDB.strLayrName;
            gridChamDB[rowIndex, 1].BackColor = DBAdapter.ConvertColor(chamDB.nLayrColor);
            gridChamDB[rowIndex, 1].HorizontalAlignment = GridHorizontalAlignment.Center;
            gridChamDB[rowIndex, 1].VerticalAlignment = GridVerticalAlignment.Middle;

            gridChamDB[rowIndex, 2].CellValue = chamDB.strGmatName;

            gridChamDB[rowIndex, 3].CellValue = chamDB.strDproType;

            gridChamDB[rowIndex, 4].CellValue = chamDB.dGammaT;
            gridChamDB[rowIndex, 5].CellValue = chamDB.dGammaSat;

            gridChamDB[rowIndex, 6].CellValue = chamDB.dIncPRatio;

            gridChamDB[rowIndex, 7].CellValue = chamDB.dIncP;
            gridChamDB[rowIndex, 8].CellValue = chamDB.dInitC;
            gridChamDB[rowIndex, 9].CellValue = chamDB.dInitPhi;

            gridChamDB[rowIndex, 10].CellValue = chamDB.dCompaction;

            gridChamDB[rowIndex, 11].CellValue = chamDB.dIncC;
            gridChamDB[rowIndex, 12].CellValue = chamDB.dIncPhi;
        }

        /// <summary>
        /// Rewrites cells in rows that already exist and inserts none, so it is only correct when
        /// the row count matches _lstResult.Count.
        /// </summary>
        private void UpdateGridData()
        {
            int rowIndex = _gridManager.GetRowHeaderCount();

            int ncDB = _lstResult.Count;

            for (int nM = 0; nM < ncDB; nM++)
            {
                SetGridData(rowIndex + nM);
            }
        }

		public void UpdateStageDetailData()
		{
            // Cleared first, so without a connection the list stays empty and InitGrid builds a
            // grid with headers only.
            _lstResult.Clear();

            DBAdapter appPoint = DBAdapter.GetDocPoint();
            if (!appPoint.isConnectDB()) { return; }
       
            // Reads the combo selection, so InitCombo must have run before this.
            uint sStagK = cmbStage.GetCurSelKey();
            uint ngroup = 0;
            appPoint.postViewAdapter.GetCurrentP1dcsK(ref ngroup);
            bool bStageAnal = appPoint.postAdapter.IsCsolStagAnal(ngroup);

            appPoint.postAdapter.GetCsolResultStageDetailTable(ngroup, sStagK, _lstResult);
		}

        /// <summary>
        /// The order is required: the data load needs the combo's selected key, and the grid build
        /// needs the loaded list.
        /// </summary>
        public void ResetDlg()
        {
            InitCombo();
            UpdateStageDetailData();
            InitGrid();
        }

        /// <summary>
        /// Called from OnLoadForm; the matching detach runs when the control is disposed.
        /// </summary>
        private void AttachObserver()
        {
            DBAdapter appPoint = DBAdapter.GetDocPoint();
            appPoint.PostSelectControl.AttachObserver(this);
        }


        private void DettachObserver()
        {
            DBAdapter appPoint = DBAdapter.GetDocPoint();
            appPoint.PostSelectControl.DettachObserver(this);
        }

        //////////////////////////////////////////////////////////////////////////
        #region "..override.."
        protected override void OnHandleCreated(System.EventArgs e)
        {
            // Registers for DB update notifications only while a window handle exists;
            // OnHandleDestroyed unregisters.
            NotifyCtrl.connect(this);
            base.OnHandleCreated(e);
        }
        protected override void OnHandleDestroyed(System.EventArgs e)
        {
            NotifyCtrl.disconnect(this);
            base.OnHandleDestroyed(e);
        }
        /// <summary>
        /// Runs ResetDlg again, because data may have changed since the constructor's reset.
        /// </summary>
        public void OnLoadForm(object sender, EventArgs e)
        {
            ResetDlg();
            AttachObserver();
        }

        private void OnDisposed(object sender, EventArgs e)
        {
            DettachObserver();
        }

        public void cmbStage_SelectedIndexChanged(object sender, EventArgs e)
        {
            //콤보 박스 초기화 중에 호출됨에 따라 바로 리턴한다.
            if (_IsInitCombo) { return; }

            //선택한 단계 변경에 따라 그리드 업데이트
            UpdateStageDetailData();

            // The grid is rebuilt so the row count follows the list size of the picked stage.
            InitGrid();
        }
        #endregion
        //////////////////////////////////////////////////////////////////////////

        #region "ObserverDBUpdate"

        void DBUpdateConnector.notifyUpdate(int lHint, int nDBID, int nCMD, bool bDirectDrawLabel)
        {
            // Only unit changes trigger a rebuild; every other hint is ignored.
            if (lHint == D_UPDATE._UNIT)
            {
                ResetDlg();
            }
        }
        #endregion//ObserverDBUpdate
        //////////////////////////////////////////////////////////////////////////

        #region "ObserverPostSelect"

        public void notify(PostSelectionNotify selNotify)
        {
            DBAdapter appPoint = DBAdapter.GetDocPoint();

            PostSelectType selectType;
            uint selectedKey;

            // Without selection info nothing happens; any select type other than the two below is
            // ignored.
            if (!appPoint.PostSelectControl.GetSelectInfo(out selectType, out selectedKey)) { return; }

            switch (selectType)
            {
                case PostSelectType.CURRENT_1DCSOL:
                    Current1DCSolChanged(selectedKey); break;
                case PostSelectType.CURRENT_CRSEC:
                    CurrentCrossSurfaceChanged(selectedKey); break;
            }
        }

        /// <summary>
        /// A new current group can change the stage list, so the whole dialog is reset and the key
        /// is not used.
        /// </summary>
        private void Current1DCSolChanged(uint selectedKey)
        {
            ResetDlg();
        }



        /// <summary>
        /// Follows cross surface to post surface, then to surface, then to layer; any lookup that
        /// fails returns and leaves the selection unchanged.
        /// </summary>
        private void CurrentCrossSurfaceChanged(uint selectedKey)
        {
            DBAdapter appPoint = DBAdapter.GetDocPoint();

            if (!appPoint.isConnectDB()) { return; }

            T_PCRSF_CS PCRSFcs = new T_PCRSF_CS();
            
            if (!appPoint.postAdapter.GetPCrsf(selectedKey, PCRSFcs)) { return; }

            T_PSURF_CS PSURFcs = new T_PSURF_CS();
            if (!appPoint.postAdapter.GetPSurf(PCRSFcs.PSurfK, PSURFcs)) { return; }

            T_SURF_CS surfCS = new T_SURF_CS();
            if (!appPoint.geomAdapter.GetSurf(PSURFcs.SurfK, surfCS)) { return; }
            
            T_LAYR_CS pLayrCS = new T_LAYR_CS();
            if (!appPoint.geomAdapter.GetLayr(surfCS.lkey, pLayrCS)) { return; }

            GridModel gridModel = GridManager.GetGridModel();

            // The scan starts at row 0, which includes the header row, and stops at the first row
            // whose column 1 text equals the layer name.
            int rowCount = _gridManager.GetRowCount();
            int row = 0;
            for (; row < rowCount; ++row)
            {
                if ((string)gridModel[row, 1].CellValue == pLayrCS.strName) { break; }
            }
            gridModel.Selections.Clear();
            gridModel.Selections.Add(GridRangeInfo.Row(row));
        }


        #endregion//ObserverPostSelect
        //////////////////////////////////////////////////////////////////////////
        #region "ObserverLanguage"
        void ObserverLanguage.LangUpdate()
        {
            // Refreshes only the label and Tag; the grid headers keep their language until the
            // next InitGrid.
            ApplyLanguage();
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer container; Dispose releases it together with the components it holds.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panelGrid;
        private PostDlgGrid stageDetailGrid;
        private System.Windows.Forms.Label lblStage;
        private MLib.MComboBoxStrNData cmbStage;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. lblStage.Text and Tag are set here, but ApplyLanguage, which runs right
        /// after, replaces both with localized strings.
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
            this.stageDetailGrid = new PostDlgGrid();
            this.lblStage = new System.Windows.Forms.Label();
            this.cmbStage = new MLib.MComboBoxStrNData(this.components);
            this.panelGrid.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelGrid
            // 
            this.panelGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panelGrid.Controls.Add(this.stageDetailGrid);
            this.panelGrid.Location = new System.Drawing.Point(3, 29);
            this.panelGrid.Name = "panelGrid";
            this.panelGrid.Size = new System.Drawing.Size(908, 247);
            this.panelGrid.TabIndex = 1;
            // 
            // stageDetailGrid
            // 
            this.stageDetailGrid.AutoSize = true;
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
            gridBaseStyle2.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridBaseStyle2.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.Silver);
            gridBaseStyle2.StyleInfo.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            gridBaseStyle3.Name = "Column Header";
            gridBaseStyle3.StyleInfo.BaseStyle = "Header";
            gridBaseStyle3.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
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
            this.stageDetailGrid.BaseStylesMap.AddRange(new Syncfusion.Windows.Forms.Grid.GridBaseStyle[] {
            gridBaseStyle1,
            gridBaseStyle2,
            gridBaseStyle3,
            gridBaseStyle4,
            gridBaseStyle5});
            this.stageDetailGrid.ColCount = 0;
            this.stageDetailGrid.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35)});
            this.stageDetailGrid.CurrentCellMoving = MAF.UI.Forms.Grid.EN_GRID_CELL_MOVING.DOWN;
            this.stageDetailGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.stageDetailGrid.Location = new System.Drawing.Point(0, 0);
            this.stageDetailGrid.Name = "stageDetailGrid";
            this.stageDetailGrid.OriginCellColor = System.Drawing.Color.Empty;
            this.stageDetailGrid.RowCount = 0;
            this.stageDetailGrid.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21)});
            this.stageDetailGrid.Size = new System.Drawing.Size(908, 247);
            this.stageDetailGrid.TabIndex = 0;
            // 
            // lblStage
            // 
            this.lblStage.AutoSize = true;
            this.lblStage.Location = new System.Drawing.Point(0, 7);
            this.lblStage.Name = "lblStage";
            this.lblStage.Size = new System.Drawing.Size(53, 12);
            this.lblStage.TabIndex = 0;
            this.lblStage.Text = "시공단계";
            // 
            // cmbStage
            // 
            this.cmbStage.DisplayMember = "strValue";
            this.cmbStage.DropDownHeight = 300;
            this.cmbStage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStage.FormattingEnabled = true;
            this.cmbStage.IntegralHeight = false;
            this.cmbStage.IsMeasuring = true;
            this.cmbStage.Location = new System.Drawing.Point(129, 3);
            this.cmbStage.Name = "cmbStage";
            this.cmbStage.Size = new System.Drawing.Size(334, 20);
            this.cmbStage.TabIndex = 1;
            this.cmbStage.ValueMember = "Key";
            // 
            // StageDetailDlg
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.lblStage);
            this.Controls.Add(this.panelGrid);
            this.Controls.Add(this.cmbStage);
            this.Name = "StageDetailDlg";
            this.Size = new System.Drawing.Size(914, 279);
            this.Tag = "단계별 상세";
            this.panelGrid.ResumeLayout(false);
            this.panelGrid.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
