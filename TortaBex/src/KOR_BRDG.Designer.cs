namespace TortaBex
{
	partial class KOR_BRDG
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

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.lblMaxPeriod = new System.Windows.Forms.Label();
			this.edtMaxPeriod = new GTS2D_adp.UnitText(this.components);
			this.lblR = new System.Windows.Forms.Label();
			this.lblI = new System.Windows.Forms.Label();
			this.cmbR = new System.Windows.Forms.ComboBox();
			this.cmbI = new System.Windows.Forms.ComboBox();
			this.grpEarth = new System.Windows.Forms.GroupBox();
			this.rdoArea2 = new System.Windows.Forms.RadioButton();
			this.rdoArea1 = new System.Windows.Forms.RadioButton();
			this.grpSoil = new System.Windows.Forms.GroupBox();
			this.rdoS4 = new System.Windows.Forms.RadioButton();
			this.rdoS3 = new System.Windows.Forms.RadioButton();
			this.rdoS2 = new System.Windows.Forms.RadioButton();
			this.rdoS1 = new System.Windows.Forms.RadioButton();
			this.grpEarth.SuspendLayout();
			this.grpSoil.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblMaxPeriod
			// 
			this.lblMaxPeriod.AutoSize = true;
			this.lblMaxPeriod.Location = new System.Drawing.Point(7, 186);
			this.lblMaxPeriod.Name = "lblMaxPeriod";
			this.lblMaxPeriod.Size = new System.Drawing.Size(88, 12);
			this.lblMaxPeriod.TabIndex = 6;
			this.lblMaxPeriod.Text = "최대주기 (sec)";
			// 
			// edtMaxPeriod
			// 
			this.edtMaxPeriod.Location = new System.Drawing.Point(206, 182);
			this.edtMaxPeriod.Name = "edtMaxPeriod";
			this.edtMaxPeriod.Size = new System.Drawing.Size(77, 21);
			this.edtMaxPeriod.TabIndex = 7;
			this.edtMaxPeriod.Text = "6";
			this.edtMaxPeriod.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.edtMaxPeriod.TransValue = false;
			this.edtMaxPeriod.UnitType = 0;
			this.edtMaxPeriod.UnitValue = 6D;
			this.edtMaxPeriod.valueTypeDouble = true;
			// 
			// lblR
			// 
			this.lblR.AutoSize = true;
			this.lblR.Location = new System.Drawing.Point(7, 160);
			this.lblR.Name = "lblR";
			this.lblR.Size = new System.Drawing.Size(99, 12);
			this.lblR.TabIndex = 4;
			this.lblR.Text = "응답수정계수 (R)";
			// 
			// lblI
			// 
			this.lblI.AutoSize = true;
			this.lblI.Location = new System.Drawing.Point(7, 133);
			this.lblI.Name = "lblI";
			this.lblI.Size = new System.Drawing.Size(82, 12);
			this.lblI.TabIndex = 2;
			this.lblI.Text = "위험도계수 (I)";
			// 
			// cmbR
			// 
			this.cmbR.DropDownHeight = 200;
			this.cmbR.FormattingEnabled = true;
			this.cmbR.IntegralHeight = false;
			this.cmbR.Location = new System.Drawing.Point(206, 156);
			this.cmbR.Name = "cmbR";
			this.cmbR.Size = new System.Drawing.Size(77, 20);
			this.cmbR.TabIndex = 5;
			// 
			// cmbI
			// 
			this.cmbI.DropDownHeight = 200;
			this.cmbI.FormattingEnabled = true;
			this.cmbI.IntegralHeight = false;
			this.cmbI.Location = new System.Drawing.Point(206, 129);
			this.cmbI.Name = "cmbI";
			this.cmbI.Size = new System.Drawing.Size(77, 20);
			this.cmbI.TabIndex = 3;
			// 
			// grpEarth
			// 
			this.grpEarth.Controls.Add(this.rdoArea2);
			this.grpEarth.Controls.Add(this.rdoArea1);
			this.grpEarth.Location = new System.Drawing.Point(5, 77);
			this.grpEarth.Name = "grpEarth";
			this.grpEarth.Size = new System.Drawing.Size(279, 45);
			this.grpEarth.TabIndex = 1;
			this.grpEarth.TabStop = false;
			this.grpEarth.Text = "지진구역";
			// 
			// rdoArea2
			// 
			this.rdoArea2.AutoSize = true;
			this.rdoArea2.Location = new System.Drawing.Point(150, 21);
			this.rdoArea2.Name = "rdoArea2";
			this.rdoArea2.Size = new System.Drawing.Size(93, 16);
			this.rdoArea2.TabIndex = 1;
			this.rdoArea2.Text = "구역 2 (0.07)";
			this.rdoArea2.UseVisualStyleBackColor = true;
			// 
			// rdoArea1
			// 
			this.rdoArea1.AutoSize = true;
			this.rdoArea1.Checked = true;
			this.rdoArea1.Location = new System.Drawing.Point(23, 21);
			this.rdoArea1.Name = "rdoArea1";
			this.rdoArea1.Size = new System.Drawing.Size(93, 16);
			this.rdoArea1.TabIndex = 0;
			this.rdoArea1.TabStop = true;
			this.rdoArea1.Text = "구역 1 (0.11)";
			this.rdoArea1.UseVisualStyleBackColor = true;
			// 
			// grpSoil
			// 
			this.grpSoil.Controls.Add(this.rdoS4);
			this.grpSoil.Controls.Add(this.rdoS3);
			this.grpSoil.Controls.Add(this.rdoS2);
			this.grpSoil.Controls.Add(this.rdoS1);
			this.grpSoil.Location = new System.Drawing.Point(5, 3);
			this.grpSoil.Name = "grpSoil";
			this.grpSoil.Size = new System.Drawing.Size(279, 68);
			this.grpSoil.TabIndex = 0;
			this.grpSoil.TabStop = false;
			this.grpSoil.Text = "지반프로파일 종류";
			// 
			// rdoS4
			// 
			this.rdoS4.AutoSize = true;
			this.rdoS4.Location = new System.Drawing.Point(150, 44);
			this.rdoS4.Name = "rdoS4";
			this.rdoS4.Size = new System.Drawing.Size(67, 16);
			this.rdoS4.TabIndex = 3;
			this.rdoS4.Text = "S4 (2.0)";
			this.rdoS4.UseVisualStyleBackColor = true;
			// 
			// rdoS3
			// 
			this.rdoS3.AutoSize = true;
			this.rdoS3.Location = new System.Drawing.Point(23, 44);
			this.rdoS3.Name = "rdoS3";
			this.rdoS3.Size = new System.Drawing.Size(67, 16);
			this.rdoS3.TabIndex = 2;
			this.rdoS3.Text = "S3 (1.5)";
			this.rdoS3.UseVisualStyleBackColor = true;
			// 
			// rdoS2
			// 
			this.rdoS2.AutoSize = true;
			this.rdoS2.Location = new System.Drawing.Point(150, 21);
			this.rdoS2.Name = "rdoS2";
			this.rdoS2.Size = new System.Drawing.Size(67, 16);
			this.rdoS2.TabIndex = 1;
			this.rdoS2.Text = "S2 (1.2)";
			this.rdoS2.UseVisualStyleBackColor = true;
			// 
			// rdoS1
			// 
			this.rdoS1.AutoSize = true;
			this.rdoS1.Checked = true;
			this.rdoS1.Location = new System.Drawing.Point(23, 21);
			this.rdoS1.Name = "rdoS1";
			this.rdoS1.Size = new System.Drawing.Size(67, 16);
			this.rdoS1.TabIndex = 0;
			this.rdoS1.TabStop = true;
			this.rdoS1.Text = "S1 (1.0)";
			this.rdoS1.UseVisualStyleBackColor = true;
			// 
			// KOR_BRDG
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.lblMaxPeriod);
			this.Controls.Add(this.edtMaxPeriod);
			this.Controls.Add(this.lblR);
			this.Controls.Add(this.lblI);
			this.Controls.Add(this.cmbR);
			this.Controls.Add(this.cmbI);
			this.Controls.Add(this.grpEarth);
			this.Controls.Add(this.grpSoil);
			this.Name = "KOR_BRDG";
			this.Size = new System.Drawing.Size(290, 211);
			this.Load += new System.EventHandler(this.OnLoadForm);
			this.grpEarth.ResumeLayout(false);
			this.grpEarth.PerformLayout();
			this.grpSoil.ResumeLayout(false);
			this.grpSoil.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		private System.Windows.Forms.Label lblMaxPeriod;
		private GTS2D_adp.UnitText edtMaxPeriod;
		private System.Windows.Forms.Label lblR;
		private System.Windows.Forms.Label lblI;
		private System.Windows.Forms.ComboBox cmbR;
		private System.Windows.Forms.ComboBox cmbI;
		private System.Windows.Forms.GroupBox grpEarth;
		private System.Windows.Forms.RadioButton rdoArea2;
		private System.Windows.Forms.RadioButton rdoArea1;
		private System.Windows.Forms.GroupBox grpSoil;
		private System.Windows.Forms.RadioButton rdoS4;
		private System.Windows.Forms.RadioButton rdoS3;
		private System.Windows.Forms.RadioButton rdoS2;
		private System.Windows.Forms.RadioButton rdoS1;
	}
}
