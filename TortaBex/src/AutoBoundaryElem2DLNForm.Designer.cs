namespace TortaBex
{
    partial class AutoBoundaryElem2DLNForm
    {
        /// <summary> 
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form 디자이너에서 생성한 코드

        /// <summary> 
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AutoBoundaryElem2DLNForm));
            this.grp2DLNElemName = new System.Windows.Forms.GroupBox();
            this.btnMeshSet = new System.Windows.Forms.Button();
            this.grpTransFBndr = new System.Windows.Forms.GroupBox();
            this.chkAnalModelR = new System.Windows.Forms.CheckBox();
            this.chkAnalModelL = new System.Windows.Forms.CheckBox();
            this.chkFreeSoilDamper = new System.Windows.Forms.CheckBox();
            this.chkBtmDZ = new System.Windows.Forms.CheckBox();
            this.chkBtmViscBndr = new System.Windows.Forms.CheckBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SelBtnMeshSet = new GTS2D_adp.SelectButton();
            this.grpViscBndr = new System.Windows.Forms.GroupBox();
            this.grpBtmSppt = new System.Windows.Forms.GroupBox();
            this.chkBtmDX = new System.Windows.Forms.CheckBox();
            this.grp2DLNElemName.SuspendLayout();
            this.grpTransFBndr.SuspendLayout();
            this.grpViscBndr.SuspendLayout();
            this.grpBtmSppt.SuspendLayout();
            this.SuspendLayout();
            // 
            // grp2DLNElemName
            // 
            this.grp2DLNElemName.Controls.Add(this.btnMeshSet);
            this.grp2DLNElemName.Location = new System.Drawing.Point(12, 12);
            this.grp2DLNElemName.Name = "grp2DLNElemName";
            this.grp2DLNElemName.Size = new System.Drawing.Size(392, 48);
            this.grp2DLNElemName.TabIndex = 0;
            this.grp2DLNElemName.TabStop = false;
            this.grp2DLNElemName.Text = "요소망세트 이름";
            // 
            // btnMeshSet
            // 
            this.btnMeshSet.Location = new System.Drawing.Point(346, 17);
            this.btnMeshSet.Name = "btnMeshSet";
            this.btnMeshSet.Size = new System.Drawing.Size(37, 23);
            this.btnMeshSet.TabIndex = 1;
            this.btnMeshSet.Text = "..";
            this.btnMeshSet.UseVisualStyleBackColor = true;
            // 
            // grpTransFBndr
            // 
            this.grpTransFBndr.Controls.Add(this.chkAnalModelR);
            this.grpTransFBndr.Controls.Add(this.chkAnalModelL);
            this.grpTransFBndr.Location = new System.Drawing.Point(12, 64);
            this.grpTransFBndr.Name = "grpTransFBndr";
            this.grpTransFBndr.Size = new System.Drawing.Size(392, 46);
            this.grpTransFBndr.TabIndex = 1;
            this.grpTransFBndr.TabStop = false;
            this.grpTransFBndr.Text = "전달경계";
            // 
            // chkAnalModelR
            // 
            this.chkAnalModelR.AutoSize = true;
            this.chkAnalModelR.Checked = true;
            this.chkAnalModelR.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAnalModelR.Location = new System.Drawing.Point(205, 20);
            this.chkAnalModelR.Name = "chkAnalModelR";
            this.chkAnalModelR.Size = new System.Drawing.Size(112, 16);
            this.chkAnalModelR.TabIndex = 1;
            this.chkAnalModelR.Text = "해석모델의 우측";
            this.chkAnalModelR.UseVisualStyleBackColor = true;
            // 
            // chkAnalModelL
            // 
            this.chkAnalModelL.AutoSize = true;
            this.chkAnalModelL.Checked = true;
            this.chkAnalModelL.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAnalModelL.Location = new System.Drawing.Point(9, 20);
            this.chkAnalModelL.Name = "chkAnalModelL";
            this.chkAnalModelL.Size = new System.Drawing.Size(112, 16);
            this.chkAnalModelL.TabIndex = 0;
            this.chkAnalModelL.Text = "해석모델의 좌측";
            this.chkAnalModelL.UseVisualStyleBackColor = true;
            // 
            // chkFreeSoilDamper
            // 
            this.chkFreeSoilDamper.AutoSize = true;
            this.chkFreeSoilDamper.Checked = true;
            this.chkFreeSoilDamper.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkFreeSoilDamper.Location = new System.Drawing.Point(205, 20);
            this.chkFreeSoilDamper.Name = "chkFreeSoilDamper";
            this.chkFreeSoilDamper.Size = new System.Drawing.Size(124, 16);
            this.chkFreeSoilDamper.TabIndex = 2;
            this.chkFreeSoilDamper.Text = "자유지반댐퍼 고려";
            this.chkFreeSoilDamper.UseVisualStyleBackColor = true;
            // 
            // chkBtmDZ
            // 
            this.chkBtmDZ.AutoSize = true;
            this.chkBtmDZ.Checked = true;
            this.chkBtmDZ.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkBtmDZ.Location = new System.Drawing.Point(205, 20);
            this.chkBtmDZ.Name = "chkBtmDZ";
            this.chkBtmDZ.Size = new System.Drawing.Size(40, 16);
            this.chkBtmDZ.TabIndex = 4;
            this.chkBtmDZ.Text = "DZ";
            this.chkBtmDZ.UseVisualStyleBackColor = true;
            // 
            // chkBtmViscBndr
            // 
            this.chkBtmViscBndr.AutoSize = true;
            this.chkBtmViscBndr.Checked = true;
            this.chkBtmViscBndr.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkBtmViscBndr.Location = new System.Drawing.Point(9, 20);
            this.chkBtmViscBndr.Name = "chkBtmViscBndr";
            this.chkBtmViscBndr.Size = new System.Drawing.Size(100, 16);
            this.chkBtmViscBndr.TabIndex = 5;
            this.chkBtmViscBndr.Text = "바닥 점성경계";
            this.chkBtmViscBndr.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(199, 263);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(100, 23);
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = "확인";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(304, 263);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 23);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "취소";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // SelBtnMeshSet
            // 
            this.SelBtnMeshSet.Appearance = System.Windows.Forms.Appearance.Button;
            this.SelBtnMeshSet.Checked = true;
            this.SelBtnMeshSet.GroupControl = null;
            this.SelBtnMeshSet.GroupMode = true;
            this.SelBtnMeshSet.Image = ((System.Drawing.Image)(resources.GetObject("SelBtnMeshSet.Image")));
            this.SelBtnMeshSet.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.SelBtnMeshSet.InActiveForm = true;
            this.SelBtnMeshSet.Location = new System.Drawing.Point(12, 229);
            this.SelBtnMeshSet.MultiSelectionMode = true;
            this.SelBtnMeshSet.Name = "SelBtnMeshSet";
            this.SelBtnMeshSet.OrgText = "";
            this.SelBtnMeshSet.SelectMode = true;
            this.SelBtnMeshSet.SelectType = GTS2D_adp.SelectType._MESH;
            this.SelBtnMeshSet.Size = new System.Drawing.Size(392, 28);
            this.SelBtnMeshSet.TabIndex = 8;
            this.SelBtnMeshSet.TabStop = true;
            this.SelBtnMeshSet.Text = "IDS_ADP_SELECBTN_SELC_NAME_";
            this.SelBtnMeshSet.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.SelBtnMeshSet.UseVisualStyleBackColor = true;
            // 
            // grpViscBndr
            // 
            this.grpViscBndr.Controls.Add(this.chkFreeSoilDamper);
            this.grpViscBndr.Controls.Add(this.chkBtmViscBndr);
            this.grpViscBndr.Location = new System.Drawing.Point(12, 114);
            this.grpViscBndr.Name = "grpViscBndr";
            this.grpViscBndr.Size = new System.Drawing.Size(392, 49);
            this.grpViscBndr.TabIndex = 9;
            this.grpViscBndr.TabStop = false;
            this.grpViscBndr.Text = "점성경계";
            // 
            // grpBtmSppt
            // 
            this.grpBtmSppt.Controls.Add(this.chkBtmDX);
            this.grpBtmSppt.Controls.Add(this.chkBtmDZ);
            this.grpBtmSppt.Location = new System.Drawing.Point(12, 172);
            this.grpBtmSppt.Name = "grpBtmSppt";
            this.grpBtmSppt.Size = new System.Drawing.Size(392, 44);
            this.grpBtmSppt.TabIndex = 10;
            this.grpBtmSppt.TabStop = false;
            this.grpBtmSppt.Text = "바닥면 구속조건 경계";
            // 
            // chkBtmDX
            // 
            this.chkBtmDX.AutoSize = true;
            this.chkBtmDX.Checked = true;
            this.chkBtmDX.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkBtmDX.Location = new System.Drawing.Point(9, 20);
            this.chkBtmDX.Name = "chkBtmDX";
            this.chkBtmDX.Size = new System.Drawing.Size(40, 16);
            this.chkBtmDX.TabIndex = 5;
            this.chkBtmDX.Text = "DX";
            this.chkBtmDX.UseVisualStyleBackColor = true;
            // 
            // AutoBoundaryElem2DLNForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(419, 304);
            this.Controls.Add(this.grpBtmSppt);
            this.Controls.Add(this.grpViscBndr);
            this.Controls.Add(this.SelBtnMeshSet);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.grpTransFBndr);
            this.Controls.Add(this.grp2DLNElemName);
            this.Name = "AutoBoundaryElem2DLNForm";
            this.Text = "2D등가 경계요소 자동생성";
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequested);
            this.grp2DLNElemName.ResumeLayout(false);
            this.grpTransFBndr.ResumeLayout(false);
            this.grpTransFBndr.PerformLayout();
            this.grpViscBndr.ResumeLayout(false);
            this.grpViscBndr.PerformLayout();
            this.grpBtmSppt.ResumeLayout(false);
            this.grpBtmSppt.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grp2DLNElemName;
        private System.Windows.Forms.GroupBox grpTransFBndr;
        private System.Windows.Forms.CheckBox chkAnalModelR;
        private System.Windows.Forms.CheckBox chkAnalModelL;
        private System.Windows.Forms.CheckBox chkFreeSoilDamper;
        private System.Windows.Forms.CheckBox chkBtmDZ;
        private System.Windows.Forms.CheckBox chkBtmViscBndr;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private GTS2D_adp.MeshSetComboBox cmbMeshSet;
        private System.Windows.Forms.Button btnMeshSet;
        private GTS2D_adp.SelectButton SelBtnMeshSet;
        private System.Windows.Forms.GroupBox grpViscBndr;
        private System.Windows.Forms.GroupBox grpBtmSppt;
        private System.Windows.Forms.CheckBox chkBtmDX;

    }
}
