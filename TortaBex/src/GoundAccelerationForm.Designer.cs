namespace TortaBex
{
    partial class GoundAccelerationForm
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
            this.grpTHLC = new System.Windows.Forms.GroupBox();
            this.cmbThlc = new GTS2D_adp.ThlcComboBox(this.components);
            this.btnThlc = new System.Windows.Forms.Button();
            this.grpTHFC = new System.Windows.Forms.GroupBox();
            this.grpXDir = new System.Windows.Forms.GroupBox();
            this.chkXDir = new System.Windows.Forms.CheckBox();
            this.cmbThfcX = new GTS2D_adp.ThfcComboBox(this.components);
            this.lblThfcX = new System.Windows.Forms.Label();
            this.btnThfcX = new System.Windows.Forms.Button();
            this.edtScaleX = new GTS2D_adp.UnitText(this.components);
            this.lblScaleX = new System.Windows.Forms.Label();
            this.edtTimeX = new GTS2D_adp.UnitText(this.components);
            this.lblTimeX = new System.Windows.Forms.Label();
            this.lblTimeSecX = new System.Windows.Forms.Label();
            this.grpZDir = new System.Windows.Forms.GroupBox();
            this.lblTimeSecZ = new System.Windows.Forms.Label();
            this.lblTimeZ = new System.Windows.Forms.Label();
            this.edtTimeZ = new GTS2D_adp.UnitText(this.components);
            this.lblScaleZ = new System.Windows.Forms.Label();
            this.edtScaleZ = new GTS2D_adp.UnitText(this.components);
            this.btnThfcZ = new System.Windows.Forms.Button();
            this.lblThfcZ = new System.Windows.Forms.Label();
            this.cmbThfcZ = new GTS2D_adp.ThfcComboBox(this.components);
            this.chkZDir = new System.Windows.Forms.CheckBox();
            this.lstThga = new System.Windows.Forms.ListView();
            this.columnName = new System.Windows.Forms.ColumnHeader();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnModify = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.grpTHLC.SuspendLayout();
            this.grpTHFC.SuspendLayout();
            this.grpXDir.SuspendLayout();
            this.grpZDir.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpTHLC
            // 
            this.grpTHLC.Controls.Add(this.btnThlc);
            this.grpTHLC.Controls.Add(this.cmbThlc);
            this.grpTHLC.Location = new System.Drawing.Point(197, 12);
            this.grpTHLC.Name = "grpTHLC";
            this.grpTHLC.Size = new System.Drawing.Size(252, 49);
            this.grpTHLC.TabIndex = 1;
            this.grpTHLC.TabStop = false;
            this.grpTHLC.Text = "시간이력 하중세트";
            // 
            // cmbThlc
            // 
            this.cmbThlc.DisplayMember = "strValue";
            this.cmbThlc.FormattingEnabled = true;
            this.cmbThlc.DropDownHeight = 200;
            this.cmbThlc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbThlc.IntegralHeight = false;
            this.cmbThlc.Location = new System.Drawing.Point(7, 21);
            this.cmbThlc.Name = "cmbThlc";
            this.cmbThlc.Size = new System.Drawing.Size(207, 20);
            this.cmbThlc.TabIndex = 0;
            this.cmbThlc.ValueMember = "Key";
            // 
            // btnThlc
            // 
            this.btnThlc.Location = new System.Drawing.Point(220, 19);
            this.btnThlc.Name = "btnThlc";
            this.btnThlc.Size = new System.Drawing.Size(26, 23);
            this.btnThlc.TabIndex = 1;
            this.btnThlc.Text = "...";
            this.btnThlc.UseVisualStyleBackColor = true;
            this.btnThlc.Click += new System.EventHandler(this.OnClickBtnThlc);
            // 
            // grpTHFC
            // 
            this.grpTHFC.Controls.Add(this.grpZDir);
            this.grpTHFC.Controls.Add(this.grpXDir);
            this.grpTHFC.Location = new System.Drawing.Point(197, 68);
            this.grpTHFC.Name = "grpTHFC";
            this.grpTHFC.Size = new System.Drawing.Size(252, 247);
            this.grpTHFC.TabIndex = 2;
            this.grpTHFC.TabStop = false;
            this.grpTHFC.Text = "시간이력함수";
            // 
            // grpXDir
            // 
            this.grpXDir.Controls.Add(this.lblTimeSecX);
            this.grpXDir.Controls.Add(this.lblTimeX);
            this.grpXDir.Controls.Add(this.edtTimeX);
            this.grpXDir.Controls.Add(this.lblScaleX);
            this.grpXDir.Controls.Add(this.edtScaleX);
            this.grpXDir.Controls.Add(this.btnThfcX);
            this.grpXDir.Controls.Add(this.lblThfcX);
            this.grpXDir.Controls.Add(this.cmbThfcX);
            this.grpXDir.Controls.Add(this.chkXDir);
            this.grpXDir.Location = new System.Drawing.Point(7, 21);
            this.grpXDir.Name = "grpXDir";
            this.grpXDir.Size = new System.Drawing.Size(233, 105);
            this.grpXDir.TabIndex = 0;
            this.grpXDir.TabStop = false;
            // 
            // chkXDir
            // 
            this.chkXDir.AutoSize = true;
            this.chkXDir.Location = new System.Drawing.Point(10, 0);
            this.chkXDir.Name = "chkXDir";
            this.chkXDir.Size = new System.Drawing.Size(85, 16);
            this.chkXDir.TabIndex = 0;
            this.chkXDir.Text = "X 방향";
            this.chkXDir.UseVisualStyleBackColor = true;
            this.chkXDir.Click += new System.EventHandler(this.OnClickedChkXDir);
            // 
            // cmbThfcX
            // 
            this.cmbThfcX.DisplayMember = "strValue";
            this.cmbThfcX.FormattingEnabled = true;
            this.cmbThfcX.DropDownHeight = 200;
            this.cmbThfcX.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbThfcX.IntegralHeight = false;
            this.cmbThfcX.Location = new System.Drawing.Point(73, 21);
            this.cmbThfcX.Name = "cmbThfcX";
            this.cmbThfcX.Size = new System.Drawing.Size(121, 20);
            this.cmbThfcX.TabIndex = 2;
            this.cmbThfcX.ValueMember = "Key";
            // 
            // lblThfcX
            // 
            this.lblThfcX.AutoSize = true;
            this.lblThfcX.Location = new System.Drawing.Point(10, 25);
            this.lblThfcX.Name = "lblThfcX";
            this.lblThfcX.Size = new System.Drawing.Size(53, 12);
            this.lblThfcX.TabIndex = 1;
            this.lblThfcX.Text = "함수";
            // 
            // btnThfcX
            // 
            this.btnThfcX.Location = new System.Drawing.Point(200, 19);
            this.btnThfcX.Name = "btnThfcX";
            this.btnThfcX.Size = new System.Drawing.Size(26, 23);
            this.btnThfcX.TabIndex = 3;
            this.btnThfcX.Text = "...";
            this.btnThfcX.UseVisualStyleBackColor = true;
            this.btnThfcX.Click += new System.EventHandler(this.OnClickBtnThfc);
            // 
            // edtScaleX
            // 
            this.edtScaleX.Location = new System.Drawing.Point(94, 47);
            this.edtScaleX.Name = "edtScaleX";
            this.edtScaleX.Size = new System.Drawing.Size(100, 21);
            this.edtScaleX.TabIndex = 5;
            this.edtScaleX.Text = "1";
            this.edtScaleX.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edtScaleX.TransValue = false;
            this.edtScaleX.UnitType = 0;
            this.edtScaleX.UnitValue = 1D;
            this.edtScaleX.valueTypeDouble = true;
            // 
            // lblScaleX
            // 
            this.lblScaleX.AutoSize = true;
            this.lblScaleX.Location = new System.Drawing.Point(10, 50);
            this.lblScaleX.Name = "lblScaleX";
            this.lblScaleX.Size = new System.Drawing.Size(76, 12);
            this.lblScaleX.TabIndex = 4;
            this.lblScaleX.Text = "스케일팩터";
            // 
            // edtTimeX
            // 
            this.edtTimeX.Location = new System.Drawing.Point(94, 75);
            this.edtTimeX.Name = "edtTimeX";
            this.edtTimeX.Size = new System.Drawing.Size(100, 21);
            this.edtTimeX.TabIndex = 7;
            this.edtTimeX.Text = "0";
            this.edtTimeX.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edtTimeX.TransValue = false;
            this.edtTimeX.UnitType = 0;
            this.edtTimeX.UnitValue = 1D;
            this.edtTimeX.valueTypeDouble = true;
            // 
            // lblTimeX
            // 
            this.lblTimeX.AutoSize = true;
            this.lblTimeX.Location = new System.Drawing.Point(10, 80);
            this.lblTimeX.Name = "lblTimeX";
            this.lblTimeX.Size = new System.Drawing.Size(73, 12);
            this.lblTimeX.TabIndex = 6;
            this.lblTimeX.Text = "도달시간";
            // 
            // lblTimeSecX
            // 
            this.lblTimeSecX.AutoSize = true;
            this.lblTimeSecX.Location = new System.Drawing.Point(197, 80);
            this.lblTimeSecX.Name = "lblTimeSecX";
            this.lblTimeSecX.Size = new System.Drawing.Size(26, 12);
            this.lblTimeSecX.TabIndex = 8;
            this.lblTimeSecX.Text = "sec";
            // 
            // grpZDir
            // 
            this.grpZDir.Controls.Add(this.lblTimeSecZ);
            this.grpZDir.Controls.Add(this.lblTimeZ);
            this.grpZDir.Controls.Add(this.edtTimeZ);
            this.grpZDir.Controls.Add(this.lblScaleZ);
            this.grpZDir.Controls.Add(this.edtScaleZ);
            this.grpZDir.Controls.Add(this.btnThfcZ);
            this.grpZDir.Controls.Add(this.lblThfcZ);
            this.grpZDir.Controls.Add(this.cmbThfcZ);
            this.grpZDir.Controls.Add(this.chkZDir);
            this.grpZDir.Location = new System.Drawing.Point(7, 132);
            this.grpZDir.Name = "grpZDir";
            this.grpZDir.Size = new System.Drawing.Size(233, 105);
            this.grpZDir.TabIndex = 1;
            this.grpZDir.TabStop = false;
            // 
            // lblTimeSecZ
            // 
            this.lblTimeSecZ.AutoSize = true;
            this.lblTimeSecZ.Location = new System.Drawing.Point(197, 80);
            this.lblTimeSecZ.Name = "lblTimeSecZ";
            this.lblTimeSecZ.Size = new System.Drawing.Size(26, 12);
            this.lblTimeSecZ.TabIndex = 8;
            this.lblTimeSecZ.Text = "sec";
            // 
            // lblTimeZ
            // 
            this.lblTimeZ.AutoSize = true;
            this.lblTimeZ.Location = new System.Drawing.Point(10, 80);
            this.lblTimeZ.Name = "lblTimeZ";
            this.lblTimeZ.Size = new System.Drawing.Size(73, 12);
            this.lblTimeZ.TabIndex = 6;
            this.lblTimeZ.Text = "도달시간";
            // 
            // edtTimeZ
            // 
            this.edtTimeZ.Location = new System.Drawing.Point(94, 75);
            this.edtTimeZ.Name = "edtTimeZ";
            this.edtTimeZ.Size = new System.Drawing.Size(100, 21);
            this.edtTimeZ.TabIndex = 7;
            this.edtTimeZ.Text = "0";
            this.edtTimeZ.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edtTimeZ.TransValue = false;
            this.edtTimeZ.UnitType = 0;
            this.edtTimeZ.UnitValue = 1D;
            this.edtTimeZ.valueTypeDouble = true;
            // 
            // lblScaleZ
            // 
            this.lblScaleZ.AutoSize = true;
            this.lblScaleZ.Location = new System.Drawing.Point(10, 50);
            this.lblScaleZ.Name = "lblScaleZ";
            this.lblScaleZ.Size = new System.Drawing.Size(76, 12);
            this.lblScaleZ.TabIndex = 4;
            this.lblScaleZ.Text = "스케일팩터";
            // 
            // edtScaleZ
            // 
            this.edtScaleZ.Location = new System.Drawing.Point(94, 47);
            this.edtScaleZ.Name = "edtScaleZ";
            this.edtScaleZ.Size = new System.Drawing.Size(100, 21);
            this.edtScaleZ.TabIndex = 5;
            this.edtScaleZ.Text = "1";
            this.edtScaleZ.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edtScaleZ.TransValue = false;
            this.edtScaleZ.UnitType = 0;
            this.edtScaleZ.UnitValue = 1D;
            this.edtScaleZ.valueTypeDouble = true;
            // 
            // btnThfcZ
            // 
            this.btnThfcZ.Location = new System.Drawing.Point(200, 19);
            this.btnThfcZ.Name = "btnThfcZ";
            this.btnThfcZ.Size = new System.Drawing.Size(26, 23);
            this.btnThfcZ.TabIndex = 3;
            this.btnThfcZ.Text = "...";
            this.btnThfcZ.UseVisualStyleBackColor = true;
            this.btnThfcZ.Click += new System.EventHandler(this.OnClickBtnThfc);
            // 
            // lblThfcZ
            // 
            this.lblThfcZ.AutoSize = true;
            this.lblThfcZ.Location = new System.Drawing.Point(10, 25);
            this.lblThfcZ.Name = "lblThfcZ";
            this.lblThfcZ.Size = new System.Drawing.Size(53, 12);
            this.lblThfcZ.TabIndex = 1;
            this.lblThfcZ.Text = "함수";
            // 
            // cmbThfcZ
            // 
            this.cmbThfcZ.DisplayMember = "strValue";
            this.cmbThfcZ.FormattingEnabled = true;
            this.cmbThfcZ.DropDownHeight = 200;
            this.cmbThfcZ.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbThfcZ.IntegralHeight = false;
            this.cmbThfcZ.Location = new System.Drawing.Point(73, 21);
            this.cmbThfcZ.Name = "cmbThfcZ";
            this.cmbThfcZ.Size = new System.Drawing.Size(121, 20);
            this.cmbThfcZ.TabIndex = 2;
            this.cmbThfcZ.ValueMember = "Key";
            // 
            // chkZDir
            // 
            this.chkZDir.AutoSize = true;
            this.chkZDir.Location = new System.Drawing.Point(10, 0);
            this.chkZDir.Name = "chkZDir";
            this.chkZDir.Size = new System.Drawing.Size(85, 16);
            this.chkZDir.TabIndex = 0;
            this.chkZDir.Text = "Z 방향";
            this.chkZDir.UseVisualStyleBackColor = true;
            this.chkZDir.Click += new System.EventHandler(this.OnClickedChkZDir);
            // 
            // lstThga
            // 
            this.lstThga.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnName});
            this.lstThga.FullRowSelect = true;
            this.lstThga.GridLines = true;
            this.lstThga.HideSelection = false;
            this.lstThga.ShowItemToolTips = true;
            this.lstThga.MultiSelect = false;
            this.lstThga.Location = new System.Drawing.Point(13, 13);
            this.lstThga.Name = "lstThga";
            this.lstThga.Size = new System.Drawing.Size(178, 302);
            this.lstThga.TabIndex = 0;
            this.lstThga.UseCompatibleStateImageBehavior = false;
            this.lstThga.View = System.Windows.Forms.View.Details;
            this.lstThga.SelectedIndexChanged += new System.EventHandler(this.OnSelchangeLstThga);
            // 
            // columnName
            // 
            this.columnName.Text = "이름";
            this.columnName.Width = 150;
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(373, 322);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 6;
            this.btnClose.Text = "닫기";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.OnClickBtnClose);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(292, 322);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 23);
            this.btnDelete.TabIndex = 5;
            this.btnDelete.Text = "삭제";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.OnClickBtnDelete);
            // 
            // btnModify
            // 
            this.btnModify.Location = new System.Drawing.Point(211, 322);
            this.btnModify.Name = "btnModify";
            this.btnModify.Size = new System.Drawing.Size(75, 23);
            this.btnModify.TabIndex = 4;
            this.btnModify.Text = "수정";
            this.btnModify.UseVisualStyleBackColor = true;
            this.btnModify.Click += new System.EventHandler(this.OnClickBtnModify);
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(130, 322);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 23);
            this.btnAdd.TabIndex = 3;
            this.btnAdd.Text = "추가";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.OnClickBtnAdd);
            // 
            // GoundAccelerationForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(460, 356);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnModify);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lstThga);
            this.Controls.Add(this.grpTHFC);
            this.Controls.Add(this.grpTHLC);
            this.Name = "GoundAccelerationForm";
            this.Text = "지반 가속도";
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequested);
            this.Load += new System.EventHandler(this.OnLoadForm);
            this.grpTHLC.ResumeLayout(false);
            this.grpTHFC.ResumeLayout(false);
            this.grpXDir.ResumeLayout(false);
            this.grpXDir.PerformLayout();
            this.grpZDir.ResumeLayout(false);
            this.grpZDir.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox grpTHLC;
        private System.Windows.Forms.Button btnThlc;
        private GTS2D_adp.ThlcComboBox cmbThlc;
        private System.Windows.Forms.GroupBox grpTHFC;
        private System.Windows.Forms.GroupBox grpXDir;
        private System.Windows.Forms.Label lblScaleX;
        private GTS2D_adp.UnitText edtScaleX;
        private System.Windows.Forms.Button btnThfcX;
        private System.Windows.Forms.Label lblThfcX;
        private GTS2D_adp.ThfcComboBox cmbThfcX;
        private System.Windows.Forms.CheckBox chkXDir;
        private System.Windows.Forms.Label lblTimeX;
        private GTS2D_adp.UnitText edtTimeX;
        private System.Windows.Forms.GroupBox grpZDir;
        private System.Windows.Forms.Label lblTimeSecZ;
        private System.Windows.Forms.Label lblTimeZ;
        private GTS2D_adp.UnitText edtTimeZ;
        private System.Windows.Forms.Label lblScaleZ;
        private GTS2D_adp.UnitText edtScaleZ;
        private System.Windows.Forms.Button btnThfcZ;
        private System.Windows.Forms.Label lblThfcZ;
        private GTS2D_adp.ThfcComboBox cmbThfcZ;
        private System.Windows.Forms.CheckBox chkZDir;
        private System.Windows.Forms.Label lblTimeSecX;
        private System.Windows.Forms.ListView lstThga;
        private System.Windows.Forms.ColumnHeader columnName;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnModify;
        private System.Windows.Forms.Button btnAdd;
    }
}
