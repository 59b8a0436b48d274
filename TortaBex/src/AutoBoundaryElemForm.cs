using System;
using System.Collections.Generic;
using System.Windows.Forms;


using GTS2D_adp;

namespace TortaBex
{
	/// <summary>
	/// AutoBoundaryElemForm에 대한 요약 설명입니다.
	/// </summary>
	public class AutoBoundaryElemForm : SFormBase
	{
		private System.ComponentModel.IContainer components;
		private GTS2D_adp.SelectButton selectButton1;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.GroupBox grpData;
		private System.Windows.Forms.CheckBox chkFixed;
		private System.Windows.Forms.RadioButton rdoDamping;
		private System.Windows.Forms.Label lblElastic;
		private GTS2D_adp.UnitText edtElastic;
		private System.Windows.Forms.RadioButton rdoElastic;
		private System.Windows.Forms.GroupBox grpMesh;
		private System.Windows.Forms.Button btnMesh;
        private MeshSetComboBox cmbMeshSet;

		/// <summary>
		/// 사용 중인 모든 리소스를 정리합니다.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// 디자이너 지원에 필요한 메서드입니다. 
		/// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AutoBoundaryElemForm));
            this.selectButton1 = new GTS2D_adp.SelectButton();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.grpData = new System.Windows.Forms.GroupBox();
            this.chkFixed = new System.Windows.Forms.CheckBox();
            this.rdoDamping = new System.Windows.Forms.RadioButton();
            this.lblElastic = new System.Windows.Forms.Label();
            this.edtElastic = new GTS2D_adp.UnitText(this.components);
            this.rdoElastic = new System.Windows.Forms.RadioButton();
            this.grpMesh = new System.Windows.Forms.GroupBox();
            this.btnMesh = new System.Windows.Forms.Button();
            this.grpData.SuspendLayout();
            this.grpMesh.SuspendLayout();
            this.SuspendLayout();
            // 
            // selectButton1
            // 
            this.selectButton1.Appearance = System.Windows.Forms.Appearance.Button;
            this.selectButton1.Checked = true;
            this.selectButton1.GroupControl = null;
            this.selectButton1.GroupMode = true;
            this.selectButton1.Image = ((System.Drawing.Image)(resources.GetObject("selectButton1.Image")));
            this.selectButton1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.selectButton1.InActiveForm = true;
            this.selectButton1.Location = new System.Drawing.Point(13, 201);
            this.selectButton1.MultiSelectionMode = true;
            this.selectButton1.Name = "selectButton1";
            this.selectButton1.OrgText = "";
            this.selectButton1.SelectMode = true;
            this.selectButton1.SelectType = GTS2D_adp.SelectType._MESH;
            this.selectButton1.Size = new System.Drawing.Size(267, 22);
            this.selectButton1.TabIndex = 2;
            this.selectButton1.TabStop = true;
            this.selectButton1.Text = "요소망세트 선택";
            this.selectButton1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.selectButton1.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(205, 229);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "취소";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.OnClickBtnCancel);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(124, 229);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "확인";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.OnClickBtnOK);
            // 
            // grpData
            // 
            this.grpData.Controls.Add(this.chkFixed);
            this.grpData.Controls.Add(this.rdoDamping);
            this.grpData.Controls.Add(this.lblElastic);
            this.grpData.Controls.Add(this.edtElastic);
            this.grpData.Controls.Add(this.rdoElastic);
            this.grpData.Location = new System.Drawing.Point(13, 71);
            this.grpData.Name = "grpData";
            this.grpData.Size = new System.Drawing.Size(267, 124);
            this.grpData.TabIndex = 1;
            this.grpData.TabStop = false;
            this.grpData.Text = "경계요소";
            // 
            // chkFixed
            // 
            this.chkFixed.AutoSize = true;
            this.chkFixed.Checked = true;
            this.chkFixed.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkFixed.Location = new System.Drawing.Point(10, 97);
            this.chkFixed.Name = "chkFixed";
            this.chkFixed.Size = new System.Drawing.Size(155, 16);
            this.chkFixed.TabIndex = 4;
            this.chkFixed.Text = "바닥 고정조건";
            this.chkFixed.UseVisualStyleBackColor = true;
            // 
            // rdoDamping
            // 
            this.rdoDamping.AutoSize = true;
            this.rdoDamping.Location = new System.Drawing.Point(10, 71);
            this.rdoDamping.Name = "rdoDamping";
            this.rdoDamping.Size = new System.Drawing.Size(131, 16);
            this.rdoDamping.TabIndex = 1;
            this.rdoDamping.Text = "점성경계";
            this.rdoDamping.UseVisualStyleBackColor = true;
            this.rdoDamping.Click += new System.EventHandler(this.OnClickRdoBoundary);
            // 
            // lblElastic
            // 
            this.lblElastic.AutoSize = true;
            this.lblElastic.Location = new System.Drawing.Point(9, 46);
            this.lblElastic.Name = "lblElastic";
            this.lblElastic.Size = new System.Drawing.Size(167, 12);
            this.lblElastic.TabIndex = 2;
            this.lblElastic.Text = "탄성계수 추정계수 α";
            // 
            // edtElastic
            // 
            this.edtElastic.Location = new System.Drawing.Point(202, 42);
            this.edtElastic.Name = "edtElastic";
            this.edtElastic.Size = new System.Drawing.Size(55, 21);
            this.edtElastic.TabIndex = 3;
            this.edtElastic.Text = "1";
            this.edtElastic.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edtElastic.TransValue = false;
            this.edtElastic.UnitType = gdbAdapter.D_UNITSYS._NONE;
            this.edtElastic.UnitValue = 1D;
            this.edtElastic.valueTypeDouble = true;
            // 
            // rdoElastic
            // 
            this.rdoElastic.AutoSize = true;
            this.rdoElastic.Checked = true;
            this.rdoElastic.Location = new System.Drawing.Point(10, 20);
            this.rdoElastic.Name = "rdoElastic";
            this.rdoElastic.Size = new System.Drawing.Size(119, 16);
            this.rdoElastic.TabIndex = 0;
            this.rdoElastic.TabStop = true;
            this.rdoElastic.Text = "탄성경계";
            this.rdoElastic.UseVisualStyleBackColor = true;
            this.rdoElastic.Click += new System.EventHandler(this.OnClickRdoBoundary);
            // 
            // grpMesh
            // 
            this.grpMesh.Controls.Add(this.btnMesh);
            this.grpMesh.Location = new System.Drawing.Point(13, 13);
            this.grpMesh.Name = "grpMesh";
            this.grpMesh.Size = new System.Drawing.Size(267, 52);
            this.grpMesh.TabIndex = 0;
            this.grpMesh.TabStop = false;
            this.grpMesh.Text = "요소망세트 이름";
            // 
            // btnMesh
            // 
            this.btnMesh.Location = new System.Drawing.Point(238, 19);
            this.btnMesh.Name = "btnMesh";
            this.btnMesh.Size = new System.Drawing.Size(23, 23);
            this.btnMesh.TabIndex = 1;
            this.btnMesh.Text = "...";
            this.btnMesh.UseVisualStyleBackColor = true;
            // 
            // AutoBoundaryElemForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(292, 261);
            this.Controls.Add(this.grpMesh);
            this.Controls.Add(this.grpData);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.selectButton1);
            this.Name = "AutoBoundaryElemForm";
            this.Text = "경계요소 자동생성";
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequested);
            this.Load += new System.EventHandler(this.OnLoadForm);
            this.grpData.ResumeLayout(false);
            this.grpData.PerformLayout();
            this.grpMesh.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		public AutoBoundaryElemForm() :base()
		{
			//
			// Windows 폼 디자이너 지원에 필요합니다.
			//
			InitializeComponent();
            InitCustomCtrl();
            InitHandler();
            ApplyLanguage();
        }

		/// <summary>
		/// The finalizer runs on the finalizer thread, after the form is gone, so this unsubscribe
		/// is not timed with closing the dialog.
		/// </summary>
		~AutoBoundaryElemForm()
		{
            FreeHandler();
		}

        protected override void ApplyLanguage()
        {
            selectButton1.Text = TM._LS("IDS_SELECT_MESH_SET");           
            btnCancel.Text = TM._LS("IDS_CANCEL");
            btnOK.Text = TM._LS("IDS_OK");
            grpData.Text = TM._LS("IDS_DYNA_AUTOBOUNDARYELEM_DATA");
            chkFixed.Text = TM._LS("IDS_DYNA_AUTOBOUNDARYELEM_FIXED");
            rdoDamping.Text = TM._LS("IDS_DYNA_AUTOBOUNDARYELEM_DAMPING");
            lblElastic.Text = TM._LS("IDS_DYNA_AUTOBOUNDARYELEM_ELASTIC_FACTOR");           
            rdoElastic.Text = TM._LS("IDS_DYNA_AUTOBOUNDARYELEM_ELASTIC");
            grpMesh.Text = TM._LS("IDS_DYNA_AUTOBOUNDARYELEM_MESH");
            this.Text = TM._LS("IDS_DYNA_AUTOBOUNDARYELEM");
        }

		public override void InitCtrls()
		{
            cmbMeshSet.Initialize();

            DBAdapter dbAdp = DBAdapter.GetDocPoint();
            // The combo text is preset to the name returned by GetNewMeshSet, so OK writes into
            // that set unless the user picks or types another.
            cmbMeshSet.Text = dbAdp.meshAdapter.GetNewMeshSet();

            // Matches the enabled state to the radios at load; OnClickRdoBoundary keeps it in step
            // afterwards.
            edtElastic.Enabled = rdoElastic.Checked;
		}

		public override void Data2Dlg()
		{
			
		}

		public override bool Dlg2Data()
		{
			return true;
        }

        private void InitCustomCtrl()
        {
            // The mesh set combo is built here rather than in InitializeComponent, so it must be
            // added to grpMesh before InitCtrls calls Initialize on it at load time.
            cmbMeshSet = new MeshSetComboBox();
            grpMesh.SuspendLayout();
            SuspendLayout();
            grpMesh.Controls.Add(cmbMeshSet);
            cmbMeshSet.DisplayMember = "strValue";
            cmbMeshSet.DropDownHeight = 200;
            cmbMeshSet.FormattingEnabled = true;
            cmbMeshSet.IntegralHeight = false;
            cmbMeshSet.Location = new System.Drawing.Point(7, 21);
            cmbMeshSet.Name = "cmbMeshSet";
            cmbMeshSet.Size = new System.Drawing.Size(225, 20);
            cmbMeshSet.TabIndex = 0;
            cmbMeshSet.ValueMember = "Key";
            cmbMeshSet.AllowConnectView = false;
            grpMesh.ResumeLayout(false);
            ResumeLayout(false);
        }

        private void InitHandler()
        {
            // Wired in code, not by the designer, so FreeHandler must remove the same handler.
            btnMesh.Click += new System.EventHandler(btnMesh_Click);
        }

        private void FreeHandler()
        {
            btnMesh.Click -= new System.EventHandler(btnMesh_Click);
        }

        private void OnLoadForm(object sender, EventArgs e)
        {
            InitCtrls();
        }

        private void btnMesh_Click(object sender, EventArgs e)
        {
            DBAdapter dAdp = DBAdapter.GetDocPoint();
            // Opens mesh set management through the command manager with no arguments.
            dAdp.CtrlManager.CommandExecute("meshset", null, null);
        }

        private void OnClickRdoBoundary(object sender, EventArgs e)
        {
            edtElastic.Enabled = rdoElastic.Checked;
        }

        private void OnClickBtnOK(Object sender, EventArgs e)
        {
            DBAdapter dbAdp = DBAdapter.GetDocPoint();

            // Without a connected document nothing is created and the dialog stays open, for OK
            // and for help alike.
            if (!dbAdp.isConnectDB())
                return;

            // Selection Data
            List<uint> ssetKeys = selectButton1.GetSelectedKeyList();

            // The flag is 0 when the elastic radio is checked and 1 otherwise, so it tracks
            // rdoDamping only because the two radios share grpData and exactly one is checked.
            int nFactor = rdoElastic.Checked ? 0 : 1;
            // The factor is read even for viscous boundaries, where the edit box is disabled; it
            // is still passed on with whatever value it last held.
            double dElastic = edtElastic.GetValue();
            string strMesh = cmbMeshSet.Text;

            // The dialog closes with OK only when the spring creation reports success; on false it
            // stays open so the input can be changed and retried.
            if (dbAdp.meshAdapter.AddDynamicBoundarySpring(strMesh, ssetKeys, nFactor, dElastic, chkFixed.Checked))
            {
                this.DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void OnClickBtnCancel(Object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            Close();
        }

        private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            DBAdapter dbAdp = DBAdapter.GetDocPoint();

            if (!dbAdp.isConnectDB())
                return;

            FormMainBase pForm = dbAdp.CtrlManager.FormMain;

            if (pForm != null)
                pForm.ExecuteOnlineHelp(sender, hlpevent);
        }
    } // end class
} // end namespace
