namespace GTS2D_post
{
    partial class CreateFlowPath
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbAnalysisCase = new MLib.MComboBoxStrNData(this.components);
            this.cmbStageStep = new MLib.MComboBoxStrNData(this.components);
            this.btnReset = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnCreate = new System.Windows.Forms.Button();
            this.btnFlowPathColor = new MLib.MColorButton();
            this.grpLocation = new System.Windows.Forms.GroupBox();
            this.txtMousePosition = new GTS2D_adp.MousePositionTextBox();
            this.grpOption = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.numFlowPathThick = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.numArrowSize = new System.Windows.Forms.NumericUpDown();
            this.grpArrowOption = new System.Windows.Forms.GroupBox();
            this.numArrowCount = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.chkNoRemoveFlowPath = new System.Windows.Forms.CheckBox();
            this.btnFlowPathList = new System.Windows.Forms.Button();
            this.chkPreView = new System.Windows.Forms.CheckBox();
            this.groupBox1.SuspendLayout();
            this.grpLocation.SuspendLayout();
            this.grpOption.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numFlowPathThick)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numArrowSize)).BeginInit();
            this.grpArrowOption.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numArrowCount)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.cmbAnalysisCase);
            this.groupBox1.Controls.Add(this.cmbStageStep);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(296, 67);
            this.groupBox1.TabIndex = 8;
            this.groupBox1.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(69, 12);
            this.label1.TabIndex = 19;
            this.label1.Text = "해석 케이스";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 41);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(67, 12);
            this.label2.TabIndex = 17;
            this.label2.Text = "단계 / 스텝";
            // 
            // cmbAnalysisCase
            // 
            this.cmbAnalysisCase.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbAnalysisCase.DisplayMember = "strValue";
            this.cmbAnalysisCase.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAnalysisCase.FormattingEnabled = true;
            this.cmbAnalysisCase.IsMeasuring = true;
            this.cmbAnalysisCase.Location = new System.Drawing.Point(112, 15);
            this.cmbAnalysisCase.Name = "cmbAnalysisCase";
            this.cmbAnalysisCase.Size = new System.Drawing.Size(178, 20);
            this.cmbAnalysisCase.TabIndex = 16;
            this.cmbAnalysisCase.ValueMember = "Key";
            this.cmbAnalysisCase.SelectedIndexChanged += new System.EventHandler(this.cmbAnalysisCase_SelectedIndexChanged);
            // 
            // cmbStageStep
            // 
            this.cmbStageStep.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbStageStep.DisplayMember = "strValue";
            this.cmbStageStep.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStageStep.FormattingEnabled = true;
            this.cmbStageStep.IsMeasuring = true;
            this.cmbStageStep.Location = new System.Drawing.Point(112, 38);
            this.cmbStageStep.Name = "cmbStageStep";
            this.cmbStageStep.Size = new System.Drawing.Size(178, 20);
            this.cmbStageStep.TabIndex = 18;
            this.cmbStageStep.ValueMember = "Key";
            this.cmbStageStep.SelectedIndexChanged += new System.EventHandler(this.cmbStageStep_SelectedIndexChanged);
            // 
            // btnReset
            // 
            this.btnReset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnReset.Image = global::GTS2D_post.Properties.Resources.reset_16;
            this.btnReset.Location = new System.Drawing.Point(12, 287);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(25, 23);
            this.btnReset.TabIndex = 10;
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Location = new System.Drawing.Point(243, 287);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(65, 23);
            this.btnClose.TabIndex = 11;
            this.btnClose.Text = "닫기";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnCreate
            // 
            this.btnCreate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCreate.Location = new System.Drawing.Point(172, 287);
            this.btnCreate.Name = "btnCreate";
            this.btnCreate.Size = new System.Drawing.Size(65, 23);
            this.btnCreate.TabIndex = 12;
            this.btnCreate.Text = "그리기";
            this.btnCreate.UseVisualStyleBackColor = true;
            this.btnCreate.Click += new System.EventHandler(this.btnCreate_Click);
            // 
            // btnFlowPathColor
            // 
            this.btnFlowPathColor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFlowPathColor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.btnFlowPathColor.Location = new System.Drawing.Point(220, 19);
            this.btnFlowPathColor.Name = "btnFlowPathColor";
            this.btnFlowPathColor.Size = new System.Drawing.Size(70, 21);
            this.btnFlowPathColor.TabIndex = 13;
            this.btnFlowPathColor.SelectedColorChanged += new System.EventHandler(this.btnFlowPathColor_SelectedColorChanged);
            // 
            // grpLocation
            // 
            this.grpLocation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpLocation.Controls.Add(this.txtMousePosition);
            this.grpLocation.Location = new System.Drawing.Point(12, 85);
            this.grpLocation.Name = "grpLocation";
            this.grpLocation.Size = new System.Drawing.Size(296, 53);
            this.grpLocation.TabIndex = 14;
            this.grpLocation.TabStop = false;
            this.grpLocation.Text = "위치";
            // 
            // txtMousePosition
            // 
            this.txtMousePosition.Location = new System.Drawing.Point(8, 20);
            this.txtMousePosition.Name = "txtMousePosition";
            this.txtMousePosition.Size = new System.Drawing.Size(282, 21);
            this.txtMousePosition.TabIndex = 0;
            this.txtMousePosition.ValidatingText = false;
            // 
            // grpOption
            // 
            this.grpOption.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpOption.Controls.Add(this.label4);
            this.grpOption.Controls.Add(this.numFlowPathThick);
            this.grpOption.Controls.Add(this.btnFlowPathColor);
            this.grpOption.Controls.Add(this.label3);
            this.grpOption.Location = new System.Drawing.Point(12, 144);
            this.grpOption.Name = "grpOption";
            this.grpOption.Size = new System.Drawing.Size(296, 52);
            this.grpOption.TabIndex = 15;
            this.grpOption.TabStop = false;
            this.grpOption.Text = "유선 옵션";
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.Location = new System.Drawing.Point(155, 21);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(55, 19);
            this.label4.TabIndex = 17;
            this.label4.Text = "색상";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numFlowPathThick
            // 
            this.numFlowPathThick.Location = new System.Drawing.Point(79, 19);
            this.numFlowPathThick.Name = "numFlowPathThick";
            this.numFlowPathThick.Size = new System.Drawing.Size(70, 21);
            this.numFlowPathThick.TabIndex = 16;
            this.numFlowPathThick.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numFlowPathThick.ValueChanged += new System.EventHandler(this.numFlowPathThick_ValueChanged);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(6, 21);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(51, 19);
            this.label3.TabIndex = 0;
            this.label3.Text = "두께";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(6, 21);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(51, 19);
            this.label5.TabIndex = 18;
            this.label5.Text = "크기";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numArrowSize
            // 
            this.numArrowSize.Location = new System.Drawing.Point(79, 20);
            this.numArrowSize.Name = "numArrowSize";
            this.numArrowSize.Size = new System.Drawing.Size(70, 21);
            this.numArrowSize.TabIndex = 19;
            this.numArrowSize.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numArrowSize.ValueChanged += new System.EventHandler(this.numArrowSize_ValueChanged);
            // 
            // grpArrowOption
            // 
            this.grpArrowOption.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpArrowOption.Controls.Add(this.numArrowCount);
            this.grpArrowOption.Controls.Add(this.label6);
            this.grpArrowOption.Controls.Add(this.numArrowSize);
            this.grpArrowOption.Controls.Add(this.label5);
            this.grpArrowOption.Location = new System.Drawing.Point(12, 202);
            this.grpArrowOption.Name = "grpArrowOption";
            this.grpArrowOption.Size = new System.Drawing.Size(296, 52);
            this.grpArrowOption.TabIndex = 20;
            this.grpArrowOption.TabStop = false;
            this.grpArrowOption.Text = "화살표 옵션";
            // 
            // numArrowCount
            // 
            this.numArrowCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numArrowCount.Location = new System.Drawing.Point(220, 20);
            this.numArrowCount.Name = "numArrowCount";
            this.numArrowCount.Size = new System.Drawing.Size(70, 21);
            this.numArrowCount.TabIndex = 21;
            this.numArrowCount.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numArrowCount.ValueChanged += new System.EventHandler(this.numArrowCount_ValueChanged);
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label6.Location = new System.Drawing.Point(155, 20);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(55, 21);
            this.label6.TabIndex = 20;
            this.label6.Text = "개수";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkNoRemoveFlowPath
            // 
            this.chkNoRemoveFlowPath.AutoSize = true;
            this.chkNoRemoveFlowPath.Location = new System.Drawing.Point(40, 264);
            this.chkNoRemoveFlowPath.Name = "chkNoRemoveFlowPath";
            this.chkNoRemoveFlowPath.Size = new System.Drawing.Size(116, 16);
            this.chkNoRemoveFlowPath.TabIndex = 21;
            this.chkNoRemoveFlowPath.Text = "이전 유선 남기기";
            this.chkNoRemoveFlowPath.UseVisualStyleBackColor = true;
            this.chkNoRemoveFlowPath.CheckedChanged += new System.EventHandler(this.chkNoRemoveFlowPath_CheckedChanged);
            // 
            // btnFlowPathList
            // 
            this.btnFlowPathList.BackColor = System.Drawing.SystemColors.Control;
            this.btnFlowPathList.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnFlowPathList.Image = global::GTS2D_post.Properties.Resources.FlowPathList_16;
            this.btnFlowPathList.Location = new System.Drawing.Point(12, 260);
            this.btnFlowPathList.Name = "btnFlowPathList";
            this.btnFlowPathList.Size = new System.Drawing.Size(22, 22);
            this.btnFlowPathList.TabIndex = 22;
            this.btnFlowPathList.UseVisualStyleBackColor = false;
            this.btnFlowPathList.Click += new System.EventHandler(this.btnFlowPathList_Click);
            // 
            // chkPreView
            // 
            this.chkPreView.AutoSize = true;
            this.chkPreView.Location = new System.Drawing.Point(43, 291);
            this.chkPreView.Name = "chkPreView";
            this.chkPreView.Size = new System.Drawing.Size(72, 16);
            this.chkPreView.TabIndex = 23;
            this.chkPreView.Text = "미리보기";
            this.chkPreView.UseVisualStyleBackColor = true;
            this.chkPreView.CheckedChanged += new System.EventHandler(this.chkPreView_CheckedChanged);
            // 
            // CreateFlowPath
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(320, 322);
            this.Controls.Add(this.chkPreView);
            this.Controls.Add(this.btnFlowPathList);
            this.Controls.Add(this.chkNoRemoveFlowPath);
            this.Controls.Add(this.grpArrowOption);
            this.Controls.Add(this.grpOption);
            this.Controls.Add(this.grpLocation);
            this.Controls.Add(this.btnCreate);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.groupBox1);
            this.Name = "CreateFlowPath";
            this.Text = "유선망";
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequested);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.grpLocation.ResumeLayout(false);
            this.grpLocation.PerformLayout();
            this.grpOption.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numFlowPathThick)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numArrowSize)).EndInit();
            this.grpArrowOption.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numArrowCount)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label2;
        private MLib.MComboBoxStrNData cmbAnalysisCase;
        private MLib.MComboBoxStrNData cmbStageStep;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnCreate;
        private MLib.MColorButton btnFlowPathColor;
        private System.Windows.Forms.GroupBox grpLocation;
        private System.Windows.Forms.GroupBox grpOption;
        private System.Windows.Forms.NumericUpDown numFlowPathThick;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.NumericUpDown numArrowSize;
        private System.Windows.Forms.GroupBox grpArrowOption;
        private System.Windows.Forms.NumericUpDown numArrowCount;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.CheckBox chkNoRemoveFlowPath;
        private System.Windows.Forms.Button btnFlowPathList;
        private GTS2D_adp.MousePositionTextBox txtMousePosition;
        private System.Windows.Forms.CheckBox chkPreView;
    }
}
