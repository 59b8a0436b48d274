namespace TortaBex
{
    partial class DynamicSurfaceLoadForm
    {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마세요.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.grpThlc = new System.Windows.Forms.GroupBox();
            this.btnThlc = new System.Windows.Forms.Button();
            this.cmbThlc = new GTS2D_adp.ThlcComboBox(this.components);
            this.grpData = new System.Windows.Forms.GroupBox();
            this.lblScale = new System.Windows.Forms.Label();
            this.edtScale = new GTS2D_adp.UnitText(this.components);
            this.lblTimeSec = new System.Windows.Forms.Label();
            this.lblTime = new System.Windows.Forms.Label();
            this.edtTime = new GTS2D_adp.UnitText(this.components);
            this.lblDir = new System.Windows.Forms.Label();
            this.txtLoadType = new System.Windows.Forms.Label();
            this.lblLoadtype = new System.Windows.Forms.Label();
            this.lblThfc = new System.Windows.Forms.Label();
            this.btnThfc = new System.Windows.Forms.Button();
            this.cmbThfc = new GTS2D_adp.ThfcComboBox(this.components);
            this.btnClose = new System.Windows.Forms.Button();
            this.grpSelect = new GTS2D_cmd.GroupSelectObject();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnReplace = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.cmbDir = new System.Windows.Forms.ComboBox();
            this.grpThlc.SuspendLayout();
            this.grpData.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpThlc
            // 
            this.grpThlc.Controls.Add(this.btnThlc);
            this.grpThlc.Controls.Add(this.cmbThlc);
            this.grpThlc.Location = new System.Drawing.Point(13, 13);
            this.grpThlc.Name = "grpThlc";
            this.grpThlc.Size = new System.Drawing.Size(258, 50);
            this.grpThlc.TabIndex = 0;
            this.grpThlc.TabStop = false;
            this.grpThlc.Text = "시간이력 하중세트";
            // 
            // btnThlc
            // 
            this.btnThlc.Location = new System.Drawing.Point(227, 19);
            this.btnThlc.Name = "btnThlc";
            this.btnThlc.Size = new System.Drawing.Size(23, 23);
            this.btnThlc.TabIndex = 1;
            this.btnThlc.Text = "...";
            this.btnThlc.UseVisualStyleBackColor = true;
            this.btnThlc.Click += new System.EventHandler(this.OnClickBtnThlc);
            // 
            // cmbThlc
            // 
            this.cmbThlc.DisplayMember = "strValue";
            this.cmbThlc.DropDownHeight = 200;
            this.cmbThlc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbThlc.FormattingEnabled = true;
            this.cmbThlc.IntegralHeight = false;
            this.cmbThlc.Location = new System.Drawing.Point(7, 21);
            this.cmbThlc.Name = "cmbThlc";
            this.cmbThlc.Size = new System.Drawing.Size(214, 20);
            this.cmbThlc.TabIndex = 0;
            this.cmbThlc.ValueMember = "Key";
            // 
            // grpData
            // 
            this.grpData.Controls.Add(this.cmbDir);
            this.grpData.Controls.Add(this.lblScale);
            this.grpData.Controls.Add(this.edtScale);
            this.grpData.Controls.Add(this.lblTimeSec);
            this.grpData.Controls.Add(this.lblTime);
            this.grpData.Controls.Add(this.edtTime);
            this.grpData.Controls.Add(this.lblDir);
            this.grpData.Controls.Add(this.txtLoadType);
            this.grpData.Controls.Add(this.lblLoadtype);
            this.grpData.Controls.Add(this.lblThfc);
            this.grpData.Controls.Add(this.btnThfc);
            this.grpData.Controls.Add(this.cmbThfc);
            this.grpData.Location = new System.Drawing.Point(12, 151);
            this.grpData.Name = "grpData";
            this.grpData.Size = new System.Drawing.Size(258, 159);
            this.grpData.TabIndex = 2;
            this.grpData.TabStop = false;
            this.grpData.Text = "함수와 방향";
            // 
            // lblScale
            // 
            this.lblScale.AutoSize = true;
            this.lblScale.Location = new System.Drawing.Point(8, 131);
            this.lblScale.Name = "lblScale";
            this.lblScale.Size = new System.Drawing.Size(76, 12);
            this.lblScale.TabIndex = 10;
            this.lblScale.Text = "스케일팩터";
            // 
            // edtScale
            // 
            this.edtScale.Location = new System.Drawing.Point(92, 126);
            this.edtScale.Name = "edtScale";
            this.edtScale.Size = new System.Drawing.Size(129, 21);
            this.edtScale.TabIndex = 11;
            this.edtScale.Text = "1";
            this.edtScale.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edtScale.TransValue = false;
            this.edtScale.UnitType = gdbAdapter.D_UNITSYS._NONE;
            this.edtScale.UnitValue = 1;
            this.edtScale.valueTypeDouble = true;
            // 
            // lblTimeSec
            // 
            this.lblTimeSec.AutoSize = true;
            this.lblTimeSec.Location = new System.Drawing.Point(224, 103);
            this.lblTimeSec.Name = "lblTimeSec";
            this.lblTimeSec.Size = new System.Drawing.Size(26, 12);
            this.lblTimeSec.TabIndex = 9;
            this.lblTimeSec.Text = "sec";
            // 
            // lblTime
            // 
            this.lblTime.AutoSize = true;
            this.lblTime.Location = new System.Drawing.Point(8, 103);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(73, 12);
            this.lblTime.TabIndex = 7;
            this.lblTime.Text = "도달시간";
            // 
            // edtTime
            // 
            this.edtTime.Location = new System.Drawing.Point(92, 98);
            this.edtTime.Name = "edtTime";
            this.edtTime.Size = new System.Drawing.Size(129, 21);
            this.edtTime.TabIndex = 8;
            this.edtTime.Text = "0";
            this.edtTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edtTime.TransValue = false;
            this.edtTime.UnitType = gdbAdapter.D_UNITSYS._NONE;
            this.edtTime.UnitValue = 0;
            this.edtTime.valueTypeDouble = true;
            // 
            // lblDir
            // 
            this.lblDir.AutoSize = true;
            this.lblDir.Location = new System.Drawing.Point(8, 77);
            this.lblDir.Name = "lblDir";
            this.lblDir.Size = new System.Drawing.Size(54, 12);
            this.lblDir.TabIndex = 5;
            this.lblDir.Text = "방향";
            // 
            // txtLoadType
            // 
            this.txtLoadType.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtLoadType.Location = new System.Drawing.Point(92, 46);
            this.txtLoadType.Name = "txtLoadType";
            this.txtLoadType.Size = new System.Drawing.Size(158, 20);
            this.txtLoadType.TabIndex = 4;
            this.txtLoadType.Text = "하중종류";
            this.txtLoadType.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblLoadtype
            // 
            this.lblLoadtype.AutoSize = true;
            this.lblLoadtype.Location = new System.Drawing.Point(8, 51);
            this.lblLoadtype.Name = "lblLoadtype";
            this.lblLoadtype.Size = new System.Drawing.Size(66, 12);
            this.lblLoadtype.TabIndex = 3;
            this.lblLoadtype.Text = "하중종류";
            // 
            // lblThfc
            // 
            this.lblThfc.AutoSize = true;
            this.lblThfc.Location = new System.Drawing.Point(8, 25);
            this.lblThfc.Name = "lblThfc";
            this.lblThfc.Size = new System.Drawing.Size(53, 12);
            this.lblThfc.TabIndex = 0;
            this.lblThfc.Text = "함수";
            // 
            // btnThfc
            // 
            this.btnThfc.Location = new System.Drawing.Point(227, 19);
            this.btnThfc.Name = "btnThfc";
            this.btnThfc.Size = new System.Drawing.Size(23, 23);
            this.btnThfc.TabIndex = 2;
            this.btnThfc.Text = "...";
            this.btnThfc.UseVisualStyleBackColor = true;
            this.btnThfc.Click += new System.EventHandler(this.OnClickBtnThfc);
            // 
            // cmbThfc
            // 
            this.cmbThfc.DisplayMember = "strValue";
            this.cmbThfc.DropDownHeight = 200;
            this.cmbThfc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbThfc.FormattingEnabled = true;
            this.cmbThfc.IntegralHeight = false;
            this.cmbThfc.Location = new System.Drawing.Point(92, 21);
            this.cmbThfc.Name = "cmbThfc";
            this.cmbThfc.Size = new System.Drawing.Size(129, 20);
            this.cmbThfc.TabIndex = 1;
            this.cmbThfc.ValueMember = "Key";
            this.cmbThfc.SelectedIndexChanged += new System.EventHandler(this.OnSelchangeCmbThfc);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(210, 317);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(61, 23);
            this.btnClose.TabIndex = 6;
            this.btnClose.Text = "닫기";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.OnClickBtnClose);
            // 
            // grpSelect
            // 
            this.grpSelect.AutoSize = true;
            this.grpSelect.Location = new System.Drawing.Point(12, 69);
            this.grpSelect.Name = "grpSelect";
            this.grpSelect.SelectedIndex = -1;
            this.grpSelect.SelectTypeList.Add(GTS2D_adp.SelectType._EDGE);
            this.grpSelect.SelectTypeList.Add(GTS2D_adp.SelectType._1D_ELEM);
            this.grpSelect.Size = new System.Drawing.Size(258, 76);
            this.grpSelect.TabIndex = 1;
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(12, 317);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(61, 23);
            this.btnAdd.TabIndex = 3;
            this.btnAdd.Text = "추가";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.OnClickBtnAdd);
            // 
            // btnReplace
            // 
            this.btnReplace.Location = new System.Drawing.Point(78, 317);
            this.btnReplace.Name = "btnReplace";
            this.btnReplace.Size = new System.Drawing.Size(61, 23);
            this.btnReplace.TabIndex = 4;
            this.btnReplace.Text = "수정";
            this.btnReplace.UseVisualStyleBackColor = true;
            this.btnReplace.Click += new System.EventHandler(this.OnClickBtnReplace);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(144, 317);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(61, 23);
            this.btnDelete.TabIndex = 5;
            this.btnDelete.Text = "삭제";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.OnClickBtnDelete);
            // 
            // cmbDir
            // 
            this.cmbDir.DropDownHeight = 200;
            this.cmbDir.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDir.FormattingEnabled = true;
            this.cmbDir.IntegralHeight = false;
            this.cmbDir.Location = new System.Drawing.Point(92, 72);
            this.cmbDir.Name = "cmbDir";
            this.cmbDir.Size = new System.Drawing.Size(158, 20);
            this.cmbDir.TabIndex = 6;
            // 
            // DynamicSurfaceLoadForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(285, 347);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnReplace);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.grpSelect);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.grpData);
            this.Controls.Add(this.grpThlc);
            this.Name = "DynamicSurfaceLoadForm";
            this.Text = "동적 면하중";
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequested);
            this.Load += new System.EventHandler(this.OnLoadForm);
            this.grpThlc.ResumeLayout(false);
            this.grpData.ResumeLayout(false);
            this.grpData.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox grpThlc;
        private System.Windows.Forms.Button btnThlc;
        private GTS2D_adp.ThlcComboBox cmbThlc;
        private System.Windows.Forms.GroupBox grpData;
        private System.Windows.Forms.Label txtLoadType;
        private System.Windows.Forms.Label lblLoadtype;
        private System.Windows.Forms.Label lblThfc;
        private System.Windows.Forms.Button btnThfc;
        private GTS2D_adp.ThfcComboBox cmbThfc;
        private System.Windows.Forms.Label lblScale;
        private GTS2D_adp.UnitText edtScale;
        private System.Windows.Forms.Label lblTimeSec;
        private System.Windows.Forms.Label lblTime;
        private GTS2D_adp.UnitText edtTime;
        private System.Windows.Forms.Label lblDir;
        private System.Windows.Forms.Button btnClose;
        private GTS2D_cmd.GroupSelectObject grpSelect;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnReplace;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.ComboBox cmbDir;
    }
}
