namespace GTS2D_dgn {
    partial class DesignAdjacentBuildingUserDefinedPage {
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
            this.components = new System.ComponentModel.Container();
            this.txtSettle = new GTS2D_adp.UnitText(this.components);
            this.untSettle = new GTS2D_adp.UnitLable(this.components);
            this.rdoDisp = new System.Windows.Forms.RadioButton();
            this.rdoSettle = new System.Windows.Forms.RadioButton();
            this.txtDisp = new GTS2D_adp.UnitText(this.components);
            this.lblDisp = new GTS2D_adp.UnitLable(this.components);
            this.SuspendLayout();
            // 
            // txtSettle
            // 
            this.txtSettle.Location = new System.Drawing.Point(243, 30);
            this.txtSettle.Name = "txtSettle";
            this.txtSettle.Size = new System.Drawing.Size(91, 21);
            this.txtSettle.TabIndex = 0;
            this.txtSettle.TransValue = true;
            this.txtSettle.UnitType = gdbAdapter.D_UNITSYS._NONE;
            this.txtSettle.UnitValue = 0;
            this.txtSettle.valueTypeDouble = true;
            // 
            // untSettle
            // 
            this.untSettle.AutoSize = true;
            this.untSettle.Location = new System.Drawing.Point(340, 34);
            this.untSettle.Name = "untSettle";
            this.untSettle.Size = new System.Drawing.Size(27, 12);
            this.untSettle.TabIndex = 1;
            this.untSettle.Text = "mm";
            this.untSettle.UnitType = gdbAdapter.D_UNITSYS._NONE;
            // 
            // rdoDisp
            // 
            this.rdoDisp.AutoSize = true;
            this.rdoDisp.Location = new System.Drawing.Point(3, 7);
            this.rdoDisp.Name = "rdoDisp";
            this.rdoDisp.Size = new System.Drawing.Size(114, 16);
            this.rdoDisp.TabIndex = 2;
            this.rdoDisp.TabStop = true;
            this.rdoDisp.Text = "허용각변위(δ/L)";
            this.rdoDisp.UseVisualStyleBackColor = true;
            this.rdoDisp.CheckedChanged += new System.EventHandler(this.rdoChecked_Changed);
            // 
            // rdoSettle
            // 
            this.rdoSettle.AutoSize = true;
            this.rdoSettle.Location = new System.Drawing.Point(3, 32);
            this.rdoSettle.Name = "rdoSettle";
            this.rdoSettle.Size = new System.Drawing.Size(83, 16);
            this.rdoSettle.TabIndex = 3;
            this.rdoSettle.TabStop = true;
            this.rdoSettle.Text = "허용침하량";
            this.rdoSettle.UseVisualStyleBackColor = true;
            this.rdoSettle.CheckedChanged += new System.EventHandler(this.rdoChecked_Changed);
            // 
            // txtDisp
            // 
            this.txtDisp.Location = new System.Drawing.Point(243, 5);
            this.txtDisp.Name = "txtDisp";
            this.txtDisp.Size = new System.Drawing.Size(91, 21);
            this.txtDisp.TabIndex = 0;
            this.txtDisp.TransValue = true;
            this.txtDisp.UnitType = gdbAdapter.D_UNITSYS._NONE;
            this.txtDisp.UnitValue = 0;
            this.txtDisp.valueTypeDouble = true;
            // 
            // lblDisp
            // 
            this.lblDisp.AutoSize = true;
            this.lblDisp.Location = new System.Drawing.Point(218, 9);
            this.lblDisp.Name = "lblDisp";
            this.lblDisp.Size = new System.Drawing.Size(21, 12);
            this.lblDisp.TabIndex = 1;
            this.lblDisp.Text = "1 /";
            this.lblDisp.UnitType = gdbAdapter.D_UNITSYS._NONE;
            // 
            // DesignAdjacentBuildingUserDefinedPage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.rdoSettle);
            this.Controls.Add(this.rdoDisp);
            this.Controls.Add(this.lblDisp);
            this.Controls.Add(this.untSettle);
            this.Controls.Add(this.txtDisp);
            this.Controls.Add(this.txtSettle);
            this.Name = "DesignAdjacentBuildingUserDefinedPage";
            this.Size = new System.Drawing.Size(475, 155);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private GTS2D_adp.UnitText txtSettle;
        private GTS2D_adp.UnitLable untSettle;
        private System.Windows.Forms.RadioButton rdoDisp;
        private System.Windows.Forms.RadioButton rdoSettle;
        private GTS2D_adp.UnitText txtDisp;
        private GTS2D_adp.UnitLable lblDisp;

        private double _dUserDisp;
        private double _dUserSettle;
        private bool _bUseDisp;
    }
}
