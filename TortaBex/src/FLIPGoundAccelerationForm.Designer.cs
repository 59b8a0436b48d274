namespace TortaBex {
    partial class FLIPGoundAccelerationForm {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.lstFtga = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblName = new System.Windows.Forms.Label();
            this.lblXFtfc = new System.Windows.Forms.Label();
            this.grpXdir = new System.Windows.Forms.GroupBox();
            this.cmbXFtfc = new GTS2D_adp.FtfcComboBox(this.components);
            this.btnXFtfc = new System.Windows.Forms.Button();
            this.lblXEndTime = new System.Windows.Forms.Label();
            this.lblXStartTime = new System.Windows.Forms.Label();
            this.untXEndTime = new System.Windows.Forms.Label();
            this.untXStartTime = new System.Windows.Forms.Label();
            this.chkXdir = new System.Windows.Forms.CheckBox();
            this.edtXEndTime = new GTS2D_adp.UnitText(this.components);
            this.edtXStartTime = new GTS2D_adp.UnitText(this.components);
            this.grpZdir = new System.Windows.Forms.GroupBox();
            this.cmbZFtfc = new GTS2D_adp.FtfcComboBox(this.components);
            this.btnZFtfc = new System.Windows.Forms.Button();
            this.lblZEndTime = new System.Windows.Forms.Label();
            this.lblZStartTime = new System.Windows.Forms.Label();
            this.untZEndTime = new System.Windows.Forms.Label();
            this.untZStartTime = new System.Windows.Forms.Label();
            this.chkZdir = new System.Windows.Forms.CheckBox();
            this.lblZFtfc = new System.Windows.Forms.Label();
            this.edtZEndTime = new GTS2D_adp.UnitText(this.components);
            this.edtZStartTime = new GTS2D_adp.UnitText(this.components);
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnModify = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.grpXdir.SuspendLayout();
            this.grpZdir.SuspendLayout();
            this.SuspendLayout();
            // 
            // lstFtga
            // 
            this.lstFtga.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.lstFtga.FullRowSelect = true;
            this.lstFtga.GridLines = true;
            this.lstFtga.HideSelection = false;
            this.lstFtga.ShowItemToolTips = true;
            this.lstFtga.Location = new System.Drawing.Point(13, 13);
            this.lstFtga.Name = "lstFtga";
            this.lstFtga.Size = new System.Drawing.Size(207, 247);
            this.lstFtga.TabIndex = 0;
            this.lstFtga.UseCompatibleStateImageBehavior = false;
            this.lstFtga.View = System.Windows.Forms.View.Details;
            this.lstFtga.SelectedIndexChanged += new System.EventHandler(this.OnSelectedIndexChangedLstData);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "이름";
            this.columnHeader1.Width = 177;
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(285, 13);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(223, 21);
            this.txtName.TabIndex = 2;
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(227, 17);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(29, 12);
            this.lblName.TabIndex = 1;
            this.lblName.Text = "이름";
            // 
            // lblXFtfc
            // 
            this.lblXFtfc.AutoSize = true;
            this.lblXFtfc.Location = new System.Drawing.Point(7, 28);
            this.lblXFtfc.Name = "lblFtfc";
            this.lblXFtfc.Size = new System.Drawing.Size(41, 12);
            this.lblXFtfc.TabIndex = 3;
            this.lblXFtfc.Text = "지진파";
            // 
            // grpXdir
            // 
            this.grpXdir.Controls.Add(this.chkXdir);
            this.grpXdir.Controls.Add(this.cmbXFtfc);
            this.grpXdir.Controls.Add(this.btnXFtfc);
            this.grpXdir.Controls.Add(this.lblXEndTime);
            this.grpXdir.Controls.Add(this.lblXStartTime);
            this.grpXdir.Controls.Add(this.edtXEndTime);
            this.grpXdir.Controls.Add(this.edtXStartTime);
            this.grpXdir.Controls.Add(this.untXEndTime);
            this.grpXdir.Controls.Add(this.untXStartTime);
            this.grpXdir.Controls.Add(this.lblXFtfc);
            this.grpXdir.Location = new System.Drawing.Point(231, 40);
            this.grpXdir.Name = "grpXdir";
            this.grpXdir.Size = new System.Drawing.Size(277, 108);
            this.grpXdir.TabIndex = 6;
            this.grpXdir.TabStop = false;
            // 
            // cmbXFtfc
            // 
            this.cmbXFtfc.FormattingEnabled = true;
            this.cmbXFtfc.IsMeasuring = true;
            this.cmbXFtfc.Location = new System.Drawing.Point(50, 23);
            this.cmbXFtfc.Name = "cmbXFtfc";
            this.cmbXFtfc.Size = new System.Drawing.Size(192, 20);
            this.cmbXFtfc.TabIndex = 1;
            // 
            // btnXFtfc
            // 
            this.btnXFtfc.Location = new System.Drawing.Point(247, 22);
            this.btnXFtfc.Name = "btnXFtfc";
            this.btnXFtfc.Size = new System.Drawing.Size(25, 23);
            this.btnXFtfc.TabIndex = 2;
            this.btnXFtfc.Text = "...";
            this.btnXFtfc.UseVisualStyleBackColor = true;
            this.btnXFtfc.Click += new System.EventHandler(this.OnClickedBtnFtfc);
            // 
            // lblXEndTime
            // 
            this.lblXEndTime.AutoSize = true;
            this.lblXEndTime.Location = new System.Drawing.Point(7, 83);
            this.lblXEndTime.Name = "lblXEndTime";
            this.lblXEndTime.Size = new System.Drawing.Size(102, 12);
            this.lblXEndTime.TabIndex = 4;
            this.lblXEndTime.Text = "도달시간 (TMED)";
            // 
            // lblXStartTime
            // 
            this.lblXStartTime.AutoSize = true;
            this.lblXStartTime.Location = new System.Drawing.Point(7, 54);
            this.lblXStartTime.Name = "lblXStartTime";
            this.lblXStartTime.Size = new System.Drawing.Size(102, 12);
            this.lblXStartTime.TabIndex = 1;
            this.lblXStartTime.Text = "시작시간 (TMST)";
            // 
            // untXEndTime
            // 
            this.untXEndTime.AutoSize = true;
            this.untXEndTime.Location = new System.Drawing.Point(233, 83);
            this.untXEndTime.Name = "untXEndTime";
            this.untXEndTime.Size = new System.Drawing.Size(26, 12);
            this.untXEndTime.TabIndex = 6;
            this.untXEndTime.Text = "sec";
            // 
            // untXStartTime
            // 
            this.untXStartTime.AutoSize = true;
            this.untXStartTime.Location = new System.Drawing.Point(233, 54);
            this.untXStartTime.Name = "untXStartTime";
            this.untXStartTime.Size = new System.Drawing.Size(26, 12);
            this.untXStartTime.TabIndex = 3;
            this.untXStartTime.Text = "sec";
            // 
            // chkXdir
            // 
            this.chkXdir.AutoSize = true;
            this.chkXdir.Location = new System.Drawing.Point(7, 0);
            this.chkXdir.Name = "chkXdir";
            this.chkXdir.Size = new System.Drawing.Size(72, 16);
            this.chkXdir.TabIndex = 0;
            this.chkXdir.Text = "수평방향";
            this.chkXdir.UseVisualStyleBackColor = true;
            this.chkXdir.Click += new System.EventHandler(this.OnClickedChkXdir);
            // 
            // edtXEndTime
            // 
            this.edtXEndTime.Location = new System.Drawing.Point(130, 78);
            this.edtXEndTime.Name = "edtXEndTime";
            this.edtXEndTime.valueTypeDouble = true;
            this.edtXEndTime.Size = new System.Drawing.Size(100, 21);
            this.edtXEndTime.TabIndex = 4;
            this.edtXEndTime.Text = "0";
            this.edtXEndTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edtXEndTime.TransValue = true;
            this.edtXEndTime.UnitType = 0;
            this.edtXEndTime.UnitValue = 0D;
            // 
            // edtXStartTime
            // 
            this.edtXStartTime.Location = new System.Drawing.Point(130, 49);
            this.edtXStartTime.Name = "edtXStartTime";
            this.edtXStartTime.valueTypeDouble = true;
            this.edtXStartTime.Size = new System.Drawing.Size(100, 21);
            this.edtXStartTime.TabIndex = 3;
            this.edtXStartTime.Text = "0";
            this.edtXStartTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edtXStartTime.TransValue = true;
            this.edtXStartTime.UnitType = 0;
            this.edtXStartTime.UnitValue = 0D;
            // 
            // grpZdir
            // 
            this.grpZdir.Controls.Add(this.chkZdir);
            this.grpZdir.Controls.Add(this.cmbZFtfc);
            this.grpZdir.Controls.Add(this.btnZFtfc);
            this.grpZdir.Controls.Add(this.lblZEndTime);
            this.grpZdir.Controls.Add(this.lblZStartTime);
            this.grpZdir.Controls.Add(this.edtZEndTime);
            this.grpZdir.Controls.Add(this.edtZStartTime);
            this.grpZdir.Controls.Add(this.untZEndTime);
            this.grpZdir.Controls.Add(this.untZStartTime);
            this.grpZdir.Controls.Add(this.lblZFtfc);
            this.grpZdir.Location = new System.Drawing.Point(231, 154);
            this.grpZdir.Name = "grpZdir";
            this.grpZdir.Size = new System.Drawing.Size(277, 106);
            this.grpZdir.TabIndex = 7;
            this.grpZdir.TabStop = false;
            // 
            // cmbZFtfc
            // 
            this.cmbZFtfc.FormattingEnabled = true;
            this.cmbZFtfc.IsMeasuring = true;
            this.cmbZFtfc.Location = new System.Drawing.Point(50, 23);
            this.cmbZFtfc.Name = "cmbZFtfc";
            this.cmbZFtfc.Size = new System.Drawing.Size(192, 20);
            this.cmbZFtfc.TabIndex = 6;
            // 
            // btnZFtfc
            // 
            this.btnZFtfc.Location = new System.Drawing.Point(247, 22);
            this.btnZFtfc.Name = "btnZFtfc";
            this.btnZFtfc.Size = new System.Drawing.Size(25, 23);
            this.btnZFtfc.TabIndex = 7;
            this.btnZFtfc.Text = "...";
            this.btnZFtfc.UseVisualStyleBackColor = true;
            this.btnZFtfc.Click += new System.EventHandler(this.OnClickedBtnFtfc);
            // 
            // lblZEndTime
            // 
            this.lblZEndTime.AutoSize = true;
            this.lblZEndTime.Location = new System.Drawing.Point(7, 85);
            this.lblZEndTime.Name = "lblZEndTime";
            this.lblZEndTime.Size = new System.Drawing.Size(102, 12);
            this.lblZEndTime.TabIndex = 4;
            this.lblZEndTime.Text = "도달시간 (TMED)";
            // 
            // lblZStartTime
            // 
            this.lblZStartTime.AutoSize = true;
            this.lblZStartTime.Location = new System.Drawing.Point(7, 56);
            this.lblZStartTime.Name = "lblZStartTime";
            this.lblZStartTime.Size = new System.Drawing.Size(102, 12);
            this.lblZStartTime.TabIndex = 1;
            this.lblZStartTime.Text = "시작시간 (TMST)";
            // 
            // untZEndTime
            // 
            this.untZEndTime.AutoSize = true;
            this.untZEndTime.Location = new System.Drawing.Point(233, 85);
            this.untZEndTime.Name = "untZEndTime";
            this.untZEndTime.Size = new System.Drawing.Size(26, 12);
            this.untZEndTime.TabIndex = 6;
            this.untZEndTime.Text = "sec";
            // 
            // untZStartTime
            // 
            this.untZStartTime.AutoSize = true;
            this.untZStartTime.Location = new System.Drawing.Point(233, 56);
            this.untZStartTime.Name = "untZStartTime";
            this.untZStartTime.Size = new System.Drawing.Size(26, 12);
            this.untZStartTime.TabIndex = 3;
            this.untZStartTime.Text = "sec";
            // 
            // chkZdir
            // 
            this.chkZdir.AutoSize = true;
            this.chkZdir.Location = new System.Drawing.Point(7, 0);
            this.chkZdir.Name = "chkZdir";
            this.chkZdir.Size = new System.Drawing.Size(72, 16);
            this.chkZdir.TabIndex = 5;
            this.chkZdir.Text = "연직방향";
            this.chkZdir.UseVisualStyleBackColor = true;
            this.chkZdir.Click += new System.EventHandler(this.OnClickedChkZdir);
            // 
            // lblZFtfc
            // 
            this.lblZFtfc.AutoSize = true;
            this.lblZFtfc.Location = new System.Drawing.Point(7, 28);
            this.lblZFtfc.Name = "label1";
            this.lblZFtfc.Size = new System.Drawing.Size(41, 12);
            this.lblZFtfc.TabIndex = 3;
            this.lblZFtfc.Text = "지진파";
            // 
            // edtZEndTime
            // 
            this.edtZEndTime.Location = new System.Drawing.Point(130, 78);
            this.edtZEndTime.Name = "edtZEndTime";
            this.edtZEndTime.valueTypeDouble = true;
            this.edtZEndTime.Size = new System.Drawing.Size(100, 21);
            this.edtZEndTime.TabIndex = 9;
            this.edtZEndTime.Text = "0";
            this.edtZEndTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edtZEndTime.TransValue = true;
            this.edtZEndTime.UnitType = 0;
            this.edtZEndTime.UnitValue = 0D;
            // 
            // edtZStartTime
            // 
            this.edtZStartTime.Location = new System.Drawing.Point(130, 49);
            this.edtZStartTime.Name = "edtZStartTime";
            this.edtZStartTime.valueTypeDouble = true;
            this.edtZStartTime.Size = new System.Drawing.Size(100, 21);
            this.edtZStartTime.TabIndex = 8;
            this.edtZStartTime.Text = "0";
            this.edtZStartTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edtZStartTime.TransValue = true;
            this.edtZStartTime.UnitType = 0;
            this.edtZStartTime.UnitValue = 0D;
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(187, 266);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 23);
            this.btnAdd.TabIndex = 10;
            this.btnAdd.Text = "추가";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.OnClickedBtnAdd);
            // 
            // btnModify
            // 
            this.btnModify.Location = new System.Drawing.Point(269, 266);
            this.btnModify.Name = "btnModify";
            this.btnModify.Size = new System.Drawing.Size(75, 23);
            this.btnModify.TabIndex = 11;
            this.btnModify.Text = "수정";
            this.btnModify.UseVisualStyleBackColor = true;
            this.btnModify.Click += new System.EventHandler(this.OnClickedBtnModify);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(351, 266);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 23);
            this.btnDelete.TabIndex = 12;
            this.btnDelete.Text = "삭제";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.OnClickedBtnDelete);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(433, 266);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 13;
            this.btnClose.Text = "닫기";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.OnClickedBtnClose);
            // 
            // FLIPGoundAccelerationForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(522, 301);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnModify);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.grpZdir);
            this.Controls.Add(this.grpXdir);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lstFtga);
            this.Name = "FLIPGoundAccelerationForm";
            this.Text = "지반가속도";
            this.Load += new System.EventHandler(this.OnLoadForm);
            this.grpXdir.ResumeLayout(false);
            this.grpXdir.PerformLayout();
            this.grpZdir.ResumeLayout(false);
            this.grpZdir.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ListView lstFtga;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblXFtfc;
        private System.Windows.Forms.GroupBox grpXdir;
        private GTS2D_adp.FtfcComboBox cmbXFtfc;
        private System.Windows.Forms.CheckBox chkXdir;
        private System.Windows.Forms.Label lblXEndTime;
        private System.Windows.Forms.Label lblXStartTime;
        private System.Windows.Forms.Label untXEndTime;
        private System.Windows.Forms.Label untXStartTime;
        private GTS2D_adp.UnitText edtXEndTime;
        private GTS2D_adp.UnitText edtXStartTime;
        private System.Windows.Forms.GroupBox grpZdir;
        private GTS2D_adp.FtfcComboBox cmbZFtfc;
        private System.Windows.Forms.CheckBox chkZdir;
        private System.Windows.Forms.Label lblZEndTime;
        private System.Windows.Forms.Label lblZStartTime;
        private System.Windows.Forms.Label untZEndTime;
        private System.Windows.Forms.Label untZStartTime;
        private GTS2D_adp.UnitText edtZEndTime;
        private GTS2D_adp.UnitText edtZStartTime;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnModify;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnXFtfc;
        private System.Windows.Forms.Button btnZFtfc;
        private System.Windows.Forms.Label lblZFtfc;
    }
}
