namespace GTS2D_post
{
    partial class NewmarkGraph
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
            if(disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마세요.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpAnal = new System.Windows.Forms.GroupBox();
            this.grpStage = new System.Windows.Forms.GroupBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnRedraw = new System.Windows.Forms.Button();
            this.grpEqDir = new System.Windows.Forms.GroupBox();
            this.rdoPositive = new System.Windows.Forms.RadioButton();
            this.rdoNegative = new System.Windows.Forms.RadioButton();
            this.grpEqDir.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpAnal
            // 
            this.grpAnal.Location = new System.Drawing.Point(12, 12);
            this.grpAnal.Name = "grpAnal";
            this.grpAnal.Size = new System.Drawing.Size(239, 50);
            this.grpAnal.TabIndex = 10;
            this.grpAnal.TabStop = false;
            this.grpAnal.Text = "해석케이스";
            // 
            // grpStage
            // 
            this.grpStage.Location = new System.Drawing.Point(12, 69);
            this.grpStage.Name = "grpStage";
            this.grpStage.Size = new System.Drawing.Size(239, 52);
            this.grpStage.TabIndex = 11;
            this.grpStage.TabStop = false;
            this.grpStage.Text = "시공단계";
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(169, 181);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(82, 26);
            this.btnCancel.TabIndex = 13;
            this.btnCancel.Text = "취소";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnRedraw
            // 
            this.btnRedraw.Location = new System.Drawing.Point(82, 181);
            this.btnRedraw.Name = "btnRedraw";
            this.btnRedraw.Size = new System.Drawing.Size(82, 26);
            this.btnRedraw.TabIndex = 12;
            this.btnRedraw.Text = "그리기";
            this.btnRedraw.UseVisualStyleBackColor = true;
            this.btnRedraw.Click += new System.EventHandler(this.btnRedraw_Click);
            // 
            // grpEqDir
            // 
            this.grpEqDir.Controls.Add(this.rdoNegative);
            this.grpEqDir.Controls.Add(this.rdoPositive);
            this.grpEqDir.Location = new System.Drawing.Point(12, 128);
            this.grpEqDir.Name = "grpEqDir";
            this.grpEqDir.Size = new System.Drawing.Size(239, 47);
            this.grpEqDir.TabIndex = 14;
            this.grpEqDir.TabStop = false;
            this.grpEqDir.Text = "지진동 방향";
            // 
            // rdoPositive
            // 
            this.rdoPositive.AutoSize = true;
            this.rdoPositive.Location = new System.Drawing.Point(43, 20);
            this.rdoPositive.Name = "rdoPositive";
            this.rdoPositive.Size = new System.Drawing.Size(51, 16);
            this.rdoPositive.TabIndex = 0;
            this.rdoPositive.TabStop = true;
            this.rdoPositive.Text = "정(+)";
            this.rdoPositive.UseVisualStyleBackColor = true;
            this.rdoPositive.CheckedChanged += new System.EventHandler(this.rdoPositive_CheckedChanged);
            // 
            // rdoNegative
            // 
            this.rdoNegative.AutoSize = true;
            this.rdoNegative.Location = new System.Drawing.Point(141, 20);
            this.rdoNegative.Name = "rdoNegative";
            this.rdoNegative.Size = new System.Drawing.Size(51, 16);
            this.rdoNegative.TabIndex = 1;
            this.rdoNegative.TabStop = true;
            this.rdoNegative.Text = "부(-)";
            this.rdoNegative.UseVisualStyleBackColor = true;
            this.rdoNegative.CheckedChanged += new System.EventHandler(this.rdoPositive_CheckedChanged);
            // 
            // NewmarkGraph
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(262, 216);
            this.Controls.Add(this.grpEqDir);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnRedraw);
            this.Controls.Add(this.grpAnal);
            this.Controls.Add(this.grpStage);
            this.Name = "NewmarkGraph";
            this.Text = "NewmarkGraph";
            this.grpEqDir.ResumeLayout(false);
            this.grpEqDir.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grpAnal;
        private System.Windows.Forms.GroupBox grpStage;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnRedraw;
        private GTS2D_adp.POsifComboBox cmbPOsif;
        private GTS2D_adp.PLsifComboBox cmbPLsif;
        private System.Windows.Forms.GroupBox grpEqDir;
        private System.Windows.Forms.RadioButton rdoNegative;
        private System.Windows.Forms.RadioButton rdoPositive;
    }
}
