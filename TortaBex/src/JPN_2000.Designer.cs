using GTS2D_adp;

namespace TortaBex
{
    partial class JPN_2000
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
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.grpSeis = new System.Windows.Forms.GroupBox();
            this.rdo4 = new System.Windows.Forms.RadioButton();
            this.rdo3 = new System.Windows.Forms.RadioButton();
            this.rdo2 = new System.Windows.Forms.RadioButton();
            this.rdo1 = new System.Windows.Forms.RadioButton();
            this.grpSoil = new System.Windows.Forms.GroupBox();
            this.rdoIII = new System.Windows.Forms.RadioButton();
            this.rdoII = new System.Windows.Forms.RadioButton();
            this.rdoI = new System.Windows.Forms.RadioButton();
            this.edtCo = new UnitText(this.components);
            this.lblCo = new System.Windows.Forms.Label();
            this.lblMaxPeriod = new System.Windows.Forms.Label();
            this.edtMaxPeriod = new UnitText(this.components);
            this.grpSeis.SuspendLayout();
            this.grpSoil.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpSeis
            // 
            this.grpSeis.Controls.Add(this.rdo4);
            this.grpSeis.Controls.Add(this.rdo3);
            this.grpSeis.Controls.Add(this.rdo2);
            this.grpSeis.Controls.Add(this.rdo1);
            this.grpSeis.Location = new System.Drawing.Point(5, 3);
            this.grpSeis.Name = "grpSeis";
            this.grpSeis.Size = new System.Drawing.Size(279, 45);
            this.grpSeis.TabIndex = 0;
            this.grpSeis.TabStop = false;
            this.grpSeis.Text = "Seismic Zone Factor (Z)";
            // 
            // rdo4
            // 
            this.rdo4.AutoSize = true;
            this.rdo4.Location = new System.Drawing.Point(205, 21);
            this.rdo4.Name = "rdo4";
            this.rdo4.Size = new System.Drawing.Size(59, 16);
            this.rdo4.TabIndex = 3;
            this.rdo4.Text = "4 (0.7)";
            this.rdo4.UseVisualStyleBackColor = true;
            // 
            // rdo3
            // 
            this.rdo3.AutoSize = true;
            this.rdo3.Location = new System.Drawing.Point(139, 21);
            this.rdo3.Name = "rdo3";
            this.rdo3.Size = new System.Drawing.Size(59, 16);
            this.rdo3.TabIndex = 2;
            this.rdo3.Text = "3 (0.8)";
            this.rdo3.UseVisualStyleBackColor = true;
            // 
            // rdo2
            // 
            this.rdo2.AutoSize = true;
            this.rdo2.Location = new System.Drawing.Point(73, 21);
            this.rdo2.Name = "rdo2";
            this.rdo2.Size = new System.Drawing.Size(59, 16);
            this.rdo2.TabIndex = 1;
            this.rdo2.Text = "2 (0.9)";
            this.rdo2.UseVisualStyleBackColor = true;
            // 
            // rdo1
            // 
            this.rdo1.AutoSize = true;
            this.rdo1.Checked = true;
            this.rdo1.Location = new System.Drawing.Point(7, 21);
            this.rdo1.Name = "rdo1";
            this.rdo1.Size = new System.Drawing.Size(59, 16);
            this.rdo1.TabIndex = 0;
            this.rdo1.TabStop = true;
            this.rdo1.Text = "1 (1.0)";
            this.rdo1.UseVisualStyleBackColor = true;
            // 
            // grpSoil
            // 
            this.grpSoil.Controls.Add(this.rdoIII);
            this.grpSoil.Controls.Add(this.rdoII);
            this.grpSoil.Controls.Add(this.rdoI);
            this.grpSoil.Location = new System.Drawing.Point(5, 55);
            this.grpSoil.Name = "grpSoil";
            this.grpSoil.Size = new System.Drawing.Size(279, 45);
            this.grpSoil.TabIndex = 1;
            this.grpSoil.TabStop = false;
            this.grpSoil.Text = "Soil Class";
            // 
            // rdoIII
            // 
            this.rdoIII.AutoSize = true;
            this.rdoIII.Location = new System.Drawing.Point(191, 21);
            this.rdoIII.Name = "rdoIII";
            this.rdoIII.Size = new System.Drawing.Size(32, 16);
            this.rdoIII.TabIndex = 2;
            this.rdoIII.Text = "III";
            this.rdoIII.UseVisualStyleBackColor = true;
            // 
            // rdoII
            // 
            this.rdoII.AutoSize = true;
            this.rdoII.Location = new System.Drawing.Point(107, 21);
            this.rdoII.Name = "rdoII";
            this.rdoII.Size = new System.Drawing.Size(29, 16);
            this.rdoII.TabIndex = 1;
            this.rdoII.Text = "II";
            this.rdoII.UseVisualStyleBackColor = true;
            // 
            // rdoI
            // 
            this.rdoI.AutoSize = true;
            this.rdoI.Checked = true;
            this.rdoI.Location = new System.Drawing.Point(26, 21);
            this.rdoI.Name = "rdoI";
            this.rdoI.Size = new System.Drawing.Size(26, 16);
            this.rdoI.TabIndex = 0;
            this.rdoI.TabStop = true;
            this.rdoI.Text = "I";
            this.rdoI.UseVisualStyleBackColor = true;
            // 
            // edtCo
            // 
            this.edtCo.Location = new System.Drawing.Point(183, 107);
            this.edtCo.Name = "edtCo";
            this.edtCo.Size = new System.Drawing.Size(100, 21);
            this.edtCo.TabIndex = 2;
            this.edtCo.Text = "0.2";
            this.edtCo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edtCo.TransValue = false;
            this.edtCo.UnitType = gdbAdapter.D_UNITSYS._NONE;
            this.edtCo.UnitValue = 0.2D;
            this.edtCo.valueTypeDouble = true;
            // 
            // lblCo
            // 
            this.lblCo.AutoSize = true;
            this.lblCo.Location = new System.Drawing.Point(7, 112);
            this.lblCo.Name = "lblCo";
            this.lblCo.Size = new System.Drawing.Size(140, 12);
            this.lblCo.TabIndex = 3;
            this.lblCo.Text = "Base Shear Factor (Co)";
            // 
            // lblMaxPeriod
            // 
            this.lblMaxPeriod.AutoSize = true;
            this.lblMaxPeriod.Location = new System.Drawing.Point(8, 140);
            this.lblMaxPeriod.Name = "lblMaxPeriod";
            this.lblMaxPeriod.Size = new System.Drawing.Size(137, 12);
            this.lblMaxPeriod.TabIndex = 12;
            this.lblMaxPeriod.Text = "Maximum Period (sec)";
            // 
            // edtMaxPeriod
            // 
            this.edtMaxPeriod.Location = new System.Drawing.Point(184, 134);
            this.edtMaxPeriod.Name = "edtMaxPeriod";
            this.edtMaxPeriod.Size = new System.Drawing.Size(100, 21);
            this.edtMaxPeriod.TabIndex = 13;
            this.edtMaxPeriod.Text = "10";
            this.edtMaxPeriod.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edtMaxPeriod.TransValue = false;
            this.edtMaxPeriod.UnitType = gdbAdapter.D_UNITSYS._NONE;
            this.edtMaxPeriod.UnitValue = 10D;
            this.edtMaxPeriod.valueTypeDouble = true;
            // 
            // JPN_2000
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.lblMaxPeriod);
            this.Controls.Add(this.edtMaxPeriod);
            this.Controls.Add(this.lblCo);
            this.Controls.Add(this.edtCo);
            this.Controls.Add(this.grpSoil);
            this.Controls.Add(this.grpSeis);
            this.Name = "JPN_2000";
            this.Size = new System.Drawing.Size(290, 165);
            this.Load += new System.EventHandler(this.OnLoadForm);
            this.grpSeis.ResumeLayout(false);
            this.grpSeis.PerformLayout();
            this.grpSoil.ResumeLayout(false);
            this.grpSoil.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
            

        }

        #endregion
        private System.Windows.Forms.GroupBox grpSeis;
        private System.Windows.Forms.RadioButton rdo4;
        private System.Windows.Forms.RadioButton rdo3;
        private System.Windows.Forms.RadioButton rdo2;
        private System.Windows.Forms.RadioButton rdo1;
        private System.Windows.Forms.GroupBox grpSoil;
        private System.Windows.Forms.RadioButton rdoIII;
        private System.Windows.Forms.RadioButton rdoII;
        private System.Windows.Forms.RadioButton rdoI;

        

        private UnitText edtCo;
        private System.Windows.Forms.Label lblCo;
        private System.Windows.Forms.Label lblMaxPeriod;
        private UnitText edtMaxPeriod;
    }
}
