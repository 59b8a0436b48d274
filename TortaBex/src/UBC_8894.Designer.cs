namespace TortaBex
{
    partial class UBC_8894 : System.Windows.Forms.UserControl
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

        #region 구성 요소 디자이너에서 생성한 코드

        /// <summary> 
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마세요.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpSoil = new System.Windows.Forms.GroupBox();
            this.rdoS1 = new System.Windows.Forms.RadioButton();
            this.rdoS2 = new System.Windows.Forms.RadioButton();
            this.rdoS3 = new System.Windows.Forms.RadioButton();
            this.grpZone = new System.Windows.Forms.GroupBox();
            this.rdo1 = new System.Windows.Forms.RadioButton();
            this.rdo2A = new System.Windows.Forms.RadioButton();
            this.rdo2B = new System.Windows.Forms.RadioButton();
            this.rdo3 = new System.Windows.Forms.RadioButton();
            this.rdo4 = new System.Windows.Forms.RadioButton();
            this.grpSoil.SuspendLayout();
            this.grpZone.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpSoil
            // 
            this.grpSoil.Controls.Add(this.rdoS3);
            this.grpSoil.Controls.Add(this.rdoS2);
            this.grpSoil.Controls.Add(this.rdoS1);
            this.grpSoil.Location = new System.Drawing.Point(5, 3);
            this.grpSoil.Name = "grpSoil";
            this.grpSoil.Size = new System.Drawing.Size(279, 45);
            this.grpSoil.TabIndex = 0;
            this.grpSoil.TabStop = false;
            this.grpSoil.Text = "Soil Profile Type";
            // 
            // rdoS1
            // 
            this.rdoS1.AutoSize = true;
            this.rdoS1.Checked = true;
            this.rdoS1.Location = new System.Drawing.Point(14, 20);
            this.rdoS1.Name = "rdoS1";
            this.rdoS1.Size = new System.Drawing.Size(67, 16);
            this.rdoS1.TabIndex = 0;
            this.rdoS1.TabStop = true;
            this.rdoS1.Text = "S1 (1.0)";
            this.rdoS1.UseVisualStyleBackColor = true;
            // 
            // rdoS2
            // 
            this.rdoS2.AutoSize = true;
            this.rdoS2.Location = new System.Drawing.Point(106, 20);
            this.rdoS2.Name = "rdoS2";
            this.rdoS2.Size = new System.Drawing.Size(67, 16);
            this.rdoS2.TabIndex = 1;
            this.rdoS2.Text = "S2 (1.2)";
            this.rdoS2.UseVisualStyleBackColor = true;
            // 
            // rdoS3
            // 
            this.rdoS3.AutoSize = true;
            this.rdoS3.Location = new System.Drawing.Point(194, 20);
            this.rdoS3.Name = "rdoS3";
            this.rdoS3.Size = new System.Drawing.Size(67, 16);
            this.rdoS3.TabIndex = 2;
            this.rdoS3.Text = "S3 (1.5)";
            this.rdoS3.UseVisualStyleBackColor = true;
            // 
            // grpZone
            // 
            this.grpZone.Controls.Add(this.rdo4);
            this.grpZone.Controls.Add(this.rdo3);
            this.grpZone.Controls.Add(this.rdo2B);
            this.grpZone.Controls.Add(this.rdo2A);
            this.grpZone.Controls.Add(this.rdo1);
            this.grpZone.Location = new System.Drawing.Point(5, 55);
            this.grpZone.Name = "grpZone";
            this.grpZone.Size = new System.Drawing.Size(279, 69);
            this.grpZone.TabIndex = 1;
            this.grpZone.TabStop = false;
            this.grpZone.Text = "Seismic Zone Factor (Z)";
            // 
            // rdo1
            // 
            this.rdo1.AutoSize = true;
            this.rdo1.Checked = true;
            this.rdo1.Location = new System.Drawing.Point(14, 21);
            this.rdo1.Name = "rdo1";
            this.rdo1.Size = new System.Drawing.Size(71, 16);
            this.rdo1.TabIndex = 0;
            this.rdo1.TabStop = true;
            this.rdo1.Text = "1 (0.075)";
            this.rdo1.UseVisualStyleBackColor = true;
            // 
            // rdo2A
            // 
            this.rdo2A.AutoSize = true;
            this.rdo2A.Location = new System.Drawing.Point(106, 21);
            this.rdo2A.Name = "rdo2A";
            this.rdo2A.Size = new System.Drawing.Size(73, 16);
            this.rdo2A.TabIndex = 1;
            this.rdo2A.Text = "2A (0.15)";
            this.rdo2A.UseVisualStyleBackColor = true;
            // 
            // rdo2B
            // 
            this.rdo2B.AutoSize = true;
            this.rdo2B.Location = new System.Drawing.Point(194, 21);
            this.rdo2B.Name = "rdo2B";
            this.rdo2B.Size = new System.Drawing.Size(73, 16);
            this.rdo2B.TabIndex = 2;
            this.rdo2B.Text = "2B (0.20)";
            this.rdo2B.UseVisualStyleBackColor = true;
            // 
            // rdo3
            // 
            this.rdo3.AutoSize = true;
            this.rdo3.Location = new System.Drawing.Point(14, 44);
            this.rdo3.Name = "rdo3";
            this.rdo3.Size = new System.Drawing.Size(65, 16);
            this.rdo3.TabIndex = 3;
            this.rdo3.Text = "3 (0.30)";
            this.rdo3.UseVisualStyleBackColor = true;
            // 
            // rdo4
            // 
            this.rdo4.AutoSize = true;
            this.rdo4.Location = new System.Drawing.Point(106, 44);
            this.rdo4.Name = "rdo4";
            this.rdo4.Size = new System.Drawing.Size(65, 16);
            this.rdo4.TabIndex = 4;
            this.rdo4.Text = "4 (0.40)";
            this.rdo4.UseVisualStyleBackColor = true;
            // 
            // UBC_8894
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.grpZone);
            this.Controls.Add(this.grpSoil);
            this.Name = "UBC_8894";
            this.Size = new System.Drawing.Size(290, 132);
            this.grpSoil.ResumeLayout(false);
            this.grpSoil.PerformLayout();
            this.grpZone.ResumeLayout(false);
            this.grpZone.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grpSoil;
        private System.Windows.Forms.RadioButton rdoS3;
        private System.Windows.Forms.RadioButton rdoS2;
        private System.Windows.Forms.RadioButton rdoS1;
        private System.Windows.Forms.GroupBox grpZone;
        private System.Windows.Forms.RadioButton rdo4;
        private System.Windows.Forms.RadioButton rdo3;
        private System.Windows.Forms.RadioButton rdo2B;
        private System.Windows.Forms.RadioButton rdo2A;
        private System.Windows.Forms.RadioButton rdo1;
    }
}
