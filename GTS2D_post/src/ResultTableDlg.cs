/*
 * Shows a read-only table of consolidation results for one check location: total and residual
 * settlement, degree of consolidation, and a settlement and degree pair for each layer. Rows are
 * listed either per construction stage or at a fixed day interval. ResetDlg runs a full refresh in
 * a fixed order: it fills the location combo, then the stage combo, fetches rows into _resultData
 * through the DB adapter, and rebuilds the grid headers and data. Selections go out through
 * postViewAdapter and the stage room message, and come back in through notify, Echo and
 * notifyUpdate. The flags _IsInitCombo and _bChangedByNotify mute the combo handlers while the
 * code changes a selection itself.
 */
namespace GTS2D_post
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using GTS2D_adp;
    using MLib;
   
    /// <summary>
    /// Implements four interfaces so it can receive database update hints (notifyUpdate),
    /// post-selection changes (notify), language changes (LangUpdate) and room echoes from other
    /// members (Echo). The constructor checks into the stage and POSIF rooms; the handle-destroy
    /// and dispose handlers check out again.
    /// </summary>
    public class ResultTableDlg : UserControl, DBUpdateConnector, ObserverPostSelect, ObserverLanguage, RoomMember
    {
       
        #region 속도향상을 위한 코드
        private IContainer components;
        private Panel panelCtrl;
        private Label lblCheckLocation;
        private MComboBoxStrNData cmbCheckLocation;
        private TextBox txtTime;
        private Panel panelGrid;
        private PostDlgGrid resultTableGrid;
        private RadioButton rdoTime;
        private RadioButton rdoStage;
        private Button btnTime;
        private Label lblStage;
        private MComboBoxStrNData cmbStage;
        /// <summary>
        /// Key of the POSIF record that the stage combo is built from; written only through
        /// CurPOsifK and read by InitStageCombo.
        /// </summary>
        private uint _nPOsifK;
        /// <summary>
        /// The value _nPOsifK held before the last CurPOsifK assignment.
        /// </summary>
        private uint _nBeforePOsifK;
        /// <summary>
        /// Set by a CurPOsifK assignment that changed the key and cleared only at the end of
        /// ResetDlg. While it is set, the selection notifications are ignored and the stage combo
        /// does not keep its previous selection.
        /// </summary>
        private bool _IsChangedPOsifK;
        /// <summary>
        /// True when the last BeforePOsifK assignment repeated the stored value; lets
        /// InitStageCombo keep the previous stage even while _IsChangedPOsifK is set.
        /// </summary>
        private bool _IsSamePOsifK;
        /// <summary>
        /// Set while the control applies a selection that came from outside, so the combo handlers
        /// do not send it back out.
        /// </summary>
        private bool _bChangedByNotify;
        private MAF.UI.Forms.Grid.GridEditManager _gridManager;
        /// <summary>
        /// Set while a combo is being refilled, so its SelectedIndexChanged handler returns at
        /// once.
        /// </summary>
        private bool _IsInitCombo;
        /// <summary>
        /// Result rows for the current location, filled by the post adapter in UpdateResultData and
        /// read by InitGrid and ResetGridData. It is created in the constructor before the first
        /// ResetDlg reads it.
        /// </summary>
        private List<gdbAdapter.T_CN1D_RESULT_CS> _resultData;

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only on an explicit Dispose call, not during
            // finalization.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
            return;
        }


        /// <summary>
        /// Builds the control panel on the left (location and stage combos, stage and time radio
        /// buttons, day interval box, redraw button) and the grid panel on the right. The
        /// constructor replaces the captions set here through ApplyLanguage; rdoStage starts
        /// checked and txtTime starts at 10.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle rowBaseStyle = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle mIDASHeader = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle columnBaseStyle = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle standard = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            this.panelCtrl = new System.Windows.Forms.Panel();
            this.btnTime = new System.Windows.Forms.Button();
            this.rdoTime = new System.Windows.Forms.RadioButton();
            this.rdoStage = new System.Windows.Forms.RadioButton();
            this.txtTime = new System.Windows.Forms.TextBox();
            this.lblCheckLocation = new System.Windows.Forms.Label();
            this.cmbCheckLocation = new MLib.MComboBoxStrNData(this.components);
            this.panelGrid = new System.Windows.Forms.Panel();
            this.resultTableGrid = new GTS2D_post.PostDlgGrid();
            this.lblStage = new System.Windows.Forms.Label();
            this.cmbStage = new MLib.MComboBoxStrNData(this.components);
            this.panelCtrl.SuspendLayout();
            this.panelGrid.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelCtrl
            // 
            this.panelCtrl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.panelCtrl.AutoScroll = true;
            this.panelCtrl.Controls.Add(this.lblStage);
            this.panelCtrl.Controls.Add(this.cmbStage);
            this.panelCtrl.Controls.Add(this.btnTime);
            this.panelCtrl.Controls.Add(this.rdoTime);
            this.panelCtrl.Controls.Add(this.rdoStage);
            this.panelCtrl.Controls.Add(this.txtTime);
            this.panelCtrl.Controls.Add(this.lblCheckLocation);
            this.panelCtrl.Controls.Add(cmbCheckLocation);
            this.panelCtrl.Location = new System.Drawing.Point(3, 3);
            this.panelCtrl.Name = "panelCtrl";
            this.panelCtrl.Size = new System.Drawing.Size(147, 273);
            this.panelCtrl.TabIndex = 0;
            // 
            // btnTime
            // 
            this.btnTime.Location = new System.Drawing.Point(3, 172);
            this.btnTime.Name = "btnTime";
            this.btnTime.Size = new System.Drawing.Size(141, 23);
            this.btnTime.TabIndex = 5;
            this.btnTime.Text = "표 새로 그리기";
            this.btnTime.UseVisualStyleBackColor = true;
            this.btnTime.Click += new System.EventHandler(this.OnClickedBtnTime);
            // 
            // rdoTime
            // 
            this.rdoTime.AutoSize = true;
            this.rdoTime.Location = new System.Drawing.Point(5, 121);
            this.rdoTime.Name = "rdoTime";
            this.rdoTime.Size = new System.Drawing.Size(106, 16);
            this.rdoTime.TabIndex = 3;
            this.rdoTime.Text = "시간간격 (day)";
            this.rdoTime.UseVisualStyleBackColor = true;
            this.rdoTime.Click += new System.EventHandler(this.OnClickedRdoOpt);
            // 
            // rdoStage
            // 
            this.rdoStage.AutoSize = true;
            this.rdoStage.Checked = true;
            this.rdoStage.Location = new System.Drawing.Point(5, 98);
            this.rdoStage.Name = "rdoStage";
            this.rdoStage.Size = new System.Drawing.Size(71, 16);
            this.rdoStage.TabIndex = 2;
            this.rdoStage.TabStop = true;
            this.rdoStage.Text = "시공단계";
            this.rdoStage.UseVisualStyleBackColor = true;
            this.rdoStage.Click += new System.EventHandler(this.OnClickedRdoOpt);
            // 
            // txtTime
            // 
            this.txtTime.Location = new System.Drawing.Point(3, 144);
            this.txtTime.Name = "txtTime";
            this.txtTime.Size = new System.Drawing.Size(141, 21);
            this.txtTime.TabIndex = 4;
            this.txtTime.Text = "10";
            this.txtTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTime.TextChanged += new System.EventHandler(this.OnTextChangedTime);
            // 
            // lblCheckLocation
            // 
            this.lblCheckLocation.AutoSize = true;
            this.lblCheckLocation.Location = new System.Drawing.Point(3, 7);
            this.lblCheckLocation.Name = "lblCheckLocation";
            this.lblCheckLocation.Size = new System.Drawing.Size(53, 12);
            this.lblCheckLocation.TabIndex = 0;
            this.lblCheckLocation.Text = "검토위치";
            // 
            // cmbCheckLocation
            // 
            this.cmbCheckLocation.DisplayMember = "strValue";
            this.cmbCheckLocation.DropDownHeight = 200;
            this.cmbCheckLocation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCheckLocation.FormattingEnabled = true;
            this.cmbCheckLocation.IntegralHeight = false;
            this.cmbCheckLocation.IsMeasuring = true;
            this.cmbCheckLocation.Location = new System.Drawing.Point(3, 22);
            this.cmbCheckLocation.Name = "cmbCheckLocation";
            this.cmbCheckLocation.Size = new System.Drawing.Size(141, 20);
            this.cmbCheckLocation.TabIndex = 1;
            this.cmbCheckLocation.ValueMember = "Key";
            // 
            // panelGrid
            // 
            this.panelGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panelGrid.Controls.Add(this.resultTableGrid);
            this.panelGrid.Location = new System.Drawing.Point(156, 3);
            this.panelGrid.Name = "panelGrid";
            this.panelGrid.Size = new System.Drawing.Size(755, 273);
            this.panelGrid.TabIndex = 2;
            // 
            // resultTableGrid
            // 
            this.resultTableGrid.AutoSize = true;
            rowBaseStyle.Name = "Row Header";
            rowBaseStyle.StyleInfo.BaseStyle = "Header";
            rowBaseStyle.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            rowBaseStyle.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Horizontal, System.Drawing.Color.FromArgb(203, 199, 184), System.Drawing.Color.FromArgb(238, 234, 216));
            mIDASHeader.Name = "MIDAS Header";
            mIDASHeader.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Standard, System.Drawing.SystemColors.WindowFrame, Syncfusion.Windows.Forms.Grid.GridBorderWeight.Thin);
            mIDASHeader.StyleInfo.Borders.Left = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Standard, System.Drawing.SystemColors.WindowFrame, Syncfusion.Windows.Forms.Grid.GridBorderWeight.Thin);
            mIDASHeader.StyleInfo.Borders.Right = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Standard, System.Drawing.SystemColors.WindowFrame, Syncfusion.Windows.Forms.Grid.GridBorderWeight.Thin);
            mIDASHeader.StyleInfo.Borders.Top = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Standard, System.Drawing.SystemColors.WindowFrame, Syncfusion.Windows.Forms.Grid.GridBorderWeight.Thin);
            mIDASHeader.StyleInfo.CellType = "Static";
            mIDASHeader.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            mIDASHeader.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.Silver);
            mIDASHeader.StyleInfo.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            columnBaseStyle.Name = "Column Header";
            columnBaseStyle.StyleInfo.BaseStyle = "Header";
            columnBaseStyle.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            standard.Name = "Standard";
            standard.StyleInfo.Font.Facename = "Tahoma";
            standard.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Window);
            gridBaseStyle.Name = "Header";
            gridBaseStyle.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridBaseStyle.StyleInfo.Borders.Left = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridBaseStyle.StyleInfo.Borders.Right = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridBaseStyle.StyleInfo.Borders.Top = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridBaseStyle.StyleInfo.CellType = "Header";
            gridBaseStyle.StyleInfo.Font.Bold = true;
            gridBaseStyle.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Vertical, System.Drawing.Color.FromArgb(203, 199, 184), System.Drawing.Color.FromArgb(238, 234, 216));
            gridBaseStyle.StyleInfo.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            this.resultTableGrid.BaseStylesMap.Add(rowBaseStyle);
            this.resultTableGrid.BaseStylesMap.Add(mIDASHeader);
            this.resultTableGrid.BaseStylesMap.Add(columnBaseStyle);
            this.resultTableGrid.BaseStylesMap.Add(standard);
            this.resultTableGrid.BaseStylesMap.Add(gridBaseStyle);
            this.resultTableGrid.ColCount = 0;
            this.resultTableGrid.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35)});
            this.resultTableGrid.CurrentCellMoving = MAF.UI.Forms.Grid.EN_GRID_CELL_MOVING.DOWN;
            this.resultTableGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.resultTableGrid.Location = new System.Drawing.Point(0, 0);
            this.resultTableGrid.Name = "resultTableGrid";
            this.resultTableGrid.OriginCellColor = System.Drawing.Color.Empty;
            this.resultTableGrid.RowCount = 0;
            this.resultTableGrid.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21)});
            this.resultTableGrid.Size = new System.Drawing.Size(755, 273);
            this.resultTableGrid.TabIndex = 0;
            // 
            // lblStage
            // 
            this.lblStage.AutoSize = true;
            this.lblStage.Location = new System.Drawing.Point(3, 50);
            this.lblStage.Name = "lblStage";
            this.lblStage.Size = new System.Drawing.Size(69, 12);
            this.lblStage.TabIndex = 10;
            this.lblStage.Text = "단계별 결과";
            // 
            // cmbStage
            // 
            this.cmbStage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStage.FormattingEnabled = true;
            this.cmbStage.IsMeasuring = true;
            this.cmbStage.Location = new System.Drawing.Point(5, 70);
            this.cmbStage.Name = "cmbStage";
            this.cmbStage.Size = new System.Drawing.Size(139, 20);
            this.cmbStage.TabIndex = 9;
            // 
            // ResultTableDlg
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.Controls.Add(this.panelGrid);
            this.Controls.Add(this.panelCtrl);
            this.Name = "ResultTableDlg";
            this.Size = new System.Drawing.Size(914, 279);
            this.Tag = "단계별 압밀침하량 및 압밀도 표";
            this.panelCtrl.ResumeLayout(false);
            this.panelCtrl.PerformLayout();
            this.panelGrid.ResumeLayout(false);
            this.panelGrid.PerformLayout();
            this.ResumeLayout(false);
        }

        #region 속성
     

        /// <summary>
        /// Setting a key records whether it differs from the current one, moves the old current key
        /// into BeforePOsifK, and stores the new key only when it differs. Example: with current 0
        /// and before 0, setting 5 gives changed true, same true, before 0 and current 5. Setting 5
        /// again gives changed false, same false (0 against 5) and before 5.
        /// </summary>
        private uint CurPOsifK
        {
            get
            {
                return _nPOsifK;
            }
            set
            {
                _IsChangedPOsifK = !(_nPOsifK == value);

                // Must run before _nPOsifK is overwritten, so BeforePOsifK receives the old key.
                BeforePOsifK = _nPOsifK; // _IsSamePOsifK 업데이트
                if (_IsChangedPOsifK)
                    _nPOsifK = value;
            }
        }

        public uint BeforePOsifK
        {
            get
            {
                return _nBeforePOsifK;
            }
            set
            {
                // Compares with the stored value before overwriting it, so _IsSamePOsifK tells
                // whether this assignment repeated the stored value.
                _IsSamePOsifK = (_nBeforePOsifK == value);
                _nBeforePOsifK = value;
            }
        }

        /// <summary>
        /// Edit manager of resultTableGrid, cached in the constructor; InitGrid and ResetGridData
        /// use it to lay out and fill the table.
        /// </summary>
        public MAF.UI.Forms.Grid.GridEditManager GridManager
        {
            get
            {
                return _gridManager;
            }
        }
        #endregion
        #endregion


        #region 생성자 및 변수 정의
        /// <summary>
        /// 기본생성자
        /// </summary>
        public ResultTableDlg()
        {
            InitializeComponent();
            ApplyLanguage();
            InitHandler();
            //
            _gridManager = resultTableGrid.GridManager;
            //
            Load += OnLoadForm;
            Disposed += OnDisposed;
            // The location combo handler is hooked after InitHandler, and the ResetDlg below fills
            // both combos with _IsInitCombo set, so neither handler writes a selection back.
            cmbCheckLocation.SelectedIndexChanged += cmbCheckLocation_SelectedIndexChanged;
            //
            _resultData = new List<gdbAdapter.T_CN1D_RESULT_CS>();
            //
            txtTime.Enabled = rdoTime.Checked;
            //
            ResetDlg();
            //
            Room selStag = RoomManager.INSTANCE.RequestRoom(RoomType.eSELSTAGE);
            // Joins the stage room so Echo receives eChangedStage from other members; CheckIn
            // ignores a null room.
            this.CheckIn(ref selStag);
            Room selPOsif = RoomManager.INSTANCE.RequestRoom(RoomType.eSTALGPOSIF);
            this.CheckIn(ref selPOsif);
            if (selPOsif != null)
            {
                // Reads the POSIF key last posted to the room; a missing or non-numeric message
                // parses to 0. The ResetDlg above ran with key 0, so OnLoadForm's ResetDlg
                // rebuilds the stage combo for this key.
                object nPOsifK = RoomManager.INSTANCE.GetMessage(RoomType.eSTALGPOSIF);
                uint tryVal = 0;
                uint.TryParse(nPOsifK?.ToString(), out tryVal);
                this.CurPOsifK = tryVal;
            }
        }

        /// <summary>
        /// 언어 적용
        /// </summary>
        private void ApplyLanguage()
        {
            // Replaces the designer captions and the control Tag with localized strings;
            // LangUpdate runs this again.
            this.rdoTime.Text = TM._LS("IDS_POST_RESULTABLE_TIME_INTERVAL");
            this.rdoStage.Text = TM._LS("IDS_STAGE");
            this.lblCheckLocation.Text = TM._LS("IDS_CALPOSITION");
            this.btnTime.Text = TM._LS("IDS_POST_RESULTABLE_REDRAW");
            this.Tag = TM._LS("IDS_POST_RESULTABLE");
            this.lblStage.Text = TM._LS("IDS_POST_STAGE_EACH_RESULT");
        }

        /// <summary>
        /// 핸들러 초기화
        /// </summary>
        private void InitHandler()
        {
            // Hooked once here; FreeHandler is the matching unhook.
            this.cmbStage.SelectedIndexChanged += cmbStage_SelectedIndexChanged;
        }

        /// <summary>
        /// 핸들러 제거
        /// </summary>
        private void FreeHandler()
        {
            this.cmbStage.SelectedIndexChanged -= cmbStage_SelectedIndexChanged;
        }
        #endregion


        #region Init/Free

        /// <summary>
        /// 검토위치 목록 초기화
        /// </summary>
        private void InitLocationCombo()
        {
            // Rebuilds the location combo from the current 1D result set. Each X point key becomes
            // an item labeled with the X coordinate of its linked boundary point; points whose
            // link or point lookup fails are left out.
            _IsInitCombo = true;
            //
            DBAdapter docPoint = DBAdapter.GetDocPoint();
            // When the database is not connected, the combo keeps its old items.
            if (!docPoint.isConnectDB()) return;
            //
            this.cmbCheckLocation.ResetItem();

            //
            uint nP1dcsK = 0;
            if (docPoint.postViewAdapter.GetCurrentP1dcsK(ref nP1dcsK))
            {
                uint[] xPointKs = null;
                docPoint.postAdapter.GetPXpntKeyList(nP1dcsK, out xPointKs);
                foreach (uint xpntK in xPointKs)
                {
                    uint stlpK = 0;
                    if (docPoint.postAdapter.GetStlpKByPXpntK(xpntK, ref stlpK))
                    {
                        gdbAdapter.T_STLP_CS gStlp = new gdbAdapter.T_STLP_CS();
                        if (docPoint.bndrAdapter.GetStlp(stlpK, gStlp))
                        {
                            // The item key is the X point key, which SetCurrentPXpntK receives
                            // when the user picks the item.
                            this.cmbCheckLocation.AddItem(xpntK, (string.Format("X = {0}", gStlp.X)));
                        }
                    }
                }
            }

            // Selects the location the post view currently holds; key 0 means none is set.
            uint nCurPXpntK = 0;
            docPoint.postViewAdapter.GetCurrentPXpntK(ref nCurPXpntK);
            if (nCurPXpntK != 0)
            {
                this.cmbCheckLocation.SetCurrentSelByKey(nCurPXpntK);
            }

            _IsInitCombo = false;
        }



        /// <summary>
        /// 검토시점 콤보 값 초기화
        /// </summary>
        private void InitStageCombo()
        {
            // Rebuilds the stage combo for the POSIF record in CurPOsifK, and only when its
            // analysis case has nAnalysisType 1; otherwise the combo ends up empty and disabled.
            _IsInitCombo = true;
            //
            DBAdapter docPoint = DBAdapter.GetDocPoint();
            if (!docPoint.isConnectDB()) return;

            // Remembers the old selection before ResetItem clears it, so it can be restored below.
            uint nBeforeData = this.cmbStage.Items.Count < 1 ? 0 : this.cmbStage.GetCurSelKey();
            string strBeforeData = this.cmbStage.Items.Count < 1 ? string.Empty : this.cmbStage.GetCurSelStr();

            this.cmbStage.ResetItem();

            gdbAdapter.T_POSIF_CS posif = new gdbAdapter.T_POSIF_CS();
            if (docPoint.postAdapter.GetPOsif(this.CurPOsifK, posif))
            {
                gdbAdapter.T_ACAS_CS acas = new gdbAdapter.T_ACAS_CS();
                if (docPoint.stagAdapter.GetAcas(posif.nAcasK, acas) && acas.nAnalysisType == 1)
                {
                    uint nCurP1dcsK = 0;
                    docPoint.postViewAdapter.GetCurrentP1dcsK(ref nCurP1dcsK);
                    uint[] stagKs = null;
                    int nStagCnt = docPoint.postAdapter.GetPStagKeyList(nCurP1dcsK, out stagKs);
                    uint stagIdx = 0;

                    for (int i = 0; i < nStagCnt; i++)
                    {
                        gdbAdapter.T_PSTAG_CS gPStag = new gdbAdapter.T_PSTAG_CS();
                        if (docPoint.postAdapter.GetPStag(stagKs[i], gPStag))
                        {
                            gdbAdapter.T_STAG_D_CS gStag = new gdbAdapter.T_STAG_D_CS();
                            if (docPoint.stagAdapter.GetStag(gPStag.StagK, gStag))
                            {
                                // Item keys are 1-based positions in the stage key list, not stage
                                // keys. A stage whose lookup fails leaves a gap: with three stages
                                // and the second missing, the keys are 1 and 3. stagIdx ends as
                                // the key of the last item added.
                                stagIdx = (uint)i + 1;
                                this.cmbStage.AddItem(stagIdx, gStag.strName);
                            }
                        }
                    }
                    bool bRestored = false;
                    // Keeps the old selection when the POSIF key did not change, or when the last
                    // assignment repeated it. Otherwise, or when nothing was selected before, the
                    // last stage is chosen. Example: old key 2 with an unchanged POSIF restores
                    // key 2.
                    if (!_IsChangedPOsifK || _IsSamePOsifK)
                    {
                        if (nBeforeData != 0 && strBeforeData != string.Empty)
                        {
                            this.cmbStage.SetCurrentSelByKey(nBeforeData);
                            bRestored = true;
                        }
                    }

                    if (!bRestored && nStagCnt > 0)
                    {
                        this.cmbStage.SetCurrentSelByKey(stagIdx);
                    }
                }
            }

            // Enabled only when at least one stage was added.
            if (this.cmbStage.Items.Count > 0 && !this.cmbStage.Enabled)
            {
                this.cmbStage.Enabled = true;
            }
            if (this.cmbStage.Items.Count < 1 && this.cmbStage.Enabled)
            {
                this.cmbStage.Enabled = false;
            }
            _IsInitCombo = false;
        }


        #region Grid 표현
        /// <summary>
        /// 표 그리기
        /// </summary>
        private void InitGrid()
        {
            // Clears the grid; with no result rows it stays empty. Otherwise it builds two header
            // rows and the column formats, then ResetGridData fills the data.
            GridManager.ClearGrid();
            //
            if (this._resultData.Count < 1) return;

            //
            int nColCount = this.rdoStage.Checked ? 5 : 4;
            // Layer columns are sized from the first row's layer names, while ResetGridData writes
            // two cells per layer of each row.
            int layerCnt = this._resultData[0].aLayrName.Count;
            int startRow = 0;
            int startCol = 0;

            //
            GirdHeaderInfo headerInfo = new GirdHeaderInfo();
            headerInfo.RowHeaderCount = 2;
            // Stage mode has five fixed columns (stage, day, total settlement, degree, residual
            // settlement); time mode drops the stage column. Each layer adds a settlement column
            // and a degree column. Example: stage mode with 3 layers gives 5 + 3 × 2 = 11 columns.
            headerInfo.ColCount = nColCount + layerCnt * 2;
            headerInfo.ColHeaderWidth = 80;
            this.resultTableGrid.InitGrid(headerInfo);
            Syncfusion.Windows.Forms.Grid.GridStyleInfo tableStyle = GridManager.GetTableStyleInfo();
            tableStyle.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            tableStyle.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            // The whole table is read-only and centred.
            tableStyle.ReadOnly = true;
            
            GridManager.SetRowHeight(0, 28);
            GridManager.SetRowHeight(1, 28);

            GridManager.SetColWidth(0, 160);
            // Column 3 is the degree column in stage mode and the residual settlement column in
            // time mode.
            GridManager.SetColWidth(3, 85);

            //
            List<Syncfusion.Windows.Forms.Grid.GridRangeInfo> gridRanges = new List<Syncfusion.Windows.Forms.Grid.GridRangeInfo>();
            // Each fixed column merges rows 0 and 1 into one header cell. Arguments are evaluated
            // left to right, so each range spans one column and startCol then points to the next
            // column.
            Syncfusion.Windows.Forms.Grid.GridRangeInfo range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells( startRow, startCol, startRow + 1, startCol++);
            gridRanges.Add(range);
            if (nColCount == 5)
            {
                range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(startRow, startCol, startRow + 1, startCol++);
                gridRanges.Add(range);
            }
            range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(startRow, startCol, startRow + 1, startCol++);
            gridRanges.Add(range);
            // startCol - 1 is the column just merged: total settlement gets six decimals, the
            // degree column two, and residual settlement six.
            GridManager.SetColumnCellFormat(startCol-1, "0.######"); 
            range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(startRow, startCol, startRow + 1, startCol++);
            gridRanges.Add(range);
            GridManager.SetColumnCellFormat(startCol - 1, "0.##"); 
            range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(startRow, startCol, startRow + 1, startCol++);
            gridRanges.Add(range);
            GridManager.SetColumnCellFormat(startCol - 1, "0.######");

            for (int i = 0; i < layerCnt; i++)
            {
                // Each layer name spans that layer's settlement and degree columns in row 0; row 1
                // labels them separately.
                range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(startRow, startCol, startRow, startCol + 1);
                gridRanges.Add(range);
                GridManager.SetCellText(startRow, startCol, this._resultData[0].aLayrName[i]);
                GridManager.SetColumnCellFormat(startCol++, "0.######");
                GridManager.SetColumnCellFormat(startCol++, "0.##"); 
            }
            // Merges all collected header ranges in one call.
            GridManager.SetCoveredRangeInfo(gridRanges);

            // Both counters were advanced by the range pass, so they restart at the first header
            // cell.
            startRow = 0;
            startCol = 0;
            if (nColCount == 5)
            {
                GridManager.SetCellText(startRow, startCol++, TM._LS("IDS_STAGE"));
            }
            GridManager.SetCellText(startRow, startCol++, TM._LS("IDS_POST_RESULTABLE_DAY"));
            // Settlement headers embed the current length unit string, which is why the unit hint
            // in notifyUpdate triggers a full ResetDlg.
            GridManager.SetCellText(startRow, startCol++, string.Format(TM._LS("IDS_POST_RESULTABLE_TOTAL_SETTLE_"), gdbAdapter.cAdapter.GetCurLengthString()));
            GridManager.SetCellText(startRow, startCol++, TM._LS("IDS_POST_RESULTABLE_CONSOL_DEGREE"));
            GridManager.SetCellText(startRow, startCol++, string.Format(TM._LS("IDS_POST_RESULTABLE_RES_SETTLE_"), gdbAdapter.cAdapter.GetCurLengthString()));

            // Row 1 labels only the layer columns; startCol continues after the fixed columns, for
            // example at 5 in stage mode.
            startRow = 1;
            for (int i = 0; i < layerCnt; i++)
            {
                GridManager.SetCellText(startRow, startCol++, string.Format(TM._LS("IDS_POST_RESULTABLE_SETTLE_"), gdbAdapter.cAdapter.GetCurLengthString()));
                GridManager.SetCellText(startRow, startCol++, TM._LS("IDS_POST_DEGREE_P"));
            }
            this.ResetGridData();
        }


        /// <summary>
        /// 테이블 데이터 입력
        /// </summary>
        private void ResetGridData()
        {
            // Data rows start right below the two header rows set in InitGrid, with one row
            // inserted per result.
            int startRow = _gridManager.GetRowHeaderCount();

            _gridManager.InsertRowRange(startRow, _resultData.Count);
            Syncfusion.Windows.Forms.Grid.GridModel gridModel = GridManager.GetGridModel();
            for (int i = 0; i < _resultData.Count; i++)
            {
                gdbAdapter.T_CN1D_RESULT_CS caData = _resultData[i];

                int rowIdx = startRow + i;
                int colIdx = 0;
                // Column 0 holds the row name in both modes.
                gridModel[rowIdx, colIdx].CellValue = caData.name;
                gridModel[rowIdx, colIdx].HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
                gridModel[rowIdx, colIdx].VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;

                if (this.rdoStage.Checked)
                {
                    // The time column exists only in stage mode, matching the extra header column;
                    // the prefix ++ keeps colIdx on the last written cell.
                    gridModel[rowIdx, ++colIdx].CellValue = caData.time;
                }
                gridModel[rowIdx, ++colIdx].CellValue = caData.totSettle;
                gridModel[rowIdx, ++colIdx].CellValue = caData.totCsol;
                gridModel[rowIdx, ++colIdx].CellValue = caData.totResSettle;
                // Uses each row's own layer count; the settlement and degree pairs follow the same
                // order as the layer headers.
                for (int layerIdx = 0; layerIdx < caData.aLayrSettle.Count; layerIdx++)
                {
                    gridModel[rowIdx, ++colIdx].CellValue = caData.aLayrSettle[layerIdx];
                    gridModel[rowIdx, ++colIdx].CellValue = caData.aLayrCsol[layerIdx];
                }
            }
        }

       
        #endregion
        

        /// <summary>
        /// 결과 데이터 산출
        /// </summary>
        private void UpdateResultData()
        {
            // Fetches result rows for the current 1D result set, X point and stage combo key into
            // _resultData. Any early return leaves _resultData as it was, so the InitGrid that
            // follows draws the earlier rows again.
            DBAdapter docPoint = DBAdapter.GetDocPoint();
            if (!docPoint.isConnectDB()) return;
            //
            uint nCurDCsk = 0;
            uint nCUrPXpnk = 0;
            // The 1-based position key given to the items in InitStageCombo.
            uint nCurSelStag = this.cmbStage.GetCurSelKey();
            //
            if (!docPoint.postViewAdapter.GetCurrentP1dcsK(ref nCurDCsk)) return;
            if (!docPoint.postViewAdapter.GetCurrentPXpntK(ref nCUrPXpnk)) return;
            //
            if (rdoTime.Checked)
            {
                int nInterval = 0;
                // Time mode needs a positive whole number of days; text such as 0, -3 or 2.5 stops
                // here.
                if (!int.TryParse(txtTime.Text, out nInterval) || nInterval <= 0) return;
                if (!docPoint.postAdapter.GetCsolResultTableByTime(nCurDCsk, nCUrPXpnk, nCurSelStag, nInterval, _resultData)) return;
            }
            else
            {
                // Stage mode does not check the adapter's result flag.
                docPoint.postAdapter.GetCsolResultTableByStag(nCurDCsk, nCUrPXpnk, nCurSelStag, _resultData);
            }
        }
        #endregion


        #region Refresh

        /// <summary>
        /// 다이얼로그 전체 정보 새로 그리기
        /// </summary>
        public void ResetDlg()
        {
            // The combos are filled first because UpdateResultData reads the stage combo
            // selection, and InitGrid draws whatever UpdateResultData left in _resultData.
            // Clearing _IsChangedPOsifK at the end lets selection notifications through again and
            // lets later stage refills restore the previous selection.
            InitLocationCombo();
            InitStageCombo();
            //
            UpdateResultData();
            InitGrid();
            //
            if (_IsChangedPOsifK)
                _IsChangedPOsifK = false;
        }

        #endregion

        #region 옵저버 패턴 관련
        /// <summary>
        /// 옵저버 생성
        /// </summary>
        private void AttachObserver()
        {
            // Registers for post-selection notifications; called from OnLoadForm and paired with
            // DettachObserver in OnDisposed.
            DBAdapter doc = DBAdapter.GetDocPoint();
            doc.PostSelectControl.AttachObserver(this);
        }

        /// <summary>
        /// 옵저버 제거
        /// </summary>
        private void DettachObserver()
        {
            DBAdapter doc = DBAdapter.GetDocPoint();
            doc.PostSelectControl.DettachObserver(this);
        }
        #endregion

        #region 이벤트 처리 함수

        /// <summary>
        /// 윈도우 핸들러 생성시 Notify 업데이트 접속
        /// </summary>
        /// <param name="e"></param>
        protected override void OnHandleCreated(EventArgs e)
        {
            
            // Connects to database update hints once a window handle exists; OnHandleDestroyed
            // disconnects again.
            NotifyCtrl.connect(this);
            base.OnHandleCreated(e);
        }

        /// <summary>
        /// 윈도우 핸들러 제거시 Notify 업데이트 탈퇴
        /// </summary>
        /// <param name="e"></param>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            NotifyCtrl.disconnect(this);
            // Leaves the stage room here; the POSIF room is left in OnDisposed.
            Room selStag = RoomManager.INSTANCE.RequestRoom(RoomType.eSELSTAGE);
            this.CheckOut(ref selStag);
            base.OnHandleDestroyed(e);
        }

        /// <summary>
        /// 폼 로드시
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnLoadForm(object sender, EventArgs e)
        {
            // Refreshes again on load, now with the POSIF key read in the constructor, then starts
            // listening for selections.
            ResetDlg();
            AttachObserver();
        }
        /// <summary>
        /// 다이얼로그 완료시
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnDisposed(object sender, EventArgs e)
        {
            DettachObserver();
            Room selPOsif = RoomManager.INSTANCE.RequestRoom(RoomType.eSTALGPOSIF);
            this.CheckOut(ref selPOsif);
        }

        /// <summary>
        /// 검토위치 선택 변경
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void cmbCheckLocation_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignores changes made by a combo refill or by an incoming notification. A user pick
            // is written to the post view; this handler does not redraw the table itself.
            if (_IsInitCombo || this._bChangedByNotify) return;

            DBAdapter docPoint = DBAdapter.GetDocPoint();
            if (!docPoint.isConnectDB()) return;
            docPoint.postViewAdapter.SetCurrentPXpntK(this.cmbCheckLocation.GetCurSelKey());
        }

        /// <summary>
        /// 검토시점 선택 변경
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbStage_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_IsInitCombo || this._bChangedByNotify) return;

            Room room = RoomManager.INSTANCE.RequestRoom(RoomType.eSELSTAGE);
            // Posts the stage key to the stage room and echoes eChangedStage to its members. This
            // control's Echo ignores messages whose caller is itself.
            RoomManager.INSTANCE.SendMessage(RoomType.eSELSTAGE, this.cmbStage.GetCurSelKey());
            room?.Echo(this, EchoType.eChangedStage);
            //
            UpdateResultData();
            InitGrid();
        }

        /// <summary>
        /// 간격(일) 텍스트 변경시
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnTextChangedTime(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 기준 선택 라디오 버튼 클릭시
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnClickedRdoOpt(object sender, EventArgs e)
        {
            // The interval box is editable only in time mode; switching mode refetches and redraws
            // because the column layout differs.
            this.txtTime.Enabled = this.rdoTime.Checked;
            //
            UpdateResultData();
            InitGrid();
        }

        /// <summary>
        /// 결과표시 버튼 클릭시
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnClickedBtnTime(object sender, EventArgs e)
        {
            // Redraws with the current interval; editing txtTime alone does not refresh the table.
            UpdateResultData();
            InitGrid();
        }
        
        #endregion
        #region 인터페이스
        #region<<<<DBUpdateConnector Members>>>>
        void DBUpdateConnector.notifyUpdate(int lHint, int nDBID, int nCMD, bool bDirectDrawLabel)
        {
            // Only the unit hint is handled, because the header text embeds the current length
            // unit.
            if (lHint == gdbAdapter.D_UPDATE._UNIT)
            {
                ResetDlg();
            }
        }

        #endregion
        #region<<<<ObserverPostSelect Members>>>>

        public void notify(PostSelectionNotify selNotify)
        {
            DBAdapter docPoint = DBAdapter.GetDocPoint();

            PostSelectType boxType;
            uint nSelectedKey;
            // Reads the selection behind this notification; nothing happens when it cannot be
            // read.
            if (!docPoint.PostSelectControl.GetSelectInfo(out boxType, out nSelectedKey)) return;

            switch (boxType)
            {
                case PostSelectType.CURRENT_1DCSOL://현재 1dcs
                    Current1DCSolChanged(nSelectedKey);
                    break;
                
                case PostSelectType.CURRENT_XPOINT://검토 위치
                    CurrentXPointChanged(nSelectedKey);
                    break;
                
                case PostSelectType.CURRENT_CRSEC://단면 위치
                    CurrentCrossSurfaceChanged(nSelectedKey);
                    break;
            }
        }

        
        /// <summary>
        /// 현재 시공단계 1D해석 결과집단 변경시
        /// </summary>
        /// <param name="selectedKey"></param>
        private void Current1DCSolChanged(uint selectedKey)
        {
            // Does nothing while a POSIF change waits for the next ResetDlg. Otherwise it rebuilds
            // everything with the combo handlers muted, so nothing is sent back out.
            if (_IsChangedPOsifK) return;
            _bChangedByNotify = true;
            this.ResetDlg();
            _bChangedByNotify = false;
        }


        /// <summary>
        /// 검토 위치 변경시
        /// </summary>
        /// <param name="selectedKey"></param>
        private void CurrentXPointChanged(uint selectedKey)
        {
            // Uses the same pending-POSIF guard; the combo is refilled and selected from the post
            // view's current X point, then the rows are fetched and drawn again.
            if (_IsChangedPOsifK) return;
            _bChangedByNotify = true;
            this.cmbCheckLocation.SetCurrentSelByKey(selectedKey);
            InitLocationCombo();
            UpdateResultData();
            InitGrid();
            _bChangedByNotify = false;
        }


        /// <summary>
        /// 단면 선택 위치 변경시
        /// </summary>
        /// <param name="selectedKey"></param>
        private void CurrentCrossSurfaceChanged(uint selectedKey)
        {
            if (_IsChangedPOsifK) return;
            _bChangedByNotify = true;
            _bChangedByNotify = false;
        }
        #endregion
        #region << RoomMember Members >>
        /// <summary>
        /// Reapplies the captions only; grid headers keep their text until the next InitGrid.
        /// </summary>
        void ObserverLanguage.LangUpdate()
        {
            this.ApplyLanguage();
        }
        public void CheckIn(ref Room room)
        {
            // A null room from RequestRoom is ignored by both CheckIn and CheckOut.
            if (null == room) return;
            room.Accept(this);
        }
        public void CheckOut(ref Room room)
        {
            if (null == room) return;
            room.Remove(this);
        }
        public void Echo(RoomMember Caller, EchoType echoType)
        {
            // Messages this control sent itself are ignored.
            if (Caller != this)
            {
                if (echoType == EchoType.eChangedPOSIF)
                {
                    // A POSIF change only stores the new key; the stage combo and table are
                    // rebuilt at the next ResetDlg, and if the key differs, select notifications
                    // are held back until then.
                    object nPOsifK = RoomManager.INSTANCE.GetMessage(RoomType.eSTALGPOSIF);
                    uint tryVal = 0;
                    uint.TryParse(nPOsifK?.ToString(), out tryVal);
                    this.CurPOsifK = tryVal;
                } 
                else if (echoType == EchoType.eChangedStage)
                {
                    object stagK = RoomManager.INSTANCE.GetMessage(RoomType.eSELSTAGE);
                    uint tryVal = 0;
                    uint.TryParse(stagK?.ToString(), out tryVal);

                    // Fills empty combos before selecting, so SetCurrentSelByKey can find the
                    // item. The flag stops cmbStage_SelectedIndexChanged from sending the stage
                    // back to the room.
                    _bChangedByNotify = true;
                    if (this.cmbCheckLocation.Items.Count < 1)
                    {
                        InitLocationCombo();
                    }
                    if (this.cmbStage.Items.Count < 1)
                    {
                        InitStageCombo();
                    }
                    this.cmbStage.SetCurrentSelByKey(tryVal);
                    _bChangedByNotify = false;
                    
                    //
                    UpdateResultData();
                    // Fetches and draws again for the newly selected stage once the flag is
                    // cleared.
                    InitGrid();
                }
            }
        }

        public void ReturnEcho(RoomMember Sender, EchoType receiveType)
        {
        }
        #endregion
        #endregion
    }
}
