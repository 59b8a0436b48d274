namespace TortaBex
{
	partial class IBC_2000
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
			this.rdoA = new System.Windows.Forms.RadioButton();
			this.rdoB = new System.Windows.Forms.RadioButton();
			this.grpSite = new System.Windows.Forms.GroupBox();
			this.rdoE = new System.Windows.Forms.RadioButton();
			this.rdoD = new System.Windows.Forms.RadioButton();
			this.rdoC = new System.Windows.Forms.RadioButton();
			this.cmbSs = new System.Windows.Forms.ComboBox();
			this.cmbS1 = new System.Windows.Forms.ComboBox();
			this.lblSs = new System.Windows.Forms.Label();
			this.lblS1 = new System.Windows.Forms.Label();
			this.lblMaxPeriod = new System.Windows.Forms.Label();
			this.edtMaxPeriod = new GTS2D_adp.UnitText(this.components);
			this.grpSite.SuspendLayout();
			this.SuspendLayout();
			// 
			// rdoA
			// 
			this.rdoA.AutoSize = true;
			this.rdoA.Checked = true;
			this.rdoA.Location = new System.Drawing.Point(7, 21);
			this.rdoA.Name = "rdoA";
			this.rdoA.Size = new System.Drawing.Size(31, 16);
			this.rdoA.TabIndex = 0;
			this.rdoA.TabStop = true;
			this.rdoA.Text = "A";
			this.rdoA.UseVisualStyleBackColor = true;
			// 
			// rdoB
			// 
			this.rdoB.AutoSize = true;
			this.rdoB.Location = new System.Drawing.Point(65, 21);
			this.rdoB.Name = "rdoB";
			this.rdoB.Size = new System.Drawing.Size(31, 16);
			this.rdoB.TabIndex = 1;
			this.rdoB.Text = "B";
			this.rdoB.UseVisualStyleBackColor = true;
			// 
			// grpSite
			// 
			this.grpSite.Controls.Add(this.rdoE);
			this.grpSite.Controls.Add(this.rdoD);
			this.grpSite.Controls.Add(this.rdoC);
			this.grpSite.Controls.Add(this.rdoB);
			this.grpSite.Controls.Add(this.rdoA);
			this.grpSite.Location = new System.Drawing.Point(5, 3);
			this.grpSite.Name = "grpSite";
			this.grpSite.Size = new System.Drawing.Size(279, 45);
			this.grpSite.TabIndex = 0;
			this.grpSite.TabStop = false;
			this.grpSite.Text = "Site Class";
			// 
			// rdoE
			// 
			this.rdoE.AutoSize = true;
			this.rdoE.Location = new System.Drawing.Point(240, 21);
			this.rdoE.Name = "rdoE";
			this.rdoE.Size = new System.Drawing.Size(31, 16);
			this.rdoE.TabIndex = 4;
			this.rdoE.Text = "E";
			this.rdoE.UseVisualStyleBackColor = true;
			// 
			// rdoD
			// 
			this.rdoD.AutoSize = true;
			this.rdoD.Location = new System.Drawing.Point(182, 21);
			this.rdoD.Name = "rdoD";
			this.rdoD.Size = new System.Drawing.Size(31, 16);
			this.rdoD.TabIndex = 3;
			this.rdoD.Text = "D";
			this.rdoD.UseVisualStyleBackColor = true;
			// 
			// rdoC
			// 
			this.rdoC.AutoSize = true;
			this.rdoC.Location = new System.Drawing.Point(123, 21);
			this.rdoC.Name = "rdoC";
			this.rdoC.Size = new System.Drawing.Size(32, 16);
			this.rdoC.TabIndex = 2;
			this.rdoC.Text = "C";
			this.rdoC.UseVisualStyleBackColor = true;
			// 
			// cmbSs
			// 
			this.cmbSs.DropDownHeight = 200;
			this.cmbSs.FormattingEnabled = true;
			this.cmbSs.IntegralHeight = false;
			this.cmbSs.Location = new System.Drawing.Point(217, 60);
			this.cmbSs.Name = "cmbSs";
			this.cmbSs.Size = new System.Drawing.Size(66, 20);
			this.cmbSs.TabIndex = 2;
			// 
			// cmbS1
			// 
			this.cmbS1.DropDownHeight = 200;
			this.cmbS1.FormattingEnabled = true;
			this.cmbS1.IntegralHeight = false;
			this.cmbS1.Location = new System.Drawing.Point(217, 96);
			this.cmbS1.Name = "cmbS1";
			this.cmbS1.Size = new System.Drawing.Size(66, 20);
			this.cmbS1.TabIndex = 4;
			// 
			// lblSs
			// 
			this.lblSs.Location = new System.Drawing.Point(10, 58);
			this.lblSs.Name = "lblSs";
			this.lblSs.Size = new System.Drawing.Size(201, 28);
			this.lblSs.TabIndex = 1;
			this.lblSs.Text = "Mapped Spectral Response Acceleration at Short Periods (Ss)";
			// 
			// lblS1
			// 
			this.lblS1.Location = new System.Drawing.Point(10, 93);
			this.lblS1.Name = "lblS1";
			this.lblS1.Size = new System.Drawing.Size(201, 32);
			this.lblS1.TabIndex = 3;
			this.lblS1.Text = "Mapped Spectral Response Acceleration at 1 sec Period (S1)";
			// 
			// lblMaxPeriod
			// 
			this.lblMaxPeriod.AutoSize = true;
			this.lblMaxPeriod.Location = new System.Drawing.Point(11, 134);
			this.lblMaxPeriod.Name = "lblMaxPeriod";
			this.lblMaxPeriod.Size = new System.Drawing.Size(137, 12);
			this.lblMaxPeriod.TabIndex = 5;
			this.lblMaxPeriod.Text = "Maximum Period (sec)";
			// 
			// edtMaxPeriod
			// 
			this.edtMaxPeriod.Location = new System.Drawing.Point(205, 128);
			this.edtMaxPeriod.Name = "edtMaxPeriod";
			this.edtMaxPeriod.Size = new System.Drawing.Size(79, 21);
			this.edtMaxPeriod.TabIndex = 6;
			this.edtMaxPeriod.Text = "10";
			this.edtMaxPeriod.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.edtMaxPeriod.TransValue = false;
			this.edtMaxPeriod.UnitType = 0;
			this.edtMaxPeriod.UnitValue = 10D;
			this.edtMaxPeriod.valueTypeDouble = true;
			// 
			// IBC_2000
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.lblMaxPeriod);
			this.Controls.Add(this.edtMaxPeriod);
			this.Controls.Add(this.lblS1);
			this.Controls.Add(this.lblSs);
			this.Controls.Add(this.cmbS1);
			this.Controls.Add(this.cmbSs);
			this.Controls.Add(this.grpSite);
			this.Name = "IBC_2000";
			this.Size = new System.Drawing.Size(290, 156);
			this.Load += new System.EventHandler(this.OnLoadForm);
			this.grpSite.ResumeLayout(false);
			this.grpSite.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		private System.Windows.Forms.RadioButton rdoA;
		private System.Windows.Forms.RadioButton rdoB;
		private System.Windows.Forms.GroupBox grpSite;
		private System.Windows.Forms.RadioButton rdoE;
		private System.Windows.Forms.RadioButton rdoD;
		private System.Windows.Forms.RadioButton rdoC;
		private System.Windows.Forms.ComboBox cmbSs;
		private System.Windows.Forms.ComboBox cmbS1;
		private System.Windows.Forms.Label lblSs;
		private System.Windows.Forms.Label lblS1;
		private System.Windows.Forms.Label lblMaxPeriod;
		private GTS2D_adp.UnitText edtMaxPeriod;
	}
}
