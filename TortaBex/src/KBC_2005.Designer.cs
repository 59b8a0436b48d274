using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TortaBex
{
    partial class KBC_2005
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

        #region 구성 요소 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lblSd1 = new System.Windows.Forms.Label();
            this.lblSds = new System.Windows.Forms.Label();
            this.edtSd1 = new GTS2D_adp.UnitText(this.components);
            this.edtSds = new GTS2D_adp.UnitText(this.components);
            this.lblSite = new System.Windows.Forms.Label();
            this.cmbSite = new System.Windows.Forms.ComboBox();
            this.lblSeismic = new System.Windows.Forms.Label();
            this.cmbZone = new System.Windows.Forms.ComboBox();
            this.rdoUser = new System.Windows.Forms.RadioButton();
            this.rdoCode = new System.Windows.Forms.RadioButton();
            this.cmbIe = new System.Windows.Forms.ComboBox();
            this.cmbR = new System.Windows.Forms.ComboBox();
            this.lblIe = new System.Windows.Forms.Label();
            this.lblR = new System.Windows.Forms.Label();
            this.chkRelieve = new System.Windows.Forms.CheckBox();
            this.lblMaxPeriod = new System.Windows.Forms.Label();
            this.edtMaxPeriod = new GTS2D_adp.UnitText(this.components);
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.lblSd1);
            this.groupBox1.Controls.Add(this.lblSds);
            this.groupBox1.Controls.Add(this.edtSd1);
            this.groupBox1.Controls.Add(this.edtSds);
            this.groupBox1.Controls.Add(this.lblSite);
            this.groupBox1.Controls.Add(this.cmbSite);
            this.groupBox1.Controls.Add(this.lblSeismic);
            this.groupBox1.Controls.Add(this.cmbZone);
            this.groupBox1.Controls.Add(this.rdoUser);
            this.groupBox1.Controls.Add(this.rdoCode);
            this.groupBox1.Location = new System.Drawing.Point(5, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(279, 156);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "설계스펙트럼 가속도";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(256, 131);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(12, 12);
            this.label6.TabIndex = 11;
            this.label6.Text = "g";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(256, 103);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(12, 12);
            this.label5.TabIndex = 8;
            this.label5.Text = "g";
            // 
            // lblSd1
            // 
            this.lblSd1.AutoSize = true;
            this.lblSd1.Location = new System.Drawing.Point(11, 131);
            this.lblSd1.Name = "lblSd1";
            this.lblSd1.Size = new System.Drawing.Size(86, 12);
            this.lblSd1.TabIndex = 9;
            this.lblSd1.Text = "Sd1 (1초 주기)";
            // 
            // lblSds
            // 
            this.lblSds.AutoSize = true;
            this.lblSds.Location = new System.Drawing.Point(11, 103);
            this.lblSds.Name = "lblSds";
            this.lblSds.Size = new System.Drawing.Size(77, 12);
            this.lblSds.TabIndex = 6;
            this.lblSds.Text = "Sds (단주기)";
            // 
            // edtSd1
            // 
            this.edtSd1.Location = new System.Drawing.Point(152, 126);
            this.edtSd1.Name = "edtSd1";
            this.edtSd1.Size = new System.Drawing.Size(100, 21);
            this.edtSd1.TabIndex = 10;
            this.edtSd1.Text = "0.33649";
            this.edtSd1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edtSd1.TransValue = false;
            this.edtSd1.UnitType = gdbAdapter.D_UNITSYS._NONE;
            this.edtSd1.UnitValue = 0.33649D;
            this.edtSd1.valueTypeDouble = true;
            // 
            // edtSds
            // 
            this.edtSds.Location = new System.Drawing.Point(152, 98);
            this.edtSds.Name = "edtSds";
            this.edtSds.Size = new System.Drawing.Size(100, 21);
            this.edtSds.TabIndex = 7;
            this.edtSds.Text = "0.52668";
            this.edtSds.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edtSds.TransValue = false;
            this.edtSds.UnitType = gdbAdapter.D_UNITSYS._NONE;
            this.edtSds.UnitValue = 0.52668D;
            this.edtSds.valueTypeDouble = true;
            // 
            // lblSite
            // 
            this.lblSite.AutoSize = true;
            this.lblSite.Location = new System.Drawing.Point(11, 74);
            this.lblSite.Name = "lblSite";
            this.lblSite.Size = new System.Drawing.Size(53, 12);
            this.lblSite.TabIndex = 4;
            this.lblSite.Text = "지역등급";
            // 
            // cmbSite
            // 
            this.cmbSite.DropDownHeight = 200;
            this.cmbSite.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSite.FormattingEnabled = true;
            this.cmbSite.IntegralHeight = false;
            this.cmbSite.Location = new System.Drawing.Point(152, 71);
            this.cmbSite.Name = "cmbSite";
            this.cmbSite.Size = new System.Drawing.Size(121, 20);
            this.cmbSite.TabIndex = 5;
            this.cmbSite.SelectedIndexChanged += new System.EventHandler(this.OnSelchangeCmdSiteCmb);
            // 
            // lblSeismic
            // 
            this.lblSeismic.AutoSize = true;
            this.lblSeismic.Location = new System.Drawing.Point(11, 48);
            this.lblSeismic.Name = "lblSeismic";
            this.lblSeismic.Size = new System.Drawing.Size(53, 12);
            this.lblSeismic.TabIndex = 2;
            this.lblSeismic.Text = "지진구역";
            // 
            // cmbZone
            // 
            this.cmbZone.DropDownHeight = 200;
            this.cmbZone.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbZone.FormattingEnabled = true;
            this.cmbZone.IntegralHeight = false;
            this.cmbZone.Location = new System.Drawing.Point(152, 44);
            this.cmbZone.Name = "cmbZone";
            this.cmbZone.Size = new System.Drawing.Size(121, 20);
            this.cmbZone.TabIndex = 3;
            this.cmbZone.SelectedIndexChanged += new System.EventHandler(this.OnSelchangeCmdZoneCmb);
            // 
            // rdoUser
            // 
            this.rdoUser.AutoSize = true;
            this.rdoUser.Location = new System.Drawing.Point(127, 21);
            this.rdoUser.Name = "rdoUser";
            this.rdoUser.Size = new System.Drawing.Size(83, 16);
            this.rdoUser.TabIndex = 1;
            this.rdoUser.TabStop = true;
            this.rdoUser.Text = "사용자지정";
            this.rdoUser.UseVisualStyleBackColor = true;
            this.rdoUser.CheckedChanged += new System.EventHandler(this.OnCmdAccMethod);
            // 
            // rdoCode
            // 
            this.rdoCode.AutoSize = true;
            this.rdoCode.Checked = true;
            this.rdoCode.Location = new System.Drawing.Point(19, 21);
            this.rdoCode.Name = "rdoCode";
            this.rdoCode.Size = new System.Drawing.Size(71, 16);
            this.rdoCode.TabIndex = 0;
            this.rdoCode.TabStop = true;
            this.rdoCode.Text = "설계기준";
            this.rdoCode.UseVisualStyleBackColor = true;
            this.rdoCode.CheckedChanged += new System.EventHandler(this.OnCmdAccMethod);
            // 
            // cmbIe
            // 
            this.cmbIe.DropDownHeight = 200;
            this.cmbIe.FormattingEnabled = true;
            this.cmbIe.IntegralHeight = false;
            this.cmbIe.Location = new System.Drawing.Point(210, 166);
            this.cmbIe.Name = "cmbIe";
            this.cmbIe.Size = new System.Drawing.Size(67, 20);
            this.cmbIe.TabIndex = 2;
            // 
            // cmbR
            // 
            this.cmbR.DropDownHeight = 200;
            this.cmbR.FormattingEnabled = true;
            this.cmbR.IntegralHeight = false;
            this.cmbR.Location = new System.Drawing.Point(210, 193);
            this.cmbR.Name = "cmbR";
            this.cmbR.Size = new System.Drawing.Size(67, 20);
            this.cmbR.TabIndex = 4;
            // 
            // lblIe
            // 
            this.lblIe.AutoSize = true;
            this.lblIe.Location = new System.Drawing.Point(11, 170);
            this.lblIe.Name = "lblIe";
            this.lblIe.Size = new System.Drawing.Size(89, 12);
            this.lblIe.TabIndex = 1;
            this.lblIe.Text = "중요도계수 (Ie)";
            // 
            // lblR
            // 
            this.lblR.AutoSize = true;
            this.lblR.Location = new System.Drawing.Point(11, 197);
            this.lblR.Name = "lblR";
            this.lblR.Size = new System.Drawing.Size(99, 12);
            this.lblR.TabIndex = 3;
            this.lblR.Text = "응답수정계수 (R)";
            // 
            // chkRelieve
            // 
            this.chkRelieve.Location = new System.Drawing.Point(12, 219);
            this.chkRelieve.Name = "chkRelieve";
            this.chkRelieve.Size = new System.Drawing.Size(265, 34);
            this.chkRelieve.TabIndex = 5;
            this.chkRelieve.Text = "0.3초 보다 작은 주기에 대하여 설계스펙트럼 가속도 완화 (Sd, Se)";
            this.chkRelieve.UseVisualStyleBackColor = true;
            // 
            // lblMaxPeriod
            // 
            this.lblMaxPeriod.AutoSize = true;
            this.lblMaxPeriod.Location = new System.Drawing.Point(11, 263);
            this.lblMaxPeriod.Name = "lblMaxPeriod";
            this.lblMaxPeriod.Size = new System.Drawing.Size(88, 12);
            this.lblMaxPeriod.TabIndex = 6;
            this.lblMaxPeriod.Text = "최대주기 (sec)";
            // 
            // edtMaxPeriod
            // 
            this.edtMaxPeriod.Location = new System.Drawing.Point(177, 259);
            this.edtMaxPeriod.Name = "edtMaxPeriod";
            this.edtMaxPeriod.Size = new System.Drawing.Size(100, 21);
            this.edtMaxPeriod.TabIndex = 7;
            this.edtMaxPeriod.Text = "10";
            this.edtMaxPeriod.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edtMaxPeriod.TransValue = false;
            this.edtMaxPeriod.UnitType = gdbAdapter.D_UNITSYS._NONE;
            this.edtMaxPeriod.UnitValue = 10D;
            this.edtMaxPeriod.valueTypeDouble = true;
            // 
            // KBC_2005
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.lblMaxPeriod);
            this.Controls.Add(this.edtMaxPeriod);
            this.Controls.Add(this.chkRelieve);
            this.Controls.Add(this.lblR);
            this.Controls.Add(this.lblIe);
            this.Controls.Add(this.cmbR);
            this.Controls.Add(this.cmbIe);
            this.Controls.Add(this.groupBox1);
            this.Name = "KBC_2005";
            this.Size = new System.Drawing.Size(290, 290);
            this.Load += new System.EventHandler(this.OnLoadForm);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lblSd1;
        private System.Windows.Forms.Label lblSds;
        private GTS2D_adp.UnitText edtSd1;
        private GTS2D_adp.UnitText edtSds;
        private System.Windows.Forms.Label lblSite;
        private System.Windows.Forms.ComboBox cmbSite;
        private System.Windows.Forms.Label lblSeismic;
        private System.Windows.Forms.ComboBox cmbZone;
        private System.Windows.Forms.RadioButton rdoUser;
        private System.Windows.Forms.RadioButton rdoCode;
        private System.Windows.Forms.ComboBox cmbIe;
        private System.Windows.Forms.ComboBox cmbR;
        private System.Windows.Forms.Label lblIe;
        private System.Windows.Forms.Label lblR;
        private System.Windows.Forms.CheckBox chkRelieve;
        private System.Windows.Forms.Label lblMaxPeriod;
        private GTS2D_adp.UnitText edtMaxPeriod;
    }
}
