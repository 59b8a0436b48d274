/*
 * Shows a read-only table of per-layer settlement results (layer, material, treatment method and
 * two settlement values) for the current 1D column, check location and stage. On load, ResetDlg
 * fills the location and stage combos from the post adapters, UpdateStrengthData reads the rows
 * into _lstResult, and InitGrid rebuilds the grid from that list. The page is kept in sync through
 * three channels: post-selection notifications (column, x-point, cross surface), room echoes for
 * stage and posif changes shared with other members, and DB update hints. The flags
 * _IsListChanging and _bChangedByNotify mute the combo handlers while the code fills or selects
 * combo items itself, so that those changes are not written back or re-broadcast. CurPOsifK
 * records whether the posif key changed, which decides whether the stage combo keeps its earlier
 * selection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using MAF.UI.Forms;

using gdbAdapter;
using GTS2D_adp;
using MIDAS.CDS.PlaneDraw;

using Syncfusion.Drawing;
using Syncfusion.Windows.Forms.Grid;

namespace GTS2D_post
{
    public partial class Cn1dResultSettleTablePage : UserControl, GTS2D_adp.DBUpdateConnector, GTS2D_adp.ObserverPostSelect, GTS2D_adp.ObserverLanguage, GTS2D_adp.RoomMember
    {
        #region 컨트롤
        private System.Windows.Forms.Panel panelGrid;
        private PostDlgGrid resultTableGrid;
        private System.Windows.Forms.Panel panelCtrl;
        private System.Windows.Forms.Label lblCheckLocation;
        private MLib.MComboBoxStrNData cmbCheckLocation;
        private System.Windows.Forms.Label lblStage;
        private MLib.MComboBoxStrNData cmbStage;
        #endregion 컨트롤
        #region 필드
        private uint _nPOsifK;
        /// <summary>
        /// The setter sets _IsChangedPOsifK, moves the outgoing value into BeforePOsifK, and stores
        /// the new value only when it differs. Example: current 5, set 7 gives changed = true,
        /// BeforePOsifK = 5, current = 7; setting 7 again gives changed = false and current stays
        /// 7.
        /// </summary>
        uint CurPOsifK
        {
            get { return _nPOsifK; }
            set
            {
                _IsChangedPOsifK = (_nPOsifK == value) ? false : true;
                BeforePOsifK = _nPOsifK;
                if (_IsChangedPOsifK)
                {
                    _nPOsifK = value;
                }
            }
        }
        private uint _nBeforePOsifK;
        /// <summary>
        /// The setter sets _IsSamePOsifK when the incoming value equals the value already held.
        /// Trace from 0/0: CurPOsifK = 5 assigns 0 here (same = true); CurPOsifK = 7 then assigns 5
        /// (same = false).
        /// </summary>
        public uint BeforePOsifK
        {
            get { return _nBeforePOsifK; }
            set
            {
                _IsSamePOsifK = (_nBeforePOsifK == value) ? true : false;
                _nBeforePOsifK = value;
            }
        }
        /// <summary>
        /// Stays true until ResetDlg finishes a rebuild; while it is set, the selection
        /// notifications for column, x-point and cross surface are ignored.
        /// </summary>
        private bool _IsChangedPOsifK;
        private bool _IsSamePOsifK;

        private MAF.UI.Forms.Grid.GridEditManager _gridManager;
        /// <summary>
        /// Set while a combo is being cleared and refilled, so SelectedIndexChanged raised by
        /// ResetItem or AddItem does not act.
        /// </summary>
        private bool _IsListChanging;
        /// <summary>
        /// Set while a notification or echo changes combo selections, so the handlers do not push
        /// the same change back out.
        /// </summary>
        private bool _bChangedByNotify;

        public MAF.UI.Forms.Grid.GridEditManager GridManager
        {
            get { return _gridManager; }
        }
        #endregion 필드

        /// <summary>
        /// Result rows for the current column, location and stage; UpdateStrengthData refills the
        /// list and ResetGridSize reads it.
        /// </summary>
        private List<T_CN1D_RESULT_SETTLE_CS> _lstResult = new List<T_CN1D_RESULT_SETTLE_CS>();
        #region 생성자
        public Cn1dResultSettleTablePage()
        {
            
            this.InitializeComponent();           
            
            this.ApplyLanguage();

            // Taken after InitializeComponent because resultTableGrid exists only from that point.
            this._gridManager = this.resultTableGrid.GridManager;

            this.InitHandler();
            // aRoom is reused for both rooms, so the null check below tests only the posif room.
            Room aRoom = RoomManager.INSTANCE.RequestRoom(RoomType.eSELSTAGE);
            this.CheckIn(ref aRoom);
            aRoom = RoomManager.INSTANCE.RequestRoom(RoomType.eSTALGPOSIF);
            this.CheckIn(ref aRoom);

            if (aRoom != null)
            {                
                object value = RoomManager.INSTANCE.GetMessage(RoomType.eSTALGPOSIF);
                uint n1dCsol = 0;
                // A missing message gives null and TryParse leaves 0, so the page starts with
                // posif key 0 in that case.
                UInt32.TryParse(value?.ToString(), out n1dCsol);
                this.CurPOsifK = n1dCsol;
            }
        }
        #endregion 생성자
        #region 언어 적용
        private void ApplyLanguage()
        {
            this.lblCheckLocation.Text = TM._LS("IDS_CALPOSITION"); // "검토위치";
            this.Tag = TM._LS("IDS_POST_CN1D_SETTLE_TABLE"); // "압밀침하량 표";
            this.lblStage.Text = TM._LS("IDS_POST_STAGE_EACH_RESULT");//"단계별 결과";
        }
        #endregion 언어 적용
        #region 핸들러
        private void InitHandler()
        {
            this.Load += new System.EventHandler(this.OnLoadForm);
            this.Disposed += new System.EventHandler(this.OnDisposed);
            this.cmbCheckLocation.SelectedIndexChanged += new System.EventHandler(this.cmbCheckLocation_SelectedIndexChanged);
            this.cmbStage.SelectedIndexChanged += new System.EventHandler(this.cmbStage_SelectedIndexChanged);
        }
        #endregion 핸들러
        #region 컨트롤 이벤트
        
        #region cmbCheckLocation
        /// <summary>
        /// Only records the chosen location key in postViewAdapter; this handler does not reload
        /// the table itself.
        /// </summary>
        public void cmbCheckLocation_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_IsListChanging || _bChangedByNotify)
                return;

            DBAdapter dba = DBAdapter.GetDocPoint();
            if (!dba.isConnectDB()) return;

            dba.postViewAdapter.SetCurrentPXpntK(this.cmbCheckLocation.GetCurSelKey());
        }
        #endregion

        #region cmbStage
        void cmbStage_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_IsListChanging || _bChangedByNotify)
                return;

            // Stores the stage key as the room message before echoing, because receivers read it
            // back with GetMessage. Echo returns early for its own caller, so this page refreshes
            // itself on the next lines.
            Room aRoom = RoomManager.INSTANCE.RequestRoom(RoomType.eSELSTAGE);
            RoomManager.INSTANCE.SendMessage(RoomType.eSELSTAGE, this.cmbStage.GetCurSelKey());          
            aRoom?.Echo(this, EchoType.eChangedStage);

            this.UpdateStrengthData();
            this.InitGrid();
        }
        #endregion

        #endregion 컨트롤 이벤트
        #region 콤보 박스 설정
        /// <summary>
        /// Lists the x-points of the current 1D column, labelled by the X coordinate of each
        /// point's linked stlp record. A point is skipped when either the stlp key lookup or the
        /// stlp read fails.
        /// </summary>
        private void InitLocationCombo()
        {
            this._IsListChanging = true;
            DBAdapter dba = DBAdapter.GetDocPoint();
            if (!dba.isConnectDB()) return;
            this.cmbCheckLocation.ResetItem();
            
            uint cu1dcsolk = 0;
            if (dba.postViewAdapter.GetCurrentP1dcsK(ref cu1dcsolk))
            {
                uint[] p1dxpntK;                
                dba.postAdapter.GetPXpntKeyList(cu1dcsolk, out p1dxpntK);
                foreach (uint k in p1dxpntK)
                {
                    uint sliderk = 0;
                    if (dba.postAdapter.GetStlpKByPXpntK(k, ref sliderk))
                    {
                        T_STLP_CS stlpCs = new T_STLP_CS();
                        if (dba.bndrAdapter.GetStlp(sliderk, stlpCs))
                        {
                            this.cmbCheckLocation.AddItem(k, string.Format("X = {0}", stlpCs.X));
                        }
                    }
                }
            }
            uint cu1dxpntk = 0;
            dba.postViewAdapter.GetCurrentPXpntK(ref cu1dxpntk);
            // Zero means there is no current location, so after ResetItem the combo is left with
            // no selection.
            if (cu1dxpntk != 0)
            {
                this.cmbCheckLocation.SetCurrentSelByKey(cu1dxpntk);
            }
            this._IsListChanging = false;
            return;
        }

        private void InitStageCombo()
        {
            this._IsListChanging = true;
            DBAdapter dba = DBAdapter.GetDocPoint();
            if (!dba.isConnectDB()) return;

            // Saves the previous selection before the reset, so it can be restored when the posif
            // key has not changed.
            uint selKey = (cmbStage.Items.Count < 1 ? 0 : this.cmbStage.GetCurSelKey());
            string selName = (cmbStage.Items.Count < 1 ? string.Empty : this.cmbStage.GetCurSelStr());
            this.cmbStage.ResetItem();

            T_POSIF_CS posifCS = new T_POSIF_CS();
            if (dba.postAdapter.GetPOsif(CurPOsifK, posifCS))
            {
                T_ACAS_CS acasCs = new T_ACAS_CS();
                if (dba.stagAdapter.GetAcas(posifCS.nAcasK, acasCs))
                {
                    // Stages are listed only for analysis type 1; for any other type the combo
                    // stays empty and is disabled below.
                    if (acasCs.nAnalysisType == 1)
                    {
                        uint cu1dcsolk = 0;
                        dba.postViewAdapter.GetCurrentP1dcsK(ref cu1dcsolk);

                        uint[] pstagk;
                        int nPSTagCount = dba.postAdapter.GetPStagKeyList(cu1dcsolk, out pstagk);

                        uint itemKey = 0;
                        for (int i = 0; i < nPSTagCount; i++)
                        {
                            T_PSTAG_CS pstagCs = new T_PSTAG_CS();
                            if (dba.postAdapter.GetPStag(pstagk[i], pstagCs))
                            {
                                T_STAG_D_CS stagCs = new T_STAG_D_CS();
                                if (dba.stagAdapter.GetStag(pstagCs.StagK, stagCs))
                                {
                                    // Item keys are 1-based positions in the pstag list, not stage
                                    // keys, and UpdateStrengthData passes them on as the stage
                                    // key. Example: three pstag entries that all resolve give keys
                                    // 1, 2 and 3. If an entry fails to resolve, its position is
                                    // skipped, and itemKey keeps the last key that was added.
                                    itemKey = (uint)(i + 1);
                                    cmbStage.AddItem(itemKey, stagCs.strName);
                                }
                            }
                        }

                        // Restores the old selection when the posif key did not change (or was set
                        // to a repeated value) and a named item was selected before. Otherwise the
                        // last stage that was added is selected.
                        if ((_IsChangedPOsifK == false || _IsSamePOsifK == true)
                            && (selKey != 0 && selName != string.Empty))
                        {
                                cmbStage.SetCurrentSelByKey(selKey);
                        }
                        else
                        {
                            if (nPSTagCount > 0)
                                this.cmbStage.SetCurrentSelByKey(itemKey);
                        }
                    }
                }

            }

            // Enabled state follows the item count, so an empty stage list cannot be opened.
            if (cmbStage.Items.Count > 0 && !cmbStage.Enabled)
                cmbStage.Enabled = true;
            if (cmbStage.Items.Count < 1 && cmbStage.Enabled)
                cmbStage.Enabled = false;

            this._IsListChanging = false;
        }
        #endregion 콤보 박스 설정

        #region 화면 정보 설정 & 그리드 설정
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

        /// <summary>
        /// Builds two header rows over six columns. Columns 0–3 merge rows 0 and 1 so their titles
        /// span both rows. Columns 4 and 5 carry a title in row 0 and a length-unit label in row 1.
        /// After that, data rows are appended from _lstResult.
        /// </summary>
        private void InitGrid()
        {
            this.GridManager.ClearGrid();
                     
            {
                GirdHeaderInfo gridHeader = new GirdHeaderInfo();
                gridHeader.RowHeaderCount = 2;
                gridHeader.RowHeaderHeight = 30;
                gridHeader.ColCount = 6;
                gridHeader.ColHeaderWidth = 40;
                this.resultTableGrid.InitGrid(gridHeader);

                GridStyleInfo style = GridManager.GetTableStyleInfo();
                style.HorizontalAlignment = GridHorizontalAlignment.Center;
                style.VerticalAlignment = GridVerticalAlignment.Middle;
                style.ReadOnly = true;

                List<GridRangeInfo> covRange = new List<GridRangeInfo>();
                GridRangeInfo range = GridRangeInfo.Cells(0, 0, 1, 0);
                covRange.Add(range);
                range = GridRangeInfo.Cells(0, 1, 1, 1);
                covRange.Add(range);
                range = GridRangeInfo.Cells(0, 2, 1, 2);
                covRange.Add(range);
                range = GridRangeInfo.Cells(0, 3, 1, 3);
                covRange.Add(range);
                GridManager.SetCoveredRangeInfo(covRange);

                GridManager.SetCellText(0, 0, ""); 
                GridManager.SetCellText(0, 1, TM._LS("IDS_LAYER_SET"));
                GridManager.SetCellText(0, 2, TM._LS("IDS_GMAT"));
                GridManager.SetCellText(0, 3, TM._LS("IDS_POST_TREAT_METHOD"));
                GridManager.SetCellText(0, 4, TM._LS("IDS_POST_CN1D_SETTLE_CN1D"));
                GridManager.SetCellText(0, 5, TM._LS("IDS_POST_CN1D_SETTLE_CN2D"));
                GridManager.SetCellText(1, 4, string.Format(TM._LS("IDS_POST_CN1D_SETTLE_"), cAdapter.GetUnitSystem(D_UNITSYS._LENGTH)));                
                // Shows at most six decimals without trailing zeros, for example 0.0125 displays
                // as "0.0125" and 2 as "2".
                GridManager.SetColumnCellFormat(4, "0.######");
                GridManager.SetCellText(1, 5, string.Format(TM._LS("IDS_POST_CN1D_SETTLE_"), cAdapter.GetUnitSystem(D_UNITSYS._LENGTH)));                
                GridManager.SetColumnCellFormat(5, "0.######");

                GridManager.SetColWidth(1, 200); 
                GridManager.SetColWidth(2, 200);
                GridManager.SetColWidth(3, 160);
                GridManager.SetColWidth(4, 140);
                GridManager.SetColWidth(5, 140);

                this.ResetGridSize(this._lstResult.Count);
            }
        }

        /// <summary>
        /// Inserts insertNum rows after the header rows, then writes one row for each entry of
        /// _lstResult starting at that offset. The first entry keeps the default back colour; later
        /// entries are coloured by their layer colour.
        /// </summary>
        private void ResetGridSize(int insertNum)
        {
            int rowCount = this._gridManager.GetRowHeaderCount();
            this._gridManager.InsertRowRange(rowCount, insertNum);
            Syncfusion.Windows.Forms.Grid.GridModel gridModel = GridManager.GetGridModel();
            for (int i = 0; i < _lstResult.Count; i++)
            {
                    gridModel[rowCount + i, 1].CellValue = this._lstResult[i].strLayrName;
                    if (i > 0)
                        gridModel[rowCount + i, 1].BackColor = DBAdapter.ConvertColor(_lstResult[i].nLayrColor);
                    gridModel[rowCount + i, 2].CellValue = this._lstResult[i].strGmatName;
                    gridModel[rowCount + i, 3].CellValue = this._lstResult[i].strDproTypeName;
                    gridModel[rowCount + i, 4].CellValue = this._lstResult[i].d1stSettlement;
                    gridModel[rowCount + i, 5].CellValue = this._lstResult[i].d2ndSettlement;
            }
        }
        #endregion 화면 정보 설정 & 그리드 설정

        #region DB
        /// <summary>
        /// Reads the current column and location from postViewAdapter and the stage key from the
        /// stage combo, then replaces _lstResult with the matching rows. Callers must run this
        /// before InitGrid, which only draws what the list holds.
        /// </summary>
        public void UpdateStrengthData()
        {
            DBAdapter dba = DBAdapter.GetDocPoint();
            if (!dba.isConnectDB()) return;
            this._lstResult.Clear();

            uint csolK = 0;
            dba.postViewAdapter.GetCurrentP1dcsK(ref csolK);

            uint location = 0;
            dba.postViewAdapter.GetCurrentPXpntK(ref location);

            uint nStageKey = this.cmbStage.GetCurSelKey(); 
            dba.postAdapter.GetCsolResultSettleTableByLayer(csolK, location, nStageKey, this._lstResult);

            return;
        }
        #endregion DB

        #region 정보 초기화
        /// <summary>
        /// The order matters. InitStageCombo reads _IsChangedPOsifK to choose the selection,
        /// UpdateStrengthData reads that selection, and InitGrid draws the result. The change flag
        /// is cleared only afterwards, so later rebuilds keep the user's stage.
        /// </summary>
        public void ResetDlg()
        {
            InitLocationCombo();
            InitStageCombo();
            this.UpdateStrengthData();
            this.InitGrid();
            if (this._IsChangedPOsifK)
            {
                this._IsChangedPOsifK = false;
            }
        }
        #endregion

        #region 이벤트 핸들러
        /// <summary>
        /// Connects to NotifyCtrl only while a window handle exists, which is when notifyUpdate
        /// calls can reach this page.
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

        /// <summary>
        /// Attaches as a selection observer only after the first ResetDlg, so notifications arrive
        /// once the combos are filled.
        /// </summary>
        public void OnLoadForm(object sender, EventArgs e)
        {
            ResetDlg();
            this.AttachObserver();
        }
        /// <summary>
        /// Reverses the registrations made in the constructor and OnLoadForm: the selection
        /// observer and both rooms.
        /// </summary>
        private void OnDisposed(object sender, EventArgs e)
        {
            this.DettachObserver();
            Room aRoom = RoomManager.INSTANCE.RequestRoom(RoomType.eSELSTAGE);
            this.CheckOut(ref aRoom);
            aRoom = RoomManager.INSTANCE.RequestRoom(RoomType.eSTALGPOSIF);
            this.CheckOut(ref aRoom);
        }
        #endregion 이벤트 핸들러
        #region DBUpdateConnector 멤버
        /// <summary>
        /// Only the unit hint triggers a rebuild, because the unit labels in the header and the
        /// values come from the current unit system.
        /// </summary>
        void GTS2D_adp.DBUpdateConnector.notifyUpdate(int lHint, int nDBID, int nCMD, bool bDirectDrawLabel)
        {
            if (lHint == D_UPDATE._UNIT)
                ResetDlg();
        }
        #endregion DBUpdateConnector 멤버
        #region ObserverPostSelect 멤버
        /// <summary>
        /// Reads the selection type and key from PostSelectControl rather than from selNotify, and
        /// ignores types other than the three handled here.
        /// </summary>
        public void notify(PostSelectionNotify selNotify)
        {
            DBAdapter dba = DBAdapter.GetDocPoint();
            PostSelectType selType;
            uint selectedKey;
            if (!dba.PostSelectControl.GetSelectInfo(out selType, out selectedKey))
                return;

            switch (selType)
            {
                case PostSelectType.CURRENT_1DCSOL:
                    Current1DCSolChanged(selectedKey);
                    break;
                case PostSelectType.CURRENT_XPOINT:
                    CurrentXPointChanged(selectedKey);
                    break;
                case PostSelectType.CURRENT_CRSEC:
                    CurrentCrossSurfaceChanged(selectedKey);
                    break;
            }
        }

        /// <summary>
        /// A full reset with _bChangedByNotify set, so combo selections made during the rebuild are
        /// not written back.
        /// </summary>
        private void Current1DCSolChanged(uint selectedKey)
        {
            if (this._IsChangedPOsifK) return;
            this._bChangedByNotify = true;

            ResetDlg();

            this._bChangedByNotify = false;
        }

        /// <summary>
        /// Selects the location in the combo while the flag suppresses its handler, then rebuilds
        /// the stage list, the data and the grid for that location.
        /// </summary>
        private void CurrentXPointChanged(uint selectedKey)
        {
            if (this._IsChangedPOsifK) return;
            this._bChangedByNotify = true;
            cmbCheckLocation.SetCurrentSelByKey(selectedKey);
            
            InitStageCombo();
            this.UpdateStrengthData();
            this.InitGrid();
            this._bChangedByNotify = false;
        }

        /// <summary>
        /// Follows the chain cross surface, surface, geometry surface, layer, and returns as soon
        /// as any lookup fails. Then it selects the first grid row whose column 1 text equals the
        /// layer name. The scan starts at row 0, so header rows are also compared.
        /// </summary>
        private void CurrentCrossSurfaceChanged(uint selectedKey)
        {
            if (this._IsChangedPOsifK) return;

            // 그리드 리스트에서 해당 레이어가 있는 곳을 찾아 선택해준다.
            DBAdapter dba = DBAdapter.GetDocPoint();
            if (!dba.isConnectDB()) return;

            T_PCRSF_CS pCrsfCs = new T_PCRSF_CS();
            if (!dba.postAdapter.GetPCrsf(selectedKey, pCrsfCs))
                return;

            T_PSURF_CS psurfCs = new T_PSURF_CS();
            if (!dba.postAdapter.GetPSurf(pCrsfCs.PSurfK, psurfCs))
                return;

            T_SURF_CS surfCs = new T_SURF_CS();
            if (!dba.geomAdapter.GetSurf(psurfCs.SurfK, surfCs))
                return;

            T_LAYR_CS curLayrCs = new T_LAYR_CS();
            if (!dba.geomAdapter.GetLayr(surfCs.lkey, curLayrCs))
                return;

            this._bChangedByNotify = true;
            
            GridModel gridModel = GridManager.GetGridModel();
            int count = this._gridManager.GetRowCount();

            int i;
            for (i = 0; i < count; i++)
            {
                if ((string)gridModel[i, 1].CellValue == curLayrCs.strName)
                    break;
            }
            
            gridModel.Selections.Clear();
            gridModel.Selections.Add(GridRangeInfo.Row(i));

            this._bChangedByNotify = false;
        }
        #endregion ObserverPostSelect 멤버

        #region ObserverLanguage Interface
        void GTS2D_adp.ObserverLanguage.LangUpdate()
        {
            ApplyLanguage();
        }
        #endregion

        #region RoomMember 멤버
        #region 입/퇴장
        public void CheckIn(ref Room room)
        {
            if (room == null) return;
            room.Accept(this);
        }

        public void CheckOut(ref Room room)
        {
            if (room == null) return;
            room.Remove(this);
        }
        #endregion 입/퇴장
        #region Echo Receive 처리
        /// <summary>
        /// Ignores echoes this page sent itself. A posif echo only updates CurPOsifK, and the new
        /// key takes effect on the next ResetDlg. A stage echo selects the broadcast key and
        /// reloads the table.
        /// </summary>
        public void Echo(RoomMember Caller, EchoType echoType)
        {

            if (Caller == this)
                return;
                    
            if (echoType == EchoType.eChangedPOSIF)
            {
                object value = RoomManager.INSTANCE.GetMessage(RoomType.eSTALGPOSIF);
                uint n1dCsol = 0;
                UInt32.TryParse(value?.ToString(), out n1dCsol);
                CurPOsifK = n1dCsol;
            }
            else if (echoType == EchoType.eChangedStage)
            {
                object value = RoomManager.INSTANCE.GetMessage(RoomType.eSELSTAGE);
                uint key = 0;
                UInt32.TryParse(value?.ToString(), out key);
                
                this._bChangedByNotify = true;

                // Fills the combos first if they are still empty, so the stage selection below has
                // items to match.
                if (this.cmbCheckLocation.Items.Count < 1)
                    InitLocationCombo();

                if (this.cmbStage.Items.Count < 1)
                    InitStageCombo();

                cmbStage.SetCurrentSelByKey(key);

                // The flag is cleared before the reload because UpdateStrengthData only needs the
                // combo's current key, and the handler is no longer at risk of firing.
                this._bChangedByNotify = false;
                this.UpdateStrengthData();
                this.InitGrid();
            }
        }
        #endregion Echo Receive 처리
        #region Echo Return 처리
       	/// <summary>
       	/// Nothing is done when an echo returns.
       	/// </summary>
       	public void ReturnEcho(RoomMember Sender, EchoType receiveType)
        {
        } 
        #endregion Echo Return 처리
        #endregion RoomMember 멤버
    }
}
