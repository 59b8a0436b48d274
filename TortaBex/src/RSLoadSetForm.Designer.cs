namespace TortaBex
{
    partial class RSLoadSetForm
    {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ListView lstSplc;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.GroupBox grpFunction;
        private System.Windows.Forms.ColumnHeader columnName;
        private System.Windows.Forms.Label lblDir;
        private System.Windows.Forms.RadioButton rdoZ;
        private System.Windows.Forms.RadioButton rdoX;
        private System.Windows.Forms.Label lblSpfc;
        private System.Windows.Forms.Button btnSpfc;
        private GTS2D_adp.SpfcComboBox cmbSpfc;
        private System.Windows.Forms.Label lblScale;
        private GTS2D_adp.UnitText edtScale;
        private System.Windows.Forms.Label lblFactor;
        private GTS2D_adp.UnitText edtFactor;
        private System.Windows.Forms.GroupBox grpDamp;
        private System.Windows.Forms.Button btnCorrection;
        private System.Windows.Forms.CheckBox chkCorrection;
        private System.Windows.Forms.Label lblRatio;
        private GTS2D_adp.UnitText edtRatio;
        private System.Windows.Forms.Label lblDampMethod;
        private System.Windows.Forms.GroupBox grpInter;
        private System.Windows.Forms.RadioButton rdoLog;
        private System.Windows.Forms.RadioButton rdoLinear;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnModify;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnClose;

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
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lstSplc = new System.Windows.Forms.ListView();
            this.columnName = new System.Windows.Forms.ColumnHeader();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblName = new System.Windows.Forms.Label();
            this.grpFunction = new System.Windows.Forms.GroupBox();
            this.lblFactor = new System.Windows.Forms.Label();
            this.edtFactor = new GTS2D_adp.UnitText(this.components);
            this.lblScale = new System.Windows.Forms.Label();
            this.edtScale = new GTS2D_adp.UnitText(this.components);
            this.lblDir = new System.Windows.Forms.Label();
            this.rdoZ = new System.Windows.Forms.RadioButton();
            this.rdoX = new System.Windows.Forms.RadioButton();
            this.lblSpfc = new System.Windows.Forms.Label();
            this.btnSpfc = new System.Windows.Forms.Button();
            this.cmbSpfc = new GTS2D_adp.SpfcComboBox(this.components);
            this.grpDamp = new System.Windows.Forms.GroupBox();
            this.lblDampMethod = new System.Windows.Forms.Label();
            this.btnCorrection = new System.Windows.Forms.Button();
            this.chkCorrection = new System.Windows.Forms.CheckBox();
            this.lblRatio = new System.Windows.Forms.Label();
            this.edtRatio = new GTS2D_adp.UnitText(this.components);
            this.grpInter = new System.Windows.Forms.GroupBox();
            this.rdoLog = new System.Windows.Forms.RadioButton();
            this.rdoLinear = new System.Windows.Forms.RadioButton();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnModify = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.grpFunction.SuspendLayout();
            this.grpDamp.SuspendLayout();
            this.grpInter.SuspendLayout();
            this.SuspendLayout();
            // 
            // lstSplc
            // 
            this.lstSplc.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnName});
            this.lstSplc.FullRowSelect = true;
            this.lstSplc.GridLines = true;
            this.lstSplc.HideSelection = false;
            this.lstSplc.ShowItemToolTips = true;
            this.lstSplc.Location = new System.Drawing.Point(13, 13);
            this.lstSplc.Name = "lstSplc";
            this.lstSplc.Size = new System.Drawing.Size(196, 341);
            this.lstSplc.TabIndex = 0;
            this.lstSplc.UseCompatibleStateImageBehavior = false;
            this.lstSplc.View = System.Windows.Forms.View.Details;
            this.lstSplc.SelectedIndexChanged += new System.EventHandler(this.OnSelchangeLstSplc);
            // 
            // columnName
            // 
            this.columnName.Text = "이름";
            this.columnName.Width = 170;
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(215, 7);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(2, 348);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(266, 12);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(216, 21);
            this.txtName.TabIndex = 3;
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(222, 17);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(29, 12);
            this.lblName.TabIndex = 2;
            this.lblName.Text = "이름";
            // 
            // grpFunction
            // 
            this.grpFunction.Controls.Add(this.lblFactor);
            this.grpFunction.Controls.Add(this.edtFactor);
            this.grpFunction.Controls.Add(this.lblScale);
            this.grpFunction.Controls.Add(this.edtScale);
            this.grpFunction.Controls.Add(this.lblDir);
            this.grpFunction.Controls.Add(this.rdoZ);
            this.grpFunction.Controls.Add(this.rdoX);
            this.grpFunction.Controls.Add(this.lblSpfc);
            this.grpFunction.Controls.Add(this.btnSpfc);
            this.grpFunction.Controls.Add(this.cmbSpfc);
            this.grpFunction.Location = new System.Drawing.Point(224, 39);
            this.grpFunction.Name = "grpFunction";
            this.grpFunction.Size = new System.Drawing.Size(258, 127);
            this.grpFunction.TabIndex = 4;
            this.grpFunction.TabStop = false;
            this.grpFunction.Text = "스펙트럼 함수";
            // 
            // lblFactor
            // 
            this.lblFactor.AutoSize = true;
            this.lblFactor.Location = new System.Drawing.Point(7, 102);
            this.lblFactor.Name = "lblFactor";
            this.lblFactor.Size = new System.Drawing.Size(77, 12);
            this.lblFactor.TabIndex = 8;
            this.lblFactor.Text = "주기수정계수";
            // 
            // edtFactor
            // 
            this.edtFactor.Location = new System.Drawing.Point(153, 97);
            this.edtFactor.Name = "edtFactor";
            this.edtFactor.Size = new System.Drawing.Size(97, 21);
            this.edtFactor.TabIndex = 9;
            this.edtFactor.Text = "1.0";
            this.edtFactor.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edtFactor.TransValue = false;
            this.edtFactor.UnitType = gdbAdapter.D_UNITSYS._NONE;
            this.edtFactor.UnitValue = 1D;
            this.edtFactor.valueTypeDouble = true;
            // 
            // lblScale
            // 
            this.lblScale.AutoSize = true;
            this.lblScale.Location = new System.Drawing.Point(7, 75);
            this.lblScale.Name = "lblScale";
            this.lblScale.Size = new System.Drawing.Size(65, 12);
            this.lblScale.TabIndex = 6;
            this.lblScale.Text = "스케일팩터";
            // 
            // edtScale
            // 
            this.edtScale.Location = new System.Drawing.Point(153, 70);
            this.edtScale.Name = "edtScale";
            this.edtScale.Size = new System.Drawing.Size(97, 21);
            this.edtScale.TabIndex = 7;
            this.edtScale.Text = "1.0";
            this.edtScale.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edtScale.TransValue = false;
            this.edtScale.UnitType = gdbAdapter.D_UNITSYS._NONE;
            this.edtScale.UnitValue = 1D;
            this.edtScale.valueTypeDouble = true;
            // 
            // lblDir
            // 
            this.lblDir.AutoSize = true;
            this.lblDir.Location = new System.Drawing.Point(7, 50);
            this.lblDir.Name = "lblDir";
            this.lblDir.Size = new System.Drawing.Size(29, 12);
            this.lblDir.TabIndex = 3;
            this.lblDir.Text = "방향";
            // 
            // rdoZ
            // 
            this.rdoZ.AutoSize = true;
            this.rdoZ.Location = new System.Drawing.Point(153, 48);
            this.rdoZ.Name = "rdoZ";
            this.rdoZ.Size = new System.Drawing.Size(31, 16);
            this.rdoZ.TabIndex = 5;
            this.rdoZ.TabStop = true;
            this.rdoZ.Text = "Z";
            this.rdoZ.UseVisualStyleBackColor = true;
            // 
            // rdoX
            // 
            this.rdoX.AutoSize = true;
            this.rdoX.Checked = true;
            this.rdoX.Location = new System.Drawing.Point(90, 47);
            this.rdoX.Name = "rdoX";
            this.rdoX.Size = new System.Drawing.Size(31, 16);
            this.rdoX.TabIndex = 4;
            this.rdoX.TabStop = true;
            this.rdoX.Text = "X";
            this.rdoX.UseVisualStyleBackColor = true;
            // 
            // lblSpfc
            // 
            this.lblSpfc.AutoSize = true;
            this.lblSpfc.Location = new System.Drawing.Point(7, 25);
            this.lblSpfc.Name = "lblSpfc";
            this.lblSpfc.Size = new System.Drawing.Size(29, 12);
            this.lblSpfc.TabIndex = 0;
            this.lblSpfc.Text = "함수";
            // 
            // btnSpfc
            // 
            this.btnSpfc.Location = new System.Drawing.Point(223, 19);
            this.btnSpfc.Name = "btnSpfc";
            this.btnSpfc.Size = new System.Drawing.Size(27, 23);
            this.btnSpfc.TabIndex = 2;
            this.btnSpfc.Text = "...";
            this.btnSpfc.UseVisualStyleBackColor = true;
            this.btnSpfc.Click += new System.EventHandler(this.OnClickSpfcBtn);
            // 
            // cmbSpfc
            // 
            this.cmbSpfc.DisplayMember = "strValue";
            this.cmbSpfc.DropDownHeight = 200;
            this.cmbSpfc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSpfc.FormattingEnabled = true;
            this.cmbSpfc.IntegralHeight = false;
            this.cmbSpfc.Location = new System.Drawing.Point(65, 21);
            this.cmbSpfc.Name = "cmbSpfc";
            this.cmbSpfc.Size = new System.Drawing.Size(152, 20);
            this.cmbSpfc.TabIndex = 1;
            this.cmbSpfc.ValueMember = "Key";
            this.cmbSpfc.SelectedIndexChanged += new System.EventHandler(this.OnSelchangedCmbSpfc);
            // 
            // grpDamp
            // 
            this.grpDamp.Controls.Add(this.lblDampMethod);
            this.grpDamp.Controls.Add(this.btnCorrection);
            this.grpDamp.Controls.Add(this.chkCorrection);
            this.grpDamp.Controls.Add(this.lblRatio);
            this.grpDamp.Controls.Add(this.edtRatio);
            this.grpDamp.Location = new System.Drawing.Point(224, 173);
            this.grpDamp.Name = "grpDamp";
            this.grpDamp.Size = new System.Drawing.Size(258, 101);
            this.grpDamp.TabIndex = 5;
            this.grpDamp.TabStop = false;
            this.grpDamp.Text = "감쇠";
            // 
            // lblDampMethod
            // 
            this.lblDampMethod.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblDampMethod.Location = new System.Drawing.Point(8, 74);
            this.lblDampMethod.Name = "lblDampMethod";
            this.lblDampMethod.Size = new System.Drawing.Size(242, 19);
            this.lblDampMethod.TabIndex = 4;
            this.lblDampMethod.Text = "감쇠방법";
            this.lblDampMethod.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnCorrection
            // 
            this.btnCorrection.Location = new System.Drawing.Point(223, 20);
            this.btnCorrection.Name = "btnCorrection";
            this.btnCorrection.Size = new System.Drawing.Size(27, 23);
            this.btnCorrection.TabIndex = 1;
            this.btnCorrection.Text = "...";
            this.btnCorrection.UseVisualStyleBackColor = true;
            this.btnCorrection.Click += new System.EventHandler(this.OnClickCorrectionBtn);
            // 
            // chkCorrection
            // 
            this.chkCorrection.AutoSize = true;
            this.chkCorrection.Location = new System.Drawing.Point(7, 25);
            this.chkCorrection.Name = "chkCorrection";
            this.chkCorrection.Size = new System.Drawing.Size(88, 16);
            this.chkCorrection.TabIndex = 0;
            this.chkCorrection.Text = "감쇠비 수정";
            this.chkCorrection.UseVisualStyleBackColor = true;
            this.chkCorrection.Click += new System.EventHandler(this.OnChangeCorrectionChk);
            // 
            // lblRatio
            // 
            this.lblRatio.AutoSize = true;
            this.lblRatio.Location = new System.Drawing.Point(7, 52);
            this.lblRatio.Name = "lblRatio";
            this.lblRatio.Size = new System.Drawing.Size(41, 12);
            this.lblRatio.TabIndex = 2;
            this.lblRatio.Text = "감쇠비";
            // 
            // edtRatio
            // 
            this.edtRatio.Location = new System.Drawing.Point(153, 47);
            this.edtRatio.Name = "edtRatio";
            this.edtRatio.Size = new System.Drawing.Size(97, 21);
            this.edtRatio.TabIndex = 3;
            this.edtRatio.Text = "0.05";
            this.edtRatio.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edtRatio.TransValue = false;
            this.edtRatio.UnitType = gdbAdapter.D_UNITSYS._NONE;
            this.edtRatio.UnitValue = 0.05D;
            this.edtRatio.valueTypeDouble = true;
            // 
            // grpInter
            // 
            this.grpInter.Controls.Add(this.rdoLog);
            this.grpInter.Controls.Add(this.rdoLinear);
            this.grpInter.Location = new System.Drawing.Point(224, 281);
            this.grpInter.Name = "grpInter";
            this.grpInter.Size = new System.Drawing.Size(258, 44);
            this.grpInter.TabIndex = 6;
            this.grpInter.TabStop = false;
            this.grpInter.Text = "스펙트럴 데이터 보간";
            // 
            // rdoLog
            // 
            this.rdoLog.AutoSize = true;
            this.rdoLog.Location = new System.Drawing.Point(132, 20);
            this.rdoLog.Name = "rdoLog";
            this.rdoLog.Size = new System.Drawing.Size(47, 16);
            this.rdoLog.TabIndex = 1;
            this.rdoLog.Text = "로그";
            this.rdoLog.UseVisualStyleBackColor = true;
            // 
            // rdoLinear
            // 
            this.rdoLinear.AutoSize = true;
            this.rdoLinear.Checked = true;
            this.rdoLinear.Location = new System.Drawing.Point(7, 20);
            this.rdoLinear.Name = "rdoLinear";
            this.rdoLinear.Size = new System.Drawing.Size(47, 16);
            this.rdoLinear.TabIndex = 0;
            this.rdoLinear.TabStop = true;
            this.rdoLinear.Text = "선형";
            this.rdoLinear.UseVisualStyleBackColor = true;
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(224, 331);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(60, 23);
            this.btnAdd.TabIndex = 7;
            this.btnAdd.Text = "추가";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.OnClickAddBtn);
            // 
            // btnModify
            // 
            this.btnModify.Location = new System.Drawing.Point(290, 331);
            this.btnModify.Name = "btnModify";
            this.btnModify.Size = new System.Drawing.Size(60, 23);
            this.btnModify.TabIndex = 8;
            this.btnModify.Text = "수정";
            this.btnModify.UseVisualStyleBackColor = true;
            this.btnModify.Click += new System.EventHandler(this.OnClickModifyBtn);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(356, 331);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(60, 23);
            this.btnDelete.TabIndex = 9;
            this.btnDelete.Text = "삭제";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.OnClickDeleteBtn);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(422, 331);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(60, 23);
            this.btnClose.TabIndex = 10;
            this.btnClose.Text = "닫기";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.OnClickCloseBtn);
            // 
            // RSLoadSetForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(495, 364);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnModify);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.grpInter);
            this.Controls.Add(this.grpDamp);
            this.Controls.Add(this.grpFunction);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.lstSplc);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequested);
            this.Name = "RSLoadSetForm";
            this.Text = "응답스펙트럼 하중세트";
            this.Load += new System.EventHandler(this.OnLoadForm);
            this.grpFunction.ResumeLayout(false);
            this.grpFunction.PerformLayout();
            this.grpDamp.ResumeLayout(false);
            this.grpDamp.PerformLayout();
            this.grpInter.ResumeLayout(false);
            this.grpInter.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
