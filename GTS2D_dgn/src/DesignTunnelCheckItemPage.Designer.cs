namespace GTS2D_dgn {
    partial class DesignTunnelCheckItemPage {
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

        #region 구성 요소 디자이너에서 생성한 코드

        /// <summary> 
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent() {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chkForce_Axial = new System.Windows.Forms.CheckBox();
            this.chkStress_Shear = new System.Windows.Forms.CheckBox();
            this.chkStress_Bending = new System.Windows.Forms.CheckBox();
            this.chkDisp_Horizontal = new System.Windows.Forms.CheckBox();
            this.chkDisp_Vertical = new System.Windows.Forms.CheckBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chkForce_Axial);
            this.groupBox1.Controls.Add(this.chkStress_Shear);
            this.groupBox1.Controls.Add(this.chkStress_Bending);
            this.groupBox1.Controls.Add(this.chkDisp_Horizontal);
            this.groupBox1.Controls.Add(this.chkDisp_Vertical);
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(289, 87);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "검토항목";
            // 
            // chkForce_Axial
            // 
            this.chkForce_Axial.AutoSize = true;
            this.chkForce_Axial.Location = new System.Drawing.Point(6, 64);
            this.chkForce_Axial.Name = "chkForce_Axial";
            this.chkForce_Axial.Size = new System.Drawing.Size(48, 16);
            this.chkForce_Axial.TabIndex = 4;
            this.chkForce_Axial.Text = "축력";
            this.chkForce_Axial.UseVisualStyleBackColor = true;
            // 
            // chkStress_Shear
            // 
            this.chkStress_Shear.AutoSize = true;
            this.chkStress_Shear.Location = new System.Drawing.Point(146, 42);
            this.chkStress_Shear.Name = "chkStress_Shear";
            this.chkStress_Shear.Size = new System.Drawing.Size(72, 16);
            this.chkStress_Shear.TabIndex = 3;
            this.chkStress_Shear.Text = "전단응력";
            this.chkStress_Shear.UseVisualStyleBackColor = true;
            // 
            // chkStress_Bending
            // 
            this.chkStress_Bending.AutoSize = true;
            this.chkStress_Bending.Location = new System.Drawing.Point(6, 42);
            this.chkStress_Bending.Name = "chkStress_Bending";
            this.chkStress_Bending.Size = new System.Drawing.Size(60, 16);
            this.chkStress_Bending.TabIndex = 2;
            this.chkStress_Bending.Text = "휨응력";
            this.chkStress_Bending.UseVisualStyleBackColor = true;
            // 
            // chkDisp_Horizontal
            // 
            this.chkDisp_Horizontal.AutoSize = true;
            this.chkDisp_Horizontal.Location = new System.Drawing.Point(146, 20);
            this.chkDisp_Horizontal.Name = "chkDisp_Horizontal";
            this.chkDisp_Horizontal.Size = new System.Drawing.Size(72, 16);
            this.chkDisp_Horizontal.TabIndex = 1;
            this.chkDisp_Horizontal.Text = "수평변위";
            this.chkDisp_Horizontal.UseVisualStyleBackColor = true;
            // 
            // chkDisp_Vertical
            // 
            this.chkDisp_Vertical.AutoSize = true;
            this.chkDisp_Vertical.Location = new System.Drawing.Point(6, 20);
            this.chkDisp_Vertical.Name = "chkDisp_Vertical";
            this.chkDisp_Vertical.Size = new System.Drawing.Size(72, 16);
            this.chkDisp_Vertical.TabIndex = 0;
            this.chkDisp_Vertical.Text = "수직변위";
            this.chkDisp_Vertical.UseVisualStyleBackColor = true;
            // 
            // DesignTunnelCheckItemPage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.groupBox1);
            this.Name = "DesignTunnelCheckItemPage";
            this.Size = new System.Drawing.Size(292, 89);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox chkDisp_Vertical;
        private System.Windows.Forms.CheckBox chkDisp_Horizontal;
        private System.Windows.Forms.CheckBox chkForce_Axial;
        private System.Windows.Forms.CheckBox chkStress_Shear;
        private System.Windows.Forms.CheckBox chkStress_Bending;
    }
}
