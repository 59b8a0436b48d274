namespace TortaBex
{
    partial class THResultFuncForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(THResultFuncForm));
            this.grpFuncType = new System.Windows.Forms.GroupBox();
            this.cmbFuncType = new MLib.MComboBoxStrNData(this.components);
            this.grpFuncData = new System.Windows.Forms.GroupBox();
            this.cmbTHSet = new GTS2D_adp.THSetComboBox(this.components);
            this.txtSelID = new System.Windows.Forms.TextBox();
            this.panel = new System.Windows.Forms.Panel();
            this.btnSelect = new GTS2D_adp.SelectButton();
            this.lblName = new System.Windows.Forms.Label();
            this.grpAcas = new System.Windows.Forms.GroupBox();
            this.lstTset = new System.Windows.Forms.ListView();
            this.clmName = new System.Windows.Forms.ColumnHeader();
            this.clmResType = new System.Windows.Forms.ColumnHeader();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnModify = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.grpFuncType.SuspendLayout();
            this.grpFuncData.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpFuncType
            // 
            this.grpFuncType.Controls.Add(this.cmbFuncType);
            this.grpFuncType.Location = new System.Drawing.Point(12, 69);
            this.grpFuncType.Name = "grpFuncType";
            this.grpFuncType.Size = new System.Drawing.Size(295, 51);
            this.grpFuncType.TabIndex = 1;
            this.grpFuncType.TabStop = false;
            this.grpFuncType.Text = "함수종류";
            // 
            // cmbFuncType
            // 
            this.cmbFuncType.DisplayMember = "strValue";
            this.cmbFuncType.DropDownHeight = 200;
            this.cmbFuncType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFuncType.FormattingEnabled = true;
            this.cmbFuncType.IntegralHeight = false;
            this.cmbFuncType.IsMeasuring = true;
            this.cmbFuncType.Location = new System.Drawing.Point(7, 21);
            this.cmbFuncType.Name = "cmbFuncType";
            this.cmbFuncType.Size = new System.Drawing.Size(279, 20);
            this.cmbFuncType.TabIndex = 0;
            this.cmbFuncType.ValueMember = "Key";
            this.cmbFuncType.SelectedIndexChanged += new System.EventHandler(this.OnSelchangeCmbFuncType);
            // 
            // grpFuncData
            // 
            this.grpFuncData.Controls.Add(this.cmbTHSet);
            this.grpFuncData.Controls.Add(this.txtSelID);
            this.grpFuncData.Controls.Add(this.panel);
            this.grpFuncData.Controls.Add(this.btnSelect);
            this.grpFuncData.Controls.Add(this.lblName);
            this.grpFuncData.Location = new System.Drawing.Point(12, 127);
            this.grpFuncData.Name = "grpFuncData";
            this.grpFuncData.Size = new System.Drawing.Size(295, 376);
            this.grpFuncData.TabIndex = 2;
            this.grpFuncData.TabStop = false;
            this.grpFuncData.Text = "함수 데이터";
            // 
            // cmbTHSet
            // 
            this.cmbTHSet.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbTHSet.ForeColor = System.Drawing.Color.DodgerBlue;
            this.cmbTHSet.FormattingEnabled = true;
            this.cmbTHSet.IsMeasuring = true;
            this.cmbTHSet.ItemHeight = 12;
            this.cmbTHSet.Location = new System.Drawing.Point(9, 43);
            this.cmbTHSet.Name = "cmbTHSet";
            this.cmbTHSet.NewItemColor = System.Drawing.Color.DodgerBlue;
            this.cmbTHSet.Size = new System.Drawing.Size(277, 18);
            this.cmbTHSet.TabIndex = 5;
            // 
            // txtSelID
            // 
            this.txtSelID.Location = new System.Drawing.Point(9, 100);
            this.txtSelID.Multiline = true;
            this.txtSelID.Name = "txtSelID";
            this.txtSelID.ReadOnly = true;
            this.txtSelID.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtSelID.Size = new System.Drawing.Size(277, 50);
            this.txtSelID.TabIndex = 3;
            // 
            // panel
            // 
            this.panel.Location = new System.Drawing.Point(5, 155);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(284, 217);
            this.panel.TabIndex = 4;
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
            this.btnSelect.Location = new System.Drawing.Point(9, 72);
            this.btnSelect.MultiSelectionMode = true;
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.OrgText = "";
            this.btnSelect.SelectMode = true;
            this.btnSelect.SelectType = GTS2D_adp.SelectType._NODE;
            this.btnSelect.Size = new System.Drawing.Size(277, 22);
            this.btnSelect.TabIndex = 2;
            this.btnSelect.TabStop = true;
            this.btnSelect.Text = "IDS_ADP_SELECBTN_SELC_NAME_";
            this.btnSelect.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSelect.UseVisualStyleBackColor = true;
            this.btnSelect.SelectedKeyListChanged += new GTS2D_adp.SelectButton.SelectedKeyListChangedEventHandler(this.OnSelectedKeyListChangedBtnSelect);
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(7, 23);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(129, 12);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "시간이력결과함수 세트";
            // 
            // grpAcas
            // 
            this.grpAcas.Location = new System.Drawing.Point(12, 12);
            this.grpAcas.Name = "grpAcas";
            this.grpAcas.Size = new System.Drawing.Size(294, 51);
            this.grpAcas.TabIndex = 0;
            this.grpAcas.TabStop = false;
            this.grpAcas.Text = "해석케이스";
            // 
            // lstTset
            // 
            this.lstTset.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.clmName,
            this.clmResType});
            this.lstTset.FullRowSelect = true;
            this.lstTset.GridLines = true;
            this.lstTset.HideSelection = false;
            this.lstTset.ShowItemToolTips = true;
            this.lstTset.Location = new System.Drawing.Point(11, 509);
            this.lstTset.Name = "lstTset";
            this.lstTset.Size = new System.Drawing.Size(296, 102);
            this.lstTset.TabIndex = 3;
            this.lstTset.UseCompatibleStateImageBehavior = false;
            this.lstTset.View = System.Windows.Forms.View.Details;
            this.lstTset.SelectedIndexChanged += new System.EventHandler(this.OnSelchangedLstTset);
            // 
            // clmName
            // 
            this.clmName.Text = "시간이력결과함수 세트";
            this.clmName.Width = 177;
            // 
            // clmResType
            // 
            this.clmResType.Text = "결과 종류";
            this.clmResType.Width = 94;
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(11, 617);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(92, 23);
            this.btnAdd.TabIndex = 4;
            this.btnAdd.Text = "추가";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.OnClickedBtnAdd);
            // 
            // btnModify
            // 
            this.btnModify.Location = new System.Drawing.Point(114, 617);
            this.btnModify.Name = "btnModify";
            this.btnModify.Size = new System.Drawing.Size(92, 23);
            this.btnModify.TabIndex = 5;
            this.btnModify.Text = "수정";
            this.btnModify.UseVisualStyleBackColor = true;
            this.btnModify.Click += new System.EventHandler(this.OnClickedBtnModify);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(212, 617);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(95, 23);
            this.btnDelete.TabIndex = 6;
            this.btnDelete.Text = "삭제";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.OnClickedBtnDelete);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(212, 646);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(94, 23);
            this.btnClose.TabIndex = 7;
            this.btnClose.Text = "닫기";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.OnClickedBtnClose);
            // 
            // THResultFuncForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(319, 676);
            this.Controls.Add(this.grpAcas);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnModify);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.lstTset);
            this.Controls.Add(this.grpFuncData);
            this.Controls.Add(this.grpFuncType);
            this.Name = "THResultFuncForm";
            this.Text = "시간이력결과 함수";
            this.Load += new System.EventHandler(this.OnLoadForm);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.OnClosedForm);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequested);
            this.grpFuncType.ResumeLayout(false);
            this.grpFuncData.ResumeLayout(false);
            this.grpFuncData.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox grpFuncType;
        private MLib.MComboBoxStrNData cmbFuncType;
        private System.Windows.Forms.GroupBox grpFuncData;
        private GTS2D_adp.SelectButton btnSelect;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.GroupBox grpAcas;
        private GTS2D_adp.AcasComboBox cmbAcas;
        private System.Windows.Forms.Panel panel;
        private System.Windows.Forms.ListView lstTset;
        private System.Windows.Forms.ColumnHeader clmName;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnModify;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.TextBox txtSelID;
        private GTS2D_adp.THSetComboBox cmbTHSet;
        private System.Windows.Forms.ColumnHeader clmResType;
    }
}
