namespace GTS2D_dgn
{
    partial class DesignTunnelMemberPage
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DesignTunnelMemberPage));
            this.lstTunnelMember = new System.Windows.Forms.ListView();
            this.chID = new System.Windows.Forms.ColumnHeader();
            this.chGroup = new System.Windows.Forms.ColumnHeader();
            this.chName = new System.Windows.Forms.ColumnHeader();
            this.chType = new System.Windows.Forms.ColumnHeader();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnSelectObject = new GTS2D_adp.SelectButton();
            this.cmbKeyType = new System.Windows.Forms.ComboBox();
            this.panelTunnelCheckItem = new System.Windows.Forms.Panel();
            this.cmbDesignType = new MLib.MComboBoxStrNData(this.components);
            this.label3 = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btnDesignGroup = new System.Windows.Forms.Button();
            this.cmbDesignGroup = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnModify = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnUp = new System.Windows.Forms.Button();
            this.btnDown = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lstTunnelMember
            // 
            this.lstTunnelMember.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chID,
            this.chGroup,
            this.chName,
            this.chType});
            this.lstTunnelMember.FullRowSelect = true;
            this.lstTunnelMember.HideSelection = false;
            this.lstTunnelMember.ShowItemToolTips = true;
            this.lstTunnelMember.Location = new System.Drawing.Point(3, 3);
            this.lstTunnelMember.MultiSelect = false;
            this.lstTunnelMember.Name = "lstTunnelMember";
            this.lstTunnelMember.Size = new System.Drawing.Size(334, 209);
            this.lstTunnelMember.TabIndex = 0;
            this.lstTunnelMember.UseCompatibleStateImageBehavior = false;
            this.lstTunnelMember.View = System.Windows.Forms.View.Details;
            this.lstTunnelMember.SelectedIndexChanged += new System.EventHandler(this.lstTunnelMember_SelectedIndexChanged);
            // 
            // chID
            // 
            this.chID.Text = "ID";
            this.chID.Width = 30;
            // 
            // chGroup
            // 
            this.chGroup.Text = "설계그룹";
            this.chGroup.Width = 100;
            // 
            // chName
            // 
            this.chName.Text = "이름";
            this.chName.Width = 100;
            // 
            // chType
            // 
            this.chType.Text = "종류";
            this.chType.Width = 80;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnSelectObject);
            this.groupBox1.Controls.Add(this.cmbKeyType);
            this.groupBox1.Controls.Add(this.panelTunnelCheckItem);
            this.groupBox1.Controls.Add(this.cmbDesignType);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.txtName);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.btnDesignGroup);
            this.groupBox1.Controls.Add(this.cmbDesignGroup);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(343, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(304, 212);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            // 
            // btnSelectObject
            // 
            this.btnSelectObject.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnSelectObject.Checked = true;
            this.btnSelectObject.GroupControl = null;
            this.btnSelectObject.GroupMode = true;
            this.btnSelectObject.Image = ((System.Drawing.Image)(resources.GetObject("btnSelectObject.Image")));
            this.btnSelectObject.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSelectObject.InActiveForm = true;
            this.btnSelectObject.Location = new System.Drawing.Point(113, 90);
            this.btnSelectObject.MultiSelectionMode = true;
            this.btnSelectObject.Name = "btnSelectObject";
            this.btnSelectObject.OrgText = "객체 선택";
            this.btnSelectObject.SelectMode = true;
            this.btnSelectObject.Size = new System.Drawing.Size(179, 24);
            this.btnSelectObject.TabIndex = 11;
            this.btnSelectObject.TabStop = true;
            this.btnSelectObject.Text = "객체 선택";
            this.btnSelectObject.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSelectObject.UseVisualStyleBackColor = true;
            // 
            // cmbKeyType
            // 
            this.cmbKeyType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbKeyType.FormattingEnabled = true;
            this.cmbKeyType.Location = new System.Drawing.Point(6, 93);
            this.cmbKeyType.Name = "cmbKeyType";
            this.cmbKeyType.Size = new System.Drawing.Size(99, 20);
            this.cmbKeyType.TabIndex = 10;
            this.cmbKeyType.SelectedIndexChanged += new System.EventHandler(this.cmbKeyType_SelectedIndexChanged);
            // 
            // panelTunnelCheckItem
            // 
            this.panelTunnelCheckItem.Location = new System.Drawing.Point(6, 119);
            this.panelTunnelCheckItem.Name = "panelTunnelCheckItem";
            this.panelTunnelCheckItem.Size = new System.Drawing.Size(292, 89);
            this.panelTunnelCheckItem.TabIndex = 9;
            // 
            // cmbDesignType
            // 
            this.cmbDesignType.DisplayMember = "strValue";
            this.cmbDesignType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDesignType.FormattingEnabled = true;
            this.cmbDesignType.IsMeasuring = true;
            this.cmbDesignType.Location = new System.Drawing.Point(113, 67);
            this.cmbDesignType.Name = "cmbDesignType";
            this.cmbDesignType.Size = new System.Drawing.Size(143, 20);
            this.cmbDesignType.TabIndex = 8;
            this.cmbDesignType.ValueMember = "Key";
            this.cmbDesignType.SelectedIndexChanged += new System.EventHandler(this.cmbDesignType_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 70);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(29, 12);
            this.label3.TabIndex = 7;
            this.label3.Text = "종류";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(113, 40);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(143, 21);
            this.txtName.TabIndex = 6;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 43);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 12);
            this.label2.TabIndex = 5;
            this.label2.Text = "이름";
            // 
            // btnDesignGroup
            // 
            this.btnDesignGroup.Location = new System.Drawing.Point(262, 12);
            this.btnDesignGroup.Name = "btnDesignGroup";
            this.btnDesignGroup.Size = new System.Drawing.Size(30, 23);
            this.btnDesignGroup.TabIndex = 2;
            this.btnDesignGroup.Text = "...";
            this.btnDesignGroup.UseVisualStyleBackColor = true;
            this.btnDesignGroup.Click += new System.EventHandler(this.btnDesignGroup_Click);
            // 
            // cmbDesignGroup
            // 
            this.cmbDesignGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDesignGroup.FormattingEnabled = true;
            this.cmbDesignGroup.Location = new System.Drawing.Point(113, 14);
            this.cmbDesignGroup.Name = "cmbDesignGroup";
            this.cmbDesignGroup.Size = new System.Drawing.Size(143, 20);
            this.cmbDesignGroup.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "설계그룹";
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(410, 218);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 23);
            this.btnAdd.TabIndex = 2;
            this.btnAdd.Text = "추가";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnModify
            // 
            this.btnModify.Location = new System.Drawing.Point(491, 218);
            this.btnModify.Name = "btnModify";
            this.btnModify.Size = new System.Drawing.Size(75, 23);
            this.btnModify.TabIndex = 3;
            this.btnModify.Text = "수정";
            this.btnModify.UseVisualStyleBackColor = true;
            this.btnModify.Click += new System.EventHandler(this.btnModify_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(572, 218);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 23);
            this.btnDelete.TabIndex = 4;
            this.btnDelete.Text = "삭제";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnUp
            // 
            this.btnUp.Location = new System.Drawing.Point(181, 218);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new System.Drawing.Size(75, 23);
            this.btnUp.TabIndex = 5;
            this.btnUp.Text = "위로";
            this.btnUp.UseVisualStyleBackColor = true;
            this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
            // 
            // btnDown
            // 
            this.btnDown.Location = new System.Drawing.Point(262, 218);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(75, 23);
            this.btnDown.TabIndex = 6;
            this.btnDown.Text = "아래로";
            this.btnDown.UseVisualStyleBackColor = true;
            this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
            // 
            // DesignTunnelMemberPage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.btnDown);
            this.Controls.Add(this.btnUp);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnModify);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.lstTunnelMember);
            this.Name = "DesignTunnelMemberPage";
            this.Size = new System.Drawing.Size(650, 245);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ListView lstTunnelMember;
        private System.Windows.Forms.ColumnHeader chID;
        private System.Windows.Forms.ColumnHeader chGroup;
        private System.Windows.Forms.ColumnHeader chName;
        private System.Windows.Forms.ColumnHeader chType;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnDesignGroup;
        private System.Windows.Forms.ComboBox cmbDesignGroup;
        private System.Windows.Forms.Label label1;
        private MLib.MComboBoxStrNData cmbDesignType;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnModify;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnUp;
        private System.Windows.Forms.Button btnDown;
        private System.Windows.Forms.Panel panelTunnelCheckItem;
        private System.Windows.Forms.ComboBox cmbKeyType;
        public GTS2D_adp.SelectButton btnSelectObject;
    }
}
