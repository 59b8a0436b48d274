/*
 * Shows a dialog that gathers options for automatically generating 2D equivalent boundary elements
 * and passes them to the mesh adapter in one call. The constructor builds the designer controls,
 * adds the mesh set combo box in code, attaches handlers and applies localized captions. When the
 * form loads, InitCtrls fills the combo box with a new mesh set name and sets checkbox defaults by
 * nation code. On OK, Dlg2Data reads every checkbox, the combo text and the selected mesh keys,
 * and the form closes only when the adapter call succeeds.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;

using System.Drawing;
using GTS2D_adp;

namespace TortaBex
{
    /// <summary>
    /// 2D등가 경계요소 자동생성 대화상자
    /// </summary>
    public partial class AutoBoundaryElem2DLNForm : SFormBase
    {
        /// <summary>
        /// Order matters: InitCustomCtrl adds the combo box into grp2DLNElemName, so that group
        /// must already exist from InitializeComponent. InitCtrls later uses cmbMeshSet on Load, so
        /// the combo box must be created here first.
        /// </summary>
        public AutoBoundaryElem2DLNForm()
        {
            InitializeComponent();
            InitCustomCtrl();
            InitHandler();
            ApplyLanguage();
        }
        /// <summary>
        /// Detaches the same form, mesh set, OK and Cancel handlers that InitHandler attached.
        /// </summary>
        ~AutoBoundaryElem2DLNForm()
        {
            FreeHandler();
        }

        #region ========= 언어 설정

        /// <summary>
        /// Replaces the designer captions with TM._LS results; the last three calls pass only a
        /// resource ID.
        /// </summary>
        protected override void ApplyLanguage()
        {
            this.Text = TM._LS("2D등가 경계요소 자동생성"
                , "IDS_DYNA_2DLN_AUTO_BNDR_ELEM");
            this.grp2DLNElemName.Text = TM._LS("요소망세트 이름"
                , "IDS_DYNA_AUTOBOUNDARYELEM_MESH");
            this.grpTransFBndr.Text = TM._LS("전달경계"
                , "IDS_CMD_ANALCTRL_TRANS_BNDR");
            this.chkAnalModelL.Text = TM._LS("해석모델의 좌측"
                , "IDS_CMD_ANALCTRL_TRANS_LEFT");
            this.chkAnalModelR.Text = TM._LS("해석모델의 우측"
                , "IDS_CMD_ANALCTRL_TRANS_RIGHT");
            this.grpViscBndr.Text = TM._LS("점성경계"
                , "IDS_DYNA_AUTOBOUNDARYELEM_DAMPING");
            this.chkFreeSoilDamper.Text = TM._LS("자유지반 점성경계"
                , "IDS_DYNA_FREE_SOIL_DAMPER_REGARD");
            this.chkBtmViscBndr.Text = TM._LS("바닥면 점성경계"
                , "IDS_DYNA_VISC_BNDR");
            this.grpBtmSppt.Text = TM._LS("바닥면 구속조건 경계"
                , "IDS_DYNA_BOTTOM_SPPT_BNDR");
            this.SelBtnMeshSet.Text = TM._LS("IDS_SELECT_MESH_SET");
            this.btnOK.Text = TM._LS("IDS_OK");
            this.btnCancel.Text = TM._LS("IDS_CANCEL");
        }

        #endregion

        #region ========= 컨트롤 초기화/핸들러

        #region ========= 공통

        /// <summary>
        /// 폼이 사용하는 컨트롤을 초기화한다.
        /// </summary>
        public override void InitCtrls()
        {
            //==========요소망세트
            //콤보박스 설정
            this.cmbMeshSet.Initialize();

            //새로운 요소망세트를 부여한다.
            DBAdapter adp = DBAdapter.GetDocPoint();
            // Proposes a new mesh set name, so Dlg2Data uses it unless the user edits the combo
            // text.
            this.cmbMeshSet.Text = adp.meshAdapter.GetNewMeshSet();
            //-----

            //기본값 UI 설정
            gdbAdapter.EN_NATION_CODE nation = DBAdapter.GetNationCode();

            // All checkboxes start checked in the designer. For the US code only DX is cleared;
            // for any other code the bottom viscous boundary and free-soil damper are cleared,
            // leaving DX and DZ on.
            if (nation == gdbAdapter.EN_NATION_CODE._US)
            {
                this.chkBtmDX.Checked = false;
            }
            else
            {
                this.chkBtmViscBndr.Checked = false;
                this.chkFreeSoilDamper.Checked = false;
            }
        }

        /// <summary>
        /// DB의 데이터를 대화상자에 반영한다.
        /// </summary>
        public override void Data2Dlg()
        {
        }

        /// <summary>
        /// 대화상자의 값을 DB로 반영한다.
        /// </summary>
        /// <returns></returns>
        public override bool Dlg2Data()
        {
            DBAdapter adp = DBAdapter.GetDocPoint();
            // Returning false leaves the dialog open, because btnOK_Click closes only on true.
            if (adp.isConnectDB() == false) { return false; }

            string meshset = this.cmbMeshSet.Text;
            bool analModelL = this.chkAnalModelL.Checked;
            bool analModelR = this.chkAnalModelR.Checked;
            bool freeSoilDamper = this.chkFreeSoilDamper.Checked;
            bool isDampX = this.chkBtmDX.Checked;
            bool isDampZ = this.chkBtmDZ.Checked;
            bool viscBndr = this.chkBtmViscBndr.Checked;

            // Keys of the meshes picked with SelBtnMeshSet, which the designer puts in
            // multi-selection mode for mesh types.
            List<UInt32> selkeylist = this.SelBtnMeshSet.GetSelectedKeyList();

            // The adapter's result becomes the dialog's success flag.
            return adp.meshAdapter.AddDynamicBoundaryElemnt(meshset, selkeylist, analModelL, analModelR
                , freeSoilDamper, isDampX, isDampZ, viscBndr);
            
        }
        #endregion

        #region ========= 컨트롤 초기화/핸들러
        //사용자 컨트롤 초기화
        private void InitCustomCtrl()
        {
            

            #region ========= 유저 컨트롤 초기화

            // Created here rather than in InitializeComponent, and laid out inside the mesh set
            // group next to the ".." button.
            cmbMeshSet = new GTS2D_adp.MeshSetComboBox();

            
            this.grp2DLNElemName.SuspendLayout();

            this.SuspendLayout();

            //cmbMeshset
            this.grp2DLNElemName.Controls.Add(this.cmbMeshSet);
            // Items show their strValue member and use Key as their value.
            this.cmbMeshSet.DisplayMember = "strValue";
            this.cmbMeshSet.DropDownHeight = 200;
            this.cmbMeshSet.FormattingEnabled = true;
            this.cmbMeshSet.IntegralHeight = false;
            this.cmbMeshSet.Location = new System.Drawing.Point(12, 19);
            this.cmbMeshSet.Name = "cmbMeshSet";
            this.cmbMeshSet.Size = new System.Drawing.Size(325, 20);
            this.cmbMeshSet.TabIndex = 0;
            this.cmbMeshSet.ValueMember = "Key";
            this.cmbMeshSet.AllowConnectView = false;

            #endregion

            this.grp2DLNElemName.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
            
        }
        //핸들러 할당
        private void InitHandler()
        {
            //폼 핸들러
            this.Load += new System.EventHandler(OnLoadForm);

            //요소망세트
            this.btnMeshSet.Click += new System.EventHandler(btnMeshSet_Click);

            //일반
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
        }
        //핸들러 제거
        private void FreeHandler()
        {
            //폼 핸들러
            this.Load -= new System.EventHandler(OnLoadForm);

            //요소망세트
            this.btnMeshSet.Click -= new System.EventHandler(btnMeshSet_Click);

            //일반
            this.btnOK.Click -= new System.EventHandler(this.btnOK_Click);
            this.btnCancel.Click -= new System.EventHandler(this.btnCancel_Click);
        }
        #endregion

        #region ========= 폼 핸들러

        //폼의 Load 이벤트 헨들러 
        private void OnLoadForm(System.Object sender, EventArgs e)
        {
            InitCtrls();
        }

        //요소망세트 버튼 핸들러
        private void btnMeshSet_Click(object sender, EventArgs e)
        {
            DBAdapter adp = DBAdapter.GetDocPoint();
            // Runs the mesh set command through the control manager. This handler does not refresh
            // the combo box afterward.
            adp.CtrlManager.CommandExecute("meshset", null, null);
        }
        #endregion

        #region ========= 버튼 핸들러

        private void btnOK_Click(object sender, EventArgs e)
        {
            // A failed Dlg2Data keeps the form open with DialogResult unchanged.
            if (this.Dlg2Data() == true)
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Nothing is written to the DB on cancel.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
        #endregion

        //도움말 버튼 이벤트
        private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            DBAdapter adp = DBAdapter.GetDocPoint();
            // Help is skipped silently when there is no DB connection or no main form.
            if (adp.isConnectDB() == false) return;
            GTS2D_adp.FormMainBase fm = adp.CtrlManager.FormMain;
            if (fm == null) return;
            fm.ExecuteOnlineHelp(sender, hlpevent);
        }

        //사용자가 사용한 리소스를 정리합니다.
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; cleanup of the base class follows.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
