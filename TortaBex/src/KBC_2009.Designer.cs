using GTS2D_adp;
namespace TortaBex {
    partial class KBC_2009 {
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
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            grpAcc = new System.Windows.Forms.GroupBox();
            lblSd1 = new System.Windows.Forms.Label();
            lblSds = new System.Windows.Forms.Label();
            lblFV = new System.Windows.Forms.Label();
            lblFA = new System.Windows.Forms.Label();
            edtSd1 = new GTS2D_adp.UnitText(components);
            edtSds = new GTS2D_adp.UnitText(components);
            edtFV = new GTS2D_adp.UnitText(components);
            edtFA = new GTS2D_adp.UnitText(components);
            lblSite = new System.Windows.Forms.Label();
            lblZF = new System.Windows.Forms.Label();
            lblZone = new System.Windows.Forms.Label();
            cmbSite = new System.Windows.Forms.ComboBox();
            cmbZF = new System.Windows.Forms.ComboBox();
            cmbZone = new System.Windows.Forms.ComboBox();
            cmbIe = new System.Windows.Forms.ComboBox();
            lblIe = new System.Windows.Forms.Label();
            cmbR = new System.Windows.Forms.ComboBox();
            lblR = new System.Windows.Forms.Label();
            lblMaxPeriod = new System.Windows.Forms.Label();
            edtMaxPeriod = new UnitText(components);
            grpAcc.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpAcc
            // 
            grpAcc.Controls.Add(lblSd1);
            grpAcc.Controls.Add(lblSds);
            grpAcc.Controls.Add(lblFV);
            grpAcc.Controls.Add(lblFA);
            grpAcc.Controls.Add(edtSd1);
            grpAcc.Controls.Add(edtSds);
            grpAcc.Controls.Add(edtFV);
            grpAcc.Controls.Add(edtFA);
            grpAcc.Controls.Add(lblSite);
            grpAcc.Controls.Add(lblZF);
            grpAcc.Controls.Add(lblZone);
            grpAcc.Controls.Add(cmbSite);
            grpAcc.Controls.Add(cmbZF);
            grpAcc.Controls.Add(cmbZone);
            grpAcc.Location = new System.Drawing.Point(5, 3);
            grpAcc.Name = "grpAcc";
            grpAcc.Size = new System.Drawing.Size(279, 158);
            grpAcc.TabIndex = 0;
            grpAcc.TabStop = false;
            grpAcc.Text = "Design Spectral Response Acceleration";
            // 
            // lblSd1
            // 
            lblSd1.AutoSize = true;
            lblSd1.Location = new System.Drawing.Point(155, 131);
            lblSd1.Name = "lblSd1";
            lblSd1.Size = new System.Drawing.Size(26, 12);
            lblSd1.TabIndex = 12;
            lblSd1.Text = "Sd1";
            // 
            // lblSds
            // 
            lblSds.AutoSize = true;
            lblSds.Location = new System.Drawing.Point(155, 106);
            lblSds.Name = "lblSds";
            lblSds.Size = new System.Drawing.Size(27, 12);
            lblSds.TabIndex = 10;
            lblSds.Text = "Sds";
            // 
            // lblFV
            // 
            lblFV.AutoSize = true;
            lblFV.Location = new System.Drawing.Point(11, 132);
            lblFV.Name = "lblFV";
            lblFV.Size = new System.Drawing.Size(18, 12);
            lblFV.TabIndex = 8;
            lblFV.Text = "Fv";
            // 
            // lblFA
            // 
            lblFA.AutoSize = true;
            lblFA.Location = new System.Drawing.Point(11, 106);
            lblFA.Name = "lblFA";
            lblFA.Size = new System.Drawing.Size(19, 12);
            lblFA.TabIndex = 6;
            lblFA.Text = "Fa";
            // 
            // edtSd1
            // 
            edtSd1.Location = new System.Drawing.Point(188, 128);
            edtSd1.Name = "edtSd1";
            edtSd1.Size = new System.Drawing.Size(85, 21);
            edtSd1.TabIndex = 13;
            edtSd1.Text = "0.33649";
            edtSd1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            edtSd1.TransValue = true;
            edtSd1.UnitType = 0;
            edtSd1.UnitValue = 0.33649D;
            edtSd1.valueTypeDouble = true;
            edtSd1.TextChanged += new System.EventHandler(OnChangeSd1);
            // 
            // edtSds
            // 
            edtSds.Location = new System.Drawing.Point(188, 101);
            edtSds.Name = "edtSds";
            edtSds.Size = new System.Drawing.Size(85, 21);
            edtSds.TabIndex = 11;
            edtSds.Text = "0.52668";
            edtSds.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            edtSds.TransValue = true;
            edtSds.UnitType = 0;
            edtSds.UnitValue = 0.52668D;
            edtSds.valueTypeDouble = true;
            edtSds.TextChanged += new System.EventHandler(OnChangeSds);
            // 
            // edtFV
            // 
            edtFV.Location = new System.Drawing.Point(41, 128);
            edtFV.Name = "edtFV";
            edtFV.Size = new System.Drawing.Size(85, 21);
            edtFV.TabIndex = 9;
            edtFV.Text = "1.96";
            edtFV.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            edtFV.TransValue = true;
            edtFV.UnitType = 0;
            edtFV.UnitValue = 1.96D;
            edtFV.valueTypeDouble = true;
            edtFV.TextChanged += new System.EventHandler(OnChangeFv);
            // 
            // edtFA
            // 
            edtFA.Location = new System.Drawing.Point(41, 101);
            edtFA.Name = "edtFA";
            edtFA.Size = new System.Drawing.Size(85, 21);
            edtFA.TabIndex = 7;
            edtFA.Text = "1.36";
            edtFA.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            edtFA.TransValue = true;
            edtFA.UnitType = 0;
            edtFA.UnitValue = 1.36D;
            edtFA.valueTypeDouble = true;
            edtFA.TextChanged += new System.EventHandler(OnChangeFa);
            // 
            // lblSite
            // 
            lblSite.AutoSize = true;
            lblSite.Location = new System.Drawing.Point(11, 78);
            lblSite.Name = "lblSite";
            lblSite.Size = new System.Drawing.Size(63, 12);
            lblSite.TabIndex = 4;
            lblSite.Text = "Site Class";
            // 
            // lblZF
            // 
            lblZF.AutoSize = true;
            lblZF.Location = new System.Drawing.Point(11, 51);
            lblZF.Name = "lblZF";
            lblZF.Size = new System.Drawing.Size(95, 12);
            lblZF.TabIndex = 2;
            lblZF.Text = "Zone Factor (S)";
            // 
            // lblZone
            // 
            lblZone.AutoSize = true;
            lblZone.Location = new System.Drawing.Point(11, 23);
            lblZone.Name = "lblZone";
            lblZone.Size = new System.Drawing.Size(84, 12);
            lblZone.TabIndex = 0;
            lblZone.Text = "Seismic Zone";
            // 
            // cmbSite
            // 
            cmbSite.DropDownHeight = 200;
            cmbSite.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbSite.FormattingEnabled = true;
            cmbSite.IntegralHeight = false;
            cmbSite.Location = new System.Drawing.Point(152, 75);
            cmbSite.Name = "cmbSite";
            cmbSite.Size = new System.Drawing.Size(121, 20);
            cmbSite.TabIndex = 5;
            cmbSite.SelectedIndexChanged += new System.EventHandler(OnSelchangeSiteCmb);
            // 
            // cmbZF
            // 
            cmbZF.DropDownHeight = 200;
            cmbZF.FormattingEnabled = true;
            cmbZF.IntegralHeight = false;
            cmbZF.Location = new System.Drawing.Point(152, 48);
            cmbZF.Name = "cmbZF";
            cmbZF.Size = new System.Drawing.Size(121, 20);
            cmbZF.TabIndex = 3;
            cmbZF.SelectedIndexChanged += new System.EventHandler(OnSelchangeZoneFactorCmb);
            cmbZF.TextChanged += new System.EventHandler(OnTextChangedZoneFactor);
            // 
            // cmbZone
            // 
            cmbZone.DropDownHeight = 200;
            cmbZone.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbZone.FormattingEnabled = true;
            cmbZone.IntegralHeight = false;
            cmbZone.Location = new System.Drawing.Point(152, 20);
            cmbZone.Name = "cmbZone";
            cmbZone.Size = new System.Drawing.Size(121, 20);
            cmbZone.TabIndex = 1;
            cmbZone.SelectedIndexChanged += new System.EventHandler(OnSelchangeZoneCmb);
            // 
            // cmbIe
            // 
            cmbIe.DropDownHeight = 200;
            cmbIe.FormattingEnabled = true;
            cmbIe.IntegralHeight = false;
            cmbIe.Location = new System.Drawing.Point(177, 168);
            cmbIe.Name = "cmbIe";
            cmbIe.Size = new System.Drawing.Size(100, 20);
            cmbIe.TabIndex = 2;
            // 
            // lblIe
            // 
            lblIe.AutoSize = true;
            lblIe.Location = new System.Drawing.Point(11, 172);
            lblIe.Name = "lblIe";
            lblIe.Size = new System.Drawing.Size(131, 12);
            lblIe.TabIndex = 1;
            lblIe.Text = "Importance Factor (Ie)";
            // 
            // cmbR
            // 
            cmbR.DropDownHeight = 200;
            cmbR.FormattingEnabled = true;
            cmbR.IntegralHeight = false;
            cmbR.Location = new System.Drawing.Point(177, 195);
            cmbR.Name = "cmbR";
            cmbR.Size = new System.Drawing.Size(100, 20);
            cmbR.TabIndex = 4;
            // 
            // lblR
            // 
            lblR.Location = new System.Drawing.Point(11, 192);
            lblR.Name = "lblR";
            lblR.Size = new System.Drawing.Size(139, 30);
            lblR.TabIndex = 3;
            lblR.Text = "Response Modification Coef. (R)";
            // 
            // lblMaxPeriod
            // 
            lblMaxPeriod.AutoSize = true;
            lblMaxPeriod.Location = new System.Drawing.Point(11, 226);
            lblMaxPeriod.Name = "lblMaxPeriod";
            lblMaxPeriod.Size = new System.Drawing.Size(137, 12);
            lblMaxPeriod.TabIndex = 5;
            lblMaxPeriod.Text = "Maximum Period (sec)";
            // 
            // edtMaxPeriod
            // 
            edtMaxPeriod.Location = new System.Drawing.Point(177, 221);
            edtMaxPeriod.Name = "edtMaxPeriod";
            edtMaxPeriod.Size = new System.Drawing.Size(100, 21);
            edtMaxPeriod.TabIndex = 6;
            edtMaxPeriod.Text = "10";
            edtMaxPeriod.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            edtMaxPeriod.TransValue = true;
            edtMaxPeriod.UnitType = 0;
            edtMaxPeriod.UnitValue = 10D;
            edtMaxPeriod.valueTypeDouble = true;
            // 
            // KBC_2009
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(lblMaxPeriod);
            this.Controls.Add(edtMaxPeriod);
            this.Controls.Add(lblR);
            this.Controls.Add(cmbR);
            this.Controls.Add(lblIe);
            this.Controls.Add(cmbIe);
            this.Controls.Add(grpAcc);
            this.Name = "KBC_2009";
            this.Size = new System.Drawing.Size(290, 254);
            this.Load += new System.EventHandler(this.OnLoadForm);
            grpAcc.ResumeLayout(false);
            grpAcc.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox grpAcc;
        private System.Windows.Forms.Label lblSd1;
        private System.Windows.Forms.Label lblSds;
        private System.Windows.Forms.Label lblFV;
        private System.Windows.Forms.Label lblFA;
        private UnitText edtSd1;
        private UnitText edtSds;
        private UnitText edtFV;
        private UnitText edtFA;
        private System.Windows.Forms.Label lblSite;
        private System.Windows.Forms.Label lblZF;
        private System.Windows.Forms.Label lblZone;
        private System.Windows.Forms.ComboBox cmbSite;
        private System.Windows.Forms.ComboBox cmbZF;
        private System.Windows.Forms.ComboBox cmbZone;
        private System.Windows.Forms.ComboBox cmbIe;
        private System.Windows.Forms.Label lblIe;
        private System.Windows.Forms.ComboBox cmbR;
        private System.Windows.Forms.Label lblR;
        private System.Windows.Forms.Label lblMaxPeriod;
        private UnitText edtMaxPeriod;

    }
}
