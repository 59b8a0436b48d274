namespace TortaBex
{
    partial class ElemOutsetForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ElemOutsetForm));
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblName = new System.Windows.Forms.Label();
            this.grpGroup = new System.Windows.Forms.GroupBox();
            this.cmbMeshSet = new GTS2D_adp.MeshSetComboBox(this.components);
            this.btnSelect = new GTS2D_adp.SelectButton();
            this.lblElemType = new System.Windows.Forms.Label();
            this.cmbSelectMethod = new MLib.MComboBoxStrNData(this.components);
            this.lblSelectMethod = new System.Windows.Forms.Label();
            this.cmbElemType = new MLib.MComboBoxStrNData(this.components);
            this.grpTime = new System.Windows.Forms.GroupBox();
            this.grpYaxis = new System.Windows.Forms.GroupBox();
            this.lblResultCompY = new System.Windows.Forms.Label();
            this.cmbResultCompY = new MLib.MComboBoxStrNData(this.components);
            this.grpXaxis = new System.Windows.Forms.GroupBox();
            this.rdoStrain = new System.Windows.Forms.RadioButton();
            this.rdoTime = new System.Windows.Forms.RadioButton();
            this.lblResultCompX = new System.Windows.Forms.Label();
            this.cmbResultCompX = new MLib.MComboBoxStrNData(this.components);
            this.chkTimeOut = new System.Windows.Forms.CheckBox();
            this.grpElemOutset = new System.Windows.Forms.GroupBox();
            this.lstOutset = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnModify = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.chkVersion = new System.Windows.Forms.CheckBox();
            this.grpGroup.SuspendLayout();
            this.grpTime.SuspendLayout();
            this.grpYaxis.SuspendLayout();
            this.grpXaxis.SuspendLayout();
            this.grpElemOutset.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(60, 12);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(220, 21);
            this.txtName.TabIndex = 1;
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(12, 17);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(29, 12);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "이름";
            // 
            // grpGroup
            // 
            this.grpGroup.Controls.Add(this.cmbMeshSet);
            this.grpGroup.Controls.Add(this.btnSelect);
            this.grpGroup.Controls.Add(this.lblElemType);
            this.grpGroup.Controls.Add(this.cmbSelectMethod);
            this.grpGroup.Controls.Add(this.lblSelectMethod);
            this.grpGroup.Controls.Add(this.cmbElemType);
            this.grpGroup.Location = new System.Drawing.Point(12, 39);
            this.grpGroup.Name = "grpGroup";
            this.grpGroup.Size = new System.Drawing.Size(268, 107);
            this.grpGroup.TabIndex = 2;
            this.grpGroup.TabStop = false;
            this.grpGroup.Text = "요소선택";
            // 
            // cmbMeshSet
            // 
            this.cmbMeshSet.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMeshSet.FormattingEnabled = true;
            this.cmbMeshSet.IsMeasuring = true;
            this.cmbMeshSet.Location = new System.Drawing.Point(6, 77);
            this.cmbMeshSet.Name = "cmbMeshSet";
            this.cmbMeshSet.Size = new System.Drawing.Size(256, 20);
            this.cmbMeshSet.TabIndex = 5;
            this.cmbMeshSet.SelectedIndexChanged += new System.EventHandler(this.OnSelectedIndexChangedCmbMeshSet);
            // 
            // btnSelect
            // 
            this.btnSelect.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnSelect.Checked = true;
            this.btnSelect.GroupControl = null;
            this.btnSelect.GroupMode = true;
            this.btnSelect.Image = ((System.Drawing.Image)(resources.GetObject("btnSelect.Image")));
            this.btnSelect.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSelect.InActiveForm = true;
            this.btnSelect.Location = new System.Drawing.Point(6, 74);
            this.btnSelect.MultiSelectionMode = true;
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.OrgText = "";
            this.btnSelect.SelectMode = true;
            this.btnSelect.SelectType = GTS2D_adp.SelectType._ELEMENT;
            this.btnSelect.Size = new System.Drawing.Size(256, 22);
            this.btnSelect.TabIndex = 4;
            this.btnSelect.TabStop = true;
            this.btnSelect.Text = "IDS_ADP_SELECBTN_SELC_NAME_";
            this.btnSelect.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSelect.UseVisualStyleBackColor = true;
            // 
            // lblElemType
            // 
            this.lblElemType.AutoSize = true;
            this.lblElemType.Location = new System.Drawing.Point(6, 24);
            this.lblElemType.Name = "lblElemType";
            this.lblElemType.Size = new System.Drawing.Size(53, 12);
            this.lblElemType.TabIndex = 0;
            this.lblElemType.Text = "요소종류";
            // 
            // cmbSelectMethod
            // 
            this.cmbSelectMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSelectMethod.FormattingEnabled = true;
            this.cmbSelectMethod.IsMeasuring = true;
            this.cmbSelectMethod.Location = new System.Drawing.Point(80, 46);
            this.cmbSelectMethod.Name = "cmbSelectMethod";
            this.cmbSelectMethod.Size = new System.Drawing.Size(182, 20);
            this.cmbSelectMethod.TabIndex = 3;
            this.cmbSelectMethod.SelectedIndexChanged += new System.EventHandler(this.OnSelectedIndexChangedCmbSelectMethod);
            // 
            // lblSelectMethod
            // 
            this.lblSelectMethod.AutoSize = true;
            this.lblSelectMethod.Location = new System.Drawing.Point(6, 50);
            this.lblSelectMethod.Name = "lblSelectMethod";
            this.lblSelectMethod.Size = new System.Drawing.Size(53, 12);
            this.lblSelectMethod.TabIndex = 2;
            this.lblSelectMethod.Text = "선택방법";
            // 
            // cmbElemType
            // 
            this.cmbElemType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbElemType.FormattingEnabled = true;
            this.cmbElemType.IsMeasuring = true;
            this.cmbElemType.Location = new System.Drawing.Point(80, 20);
            this.cmbElemType.Name = "cmbElemType";
            this.cmbElemType.Size = new System.Drawing.Size(182, 20);
            this.cmbElemType.TabIndex = 1;
            this.cmbElemType.SelectedIndexChanged += new System.EventHandler(this.OnSelectedIndexChangedCmbElemType);
            // 
            // grpTime
            // 
            this.grpTime.Controls.Add(this.chkVersion);
            this.grpTime.Controls.Add(this.grpYaxis);
            this.grpTime.Controls.Add(this.grpXaxis);
            this.grpTime.Controls.Add(this.chkTimeOut);
            this.grpTime.Location = new System.Drawing.Point(12, 152);
            this.grpTime.Name = "grpTime";
            this.grpTime.Size = new System.Drawing.Size(268, 179);
            this.grpTime.TabIndex = 3;
            this.grpTime.TabStop = false;
            // 
            // grpYaxis
            // 
            this.grpYaxis.Controls.Add(this.lblResultCompY);
            this.grpYaxis.Controls.Add(this.cmbResultCompY);
            this.grpYaxis.Location = new System.Drawing.Point(7, 125);
            this.grpYaxis.Name = "grpYaxis";
            this.grpYaxis.Size = new System.Drawing.Size(255, 48);
            this.grpYaxis.TabIndex = 2;
            this.grpYaxis.TabStop = false;
            this.grpYaxis.Text = "Y축";
            // 
            // lblResultCompY
            // 
            this.lblResultCompY.AutoSize = true;
            this.lblResultCompY.Location = new System.Drawing.Point(6, 23);
            this.lblResultCompY.Name = "lblResultCompY";
            this.lblResultCompY.Size = new System.Drawing.Size(53, 12);
            this.lblResultCompY.TabIndex = 0;
            this.lblResultCompY.Text = "결과성분";
            // 
            // cmbResultCompY
            // 
            this.cmbResultCompY.DropDownHeight = 300;
            this.cmbResultCompY.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbResultCompY.FormattingEnabled = true;
            this.cmbResultCompY.IntegralHeight = false;
            this.cmbResultCompY.IsMeasuring = true;
            this.cmbResultCompY.Location = new System.Drawing.Point(73, 20);
            this.cmbResultCompY.Name = "cmbResultCompY";
            this.cmbResultCompY.Size = new System.Drawing.Size(176, 20);
            this.cmbResultCompY.TabIndex = 1;
            // 
            // grpXaxis
            // 
            this.grpXaxis.Controls.Add(this.rdoStrain);
            this.grpXaxis.Controls.Add(this.rdoTime);
            this.grpXaxis.Controls.Add(this.lblResultCompX);
            this.grpXaxis.Controls.Add(this.cmbResultCompX);
            this.grpXaxis.Location = new System.Drawing.Point(6, 45);
            this.grpXaxis.Name = "grpXaxis";
            this.grpXaxis.Size = new System.Drawing.Size(255, 74);
            this.grpXaxis.TabIndex = 1;
            this.grpXaxis.TabStop = false;
            this.grpXaxis.Text = "X축";
            // 
            // rdoStrain
            // 
            this.rdoStrain.AutoSize = true;
            this.rdoStrain.Location = new System.Drawing.Point(73, 20);
            this.rdoStrain.Name = "rdoStrain";
            this.rdoStrain.Size = new System.Drawing.Size(71, 16);
            this.rdoStrain.TabIndex = 1;
            this.rdoStrain.Text = "해석결과";
            this.rdoStrain.UseVisualStyleBackColor = true;
            this.rdoStrain.Click += new System.EventHandler(this.OnClickedRdoResultTypeX);
            // 
            // rdoTime
            // 
            this.rdoTime.AutoSize = true;
            this.rdoTime.Checked = true;
            this.rdoTime.Location = new System.Drawing.Point(7, 20);
            this.rdoTime.Name = "rdoTime";
            this.rdoTime.Size = new System.Drawing.Size(47, 16);
            this.rdoTime.TabIndex = 0;
            this.rdoTime.TabStop = true;
            this.rdoTime.Text = "시간";
            this.rdoTime.UseVisualStyleBackColor = true;
            this.rdoTime.Click += new System.EventHandler(this.OnClickedRdoResultTypeX);
            // 
            // lblResultCompX
            // 
            this.lblResultCompX.AutoSize = true;
            this.lblResultCompX.Location = new System.Drawing.Point(6, 49);
            this.lblResultCompX.Name = "lblResultCompX";
            this.lblResultCompX.Size = new System.Drawing.Size(53, 12);
            this.lblResultCompX.TabIndex = 2;
            this.lblResultCompX.Text = "결과성분";
            // 
            // cmbResultCompX
            // 
            this.cmbResultCompX.DropDownHeight = 300;
            this.cmbResultCompX.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbResultCompX.FormattingEnabled = true;
            this.cmbResultCompX.IntegralHeight = false;
            this.cmbResultCompX.IsMeasuring = true;
            this.cmbResultCompX.Location = new System.Drawing.Point(73, 46);
            this.cmbResultCompX.Name = "cmbResultCompX";
            this.cmbResultCompX.Size = new System.Drawing.Size(176, 20);
            this.cmbResultCompX.TabIndex = 3;
            // 
            // chkTimeOut
            // 
            this.chkTimeOut.AutoSize = true;
            this.chkTimeOut.Location = new System.Drawing.Point(6, 0);
            this.chkTimeOut.Name = "chkTimeOut";
            this.chkTimeOut.Size = new System.Drawing.Size(118, 16);
            this.chkTimeOut.TabIndex = 0;
            this.chkTimeOut.Text = "시간력/이력 출력";
            this.chkTimeOut.UseVisualStyleBackColor = true;
            this.chkTimeOut.Click += new System.EventHandler(this.OnClickedChkTimeOut);
            // 
            // grpElemOutset
            // 
            this.grpElemOutset.Controls.Add(this.lstOutset);
            this.grpElemOutset.Controls.Add(this.btnDelete);
            this.grpElemOutset.Controls.Add(this.btnModify);
            this.grpElemOutset.Controls.Add(this.btnAdd);
            this.grpElemOutset.Location = new System.Drawing.Point(12, 337);
            this.grpElemOutset.Name = "grpElemOutset";
            this.grpElemOutset.Size = new System.Drawing.Size(268, 257);
            this.grpElemOutset.TabIndex = 4;
            this.grpElemOutset.TabStop = false;
            this.grpElemOutset.Text = "출력요소세트";
            // 
            // lstOutset
            // 
            this.lstOutset.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.lstOutset.FullRowSelect = true;
            this.lstOutset.GridLines = true;
            this.lstOutset.HideSelection = false;
            this.lstOutset.Location = new System.Drawing.Point(8, 50);
            this.lstOutset.Name = "lstOutset";
            this.lstOutset.ShowItemToolTips = true;
            this.lstOutset.Size = new System.Drawing.Size(254, 201);
            this.lstOutset.TabIndex = 3;
            this.lstOutset.UseCompatibleStateImageBehavior = false;
            this.lstOutset.View = System.Windows.Forms.View.Details;
            this.lstOutset.SelectedIndexChanged += new System.EventHandler(this.OnSelectedIndexChangedLstOutset);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "이름";
            this.columnHeader1.Width = 149;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "결과";
            this.columnHeader2.Width = 80;
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(182, 21);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(80, 23);
            this.btnDelete.TabIndex = 2;
            this.btnDelete.Text = "삭제";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.OnClickedBtnDelete);
            // 
            // btnModify
            // 
            this.btnModify.Location = new System.Drawing.Point(95, 21);
            this.btnModify.Name = "btnModify";
            this.btnModify.Size = new System.Drawing.Size(80, 23);
            this.btnModify.TabIndex = 1;
            this.btnModify.Text = "수정";
            this.btnModify.UseVisualStyleBackColor = true;
            this.btnModify.Click += new System.EventHandler(this.OnClickedBtnModify);
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(8, 21);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(80, 23);
            this.btnAdd.TabIndex = 0;
            this.btnAdd.Text = "추가";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.OnClickedBtnAdd);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(205, 600);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 5;
            this.btnClose.Text = "닫기";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.OnClickedBtnClose);
            // 
            // chkVersion
            // 
            this.chkVersion.AutoSize = true;
            this.chkVersion.Location = new System.Drawing.Point(15, 23);
            this.chkVersion.Name = "chkVersion";
            this.chkVersion.Size = new System.Drawing.Size(118, 16);
            this.chkVersion.TabIndex = 3;
            this.chkVersion.Text = "V730 이후를 이용";
            this.chkVersion.UseVisualStyleBackColor = true;
            this.chkVersion.Click += new System.EventHandler(this.OnClickedChkVersion);
            // 
            // ElemOutsetForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(292, 635);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.grpElemOutset);
            this.Controls.Add(this.grpTime);
            this.Controls.Add(this.grpGroup);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblName);
            this.Name = "ElemOutsetForm";
            this.Text = "출력요소세트";
            this.Load += new System.EventHandler(this.OnLoadForm);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.OnClosedForm);
            this.grpGroup.ResumeLayout(false);
            this.grpGroup.PerformLayout();
            this.grpTime.ResumeLayout(false);
            this.grpTime.PerformLayout();
            this.grpYaxis.ResumeLayout(false);
            this.grpYaxis.PerformLayout();
            this.grpXaxis.ResumeLayout(false);
            this.grpXaxis.PerformLayout();
            this.grpElemOutset.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.GroupBox grpGroup;
        private GTS2D_adp.SelectButton btnSelect;
        private MLib.MComboBoxStrNData cmbElemType;
        private MLib.MComboBoxStrNData cmbSelectMethod;
        private System.Windows.Forms.Label lblSelectMethod;
        private System.Windows.Forms.Label lblElemType;
        private System.Windows.Forms.GroupBox grpTime;
        private System.Windows.Forms.CheckBox chkTimeOut;
        private System.Windows.Forms.GroupBox grpXaxis;
        private MLib.MComboBoxStrNData cmbResultCompX;
        private System.Windows.Forms.GroupBox grpYaxis;
        private System.Windows.Forms.Label lblResultCompY;
        private MLib.MComboBoxStrNData cmbResultCompY;
        private System.Windows.Forms.Label lblResultCompX;
        private System.Windows.Forms.GroupBox grpElemOutset;
        private System.Windows.Forms.ListView lstOutset;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnModify;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.RadioButton rdoStrain;
        private System.Windows.Forms.RadioButton rdoTime;
        private GTS2D_adp.MeshSetComboBox cmbMeshSet;
        private System.Windows.Forms.CheckBox chkVersion;
    }
}
