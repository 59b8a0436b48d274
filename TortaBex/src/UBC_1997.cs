/*
 * A WinForms user control that lays out seismic coefficient inputs: radio buttons choose automatic
 * or user-defined calculation, and grouped fields hold soil type, zone factor, zone-4 source and
 * distance, Ca/Cv and a maximum period. The constructor builds the whole layout through
 * InitializeComponent.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;


using System.Windows.Forms;

using GTS2D_adp;


namespace TortaBex
{
	public class UBC_1997 : UserControl
	{
		/// <summary>
		/// Owns the UnitText editors created with it, so disposing it releases them too.
		/// </summary>
		private IContainer components;

		private GroupBox grpSeismic;

		private RadioButton rdoUser;

		private RadioButton rdoAuto;

		private GroupBox grpAutoData;

		private Label lblMaxPeriod;

		private GroupBox grpCoeff;

		private Label lblCv;

		private UnitText edtCv;

		private Label lblCa;

		private UnitText edtCa;

		private UnitText edtMaxPeriod;

		private GroupBox grpZone4;

		private Label lblDist;

		private UnitText edtDist;

		private Label lblSeisSource;

		private ComboBox cmbSeisSource;

		private Label lblZone;

		private ComboBox cmbZone;

		private Label lblSoil;

		private ComboBox cmbSoil;

		protected override void Dispose(bool disposing)
		{
			// Only an explicit Dispose releases the container, not finalization.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Layout is suspended on each group until every child is placed, avoiding repeated
		/// re-layout.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.grpSeismic = new GroupBox();
			this.rdoUser = new RadioButton();
			this.rdoAuto = new RadioButton();
			this.grpAutoData = new GroupBox();
			this.lblMaxPeriod = new Label();
			this.grpCoeff = new GroupBox();
			this.lblCv = new Label();
			this.edtCv = new UnitText(this.components);
			this.lblCa = new Label();
			this.edtCa = new UnitText(this.components);
			this.edtMaxPeriod = new UnitText(this.components);
			this.grpZone4 = new GroupBox();
			this.lblDist = new Label();
			this.edtDist = new UnitText(this.components);
			this.lblSeisSource = new Label();
			this.cmbSeisSource = new ComboBox();
			this.lblZone = new Label();
			this.cmbZone = new ComboBox();
			this.lblSoil = new Label();
			this.cmbSoil = new ComboBox();
			this.grpSeismic.SuspendLayout();
			this.grpAutoData.SuspendLayout();
			this.grpCoeff.SuspendLayout();
			this.grpZone4.SuspendLayout();
			base.SuspendLayout();
			this.grpSeismic.Controls.Add(this.rdoUser);
			this.grpSeismic.Controls.Add(this.rdoAuto);
			this.grpSeismic.Location = new Point(5, 3);
			this.grpSeismic.Name = "grpSeismic";
			this.grpSeismic.Size = new Size(279, 45);
			this.grpSeismic.TabIndex = 0;
			this.grpSeismic.TabStop = false;
			this.grpSeismic.Text = "Seismic Coefficients Calculation Option";
			this.rdoUser.AutoSize = true;
			this.rdoUser.Location = new Point(128, 20);
			this.rdoUser.Name = "rdoUser";
			this.rdoUser.Size = new Size(95, 16);
			this.rdoUser.TabIndex = 1;
			this.rdoUser.Text = "User Defined";
			this.rdoUser.UseVisualStyleBackColor = true;
			this.rdoAuto.AutoSize = true;
			this.rdoAuto.Checked = true;
			this.rdoAuto.Location = new Point(28, 20);
			this.rdoAuto.Name = "rdoAuto";
			this.rdoAuto.Size = new Size(79, 16);
			this.rdoAuto.TabIndex = 0;
			this.rdoAuto.TabStop = true;
			this.rdoAuto.Text = "Automatic";
			this.rdoAuto.UseVisualStyleBackColor = true;
			this.grpAutoData.Controls.Add(this.lblMaxPeriod);
			this.grpAutoData.Controls.Add(this.grpCoeff);
			this.grpAutoData.Controls.Add(this.edtMaxPeriod);
			this.grpAutoData.Controls.Add(this.grpZone4);
			this.grpAutoData.Controls.Add(this.lblZone);
			this.grpAutoData.Controls.Add(this.cmbZone);
			this.grpAutoData.Controls.Add(this.lblSoil);
			this.grpAutoData.Controls.Add(this.cmbSoil);
			this.grpAutoData.Location = new Point(5, 55);
			this.grpAutoData.Name = "grpAutoData";
			this.grpAutoData.Size = new Size(279, 283);
			this.grpAutoData.TabIndex = 1;
			this.grpAutoData.TabStop = false;
			this.grpAutoData.Text = "Data for Automatic Calculation";
			this.lblMaxPeriod.AutoSize = true;
			this.lblMaxPeriod.Location = new Point(7, 257);
			this.lblMaxPeriod.Name = "lblMaxPeriod";
			this.lblMaxPeriod.Size = new Size(137, 12);
			this.lblMaxPeriod.TabIndex = 6;
			this.lblMaxPeriod.Text = "Maximum Period (sec)";
			this.grpCoeff.Controls.Add(this.lblCv);
			this.grpCoeff.Controls.Add(this.edtCv);
			this.grpCoeff.Controls.Add(this.lblCa);
			this.grpCoeff.Controls.Add(this.edtCa);
			this.grpCoeff.Location = new Point(6, 166);
			this.grpCoeff.Name = "grpCoeff";
			this.grpCoeff.Size = new Size(264, 78);
			this.grpCoeff.TabIndex = 5;
			this.grpCoeff.TabStop = false;
			this.grpCoeff.Text = "Seismic Coefficients";
			this.lblCv.AutoSize = true;
			this.lblCv.Location = new Point(7, 52);
			this.lblCv.Name = "lblCv";
			this.lblCv.Size = new Size(133, 12);
			this.lblCv.TabIndex = 2;
			this.lblCv.Text = "Seismic Coeffient (Cv)";
			this.edtCv.Location = new Point(163, 48);
			this.edtCv.Name = "edtCv";
			this.edtCv.Size = new Size(95, 21);
			this.edtCv.TabIndex = 3;
			this.edtCv.TransValue = false;
			this.edtCv.UnitType = 0;
			this.edtCv.UnitValue = 0.0;
			this.edtCv.valueTypeDouble = true;
			this.lblCa.AutoSize = true;
			this.lblCa.Location = new Point(7, 25);
			this.lblCa.Name = "lblCa";
			this.lblCa.Size = new Size(134, 12);
			this.lblCa.TabIndex = 0;
			this.lblCa.Text = "Seismic Coeffient (Ca)";
			this.edtCa.Location = new Point(163, 21);
			this.edtCa.Name = "edtCa";
			this.edtCa.Size = new Size(95, 21);
			this.edtCa.TabIndex = 1;
			this.edtCa.TransValue = false;
			this.edtCa.UnitType = 0;
			this.edtCa.UnitValue = 0.0;
			this.edtCa.valueTypeDouble = true;
			this.edtMaxPeriod.Location = new Point(169, 250);
			this.edtMaxPeriod.Name = "edtMaxPeriod";
			this.edtMaxPeriod.Size = new Size(95, 21);
			this.edtMaxPeriod.TabIndex = 7;
			this.edtMaxPeriod.Text = "10";
			this.edtMaxPeriod.TextAlign = HorizontalAlignment.Right;
			this.edtMaxPeriod.TransValue = false;
			this.edtMaxPeriod.UnitType = 0;
			this.edtMaxPeriod.UnitValue = 10.0;
			this.edtMaxPeriod.valueTypeDouble = true;
			this.grpZone4.Controls.Add(this.lblDist);
			this.grpZone4.Controls.Add(this.edtDist);
			this.grpZone4.Controls.Add(this.lblSeisSource);
			this.grpZone4.Controls.Add(this.cmbSeisSource);
			this.grpZone4.Location = new Point(9, 79);
			this.grpZone4.Name = "grpZone4";
			this.grpZone4.Size = new Size(264, 81);
			this.grpZone4.TabIndex = 4;
			this.grpZone4.TabStop = false;
			this.grpZone4.Text = "Data for Zone 4";
			this.lblDist.Location = new Point(7, 48);
			this.lblDist.Name = "lblDist";
			this.lblDist.Size = new Size(148, 30);
			this.lblDist.TabIndex = 2;
			this.lblDist.Text = "Closest Distance to Known Seismic Source (km)";
			this.edtDist.Location = new Point(163, 49);
			this.edtDist.Name = "edtDist";
			this.edtDist.Size = new Size(95, 21);
			this.edtDist.TabIndex = 3;
			this.edtDist.Text = "10.0";
			this.edtDist.TextAlign = HorizontalAlignment.Right;
			this.edtDist.TransValue = false;
			this.edtDist.UnitType = 0;
			this.edtDist.UnitValue = 10.0;
			this.edtDist.valueTypeDouble = true;
			this.lblSeisSource.AutoSize = true;
			this.lblSeisSource.Location = new Point(7, 26);
			this.lblSeisSource.Name = "lblSeisSource";
			this.lblSeisSource.Size = new Size(128, 12);
			this.lblSeisSource.TabIndex = 0;
			this.lblSeisSource.Text = "Seismic Source Type";
			this.cmbSeisSource.DropDownHeight = 200;
			this.cmbSeisSource.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbSeisSource.FormattingEnabled = true;
			this.cmbSeisSource.IntegralHeight = false;
			this.cmbSeisSource.Location = new Point(163, 21);
			this.cmbSeisSource.Name = "cmbSeisSource";
			this.cmbSeisSource.Size = new Size(95, 20);
			this.cmbSeisSource.TabIndex = 1;
			this.lblZone.AutoSize = true;
			this.lblZone.Location = new Point(7, 52);
			this.lblZone.Name = "lblZone";
			this.lblZone.Size = new Size(145, 12);
			this.lblZone.TabIndex = 2;
			this.lblZone.Text = "Seismic Zone Factor (Z)";
			this.cmbZone.DropDownHeight = 200;
			this.cmbZone.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbZone.FormattingEnabled = true;
			this.cmbZone.IntegralHeight = false;
			this.cmbZone.Location = new Point(160, 48);
			this.cmbZone.Name = "cmbZone";
			this.cmbZone.Size = new Size(113, 20);
			this.cmbZone.TabIndex = 3;
			this.lblSoil.AutoSize = true;
			this.lblSoil.Location = new Point(7, 26);
			this.lblSoil.Name = "lblSoil";
			this.lblSoil.Size = new Size(120, 12);
			this.lblSoil.TabIndex = 0;
			this.lblSoil.Text = "Soil Profile Type (S)";
			this.cmbSoil.DropDownHeight = 200;
			this.cmbSoil.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbSoil.FormattingEnabled = true;
			this.cmbSoil.IntegralHeight = false;
			this.cmbSoil.Location = new Point(160, 21);
			this.cmbSoil.Name = "cmbSoil";
			this.cmbSoil.Size = new Size(113, 20);
			this.cmbSoil.TabIndex = 1;
			base.AutoScaleDimensions = new SizeF(7f, 12f);
			base.AutoScaleMode = AutoScaleMode.None;
			base.Controls.Add(this.grpAutoData);
			base.Controls.Add(this.grpSeismic);
			base.Name = "UBC_1997";
			base.Size = new Size(290, 346);
			this.grpSeismic.ResumeLayout(false);
			this.grpSeismic.PerformLayout();
			this.grpAutoData.ResumeLayout(false);
			this.grpAutoData.PerformLayout();
			this.grpCoeff.ResumeLayout(false);
			this.grpCoeff.PerformLayout();
			this.grpZone4.ResumeLayout(false);
			this.grpZone4.PerformLayout();
			base.ResumeLayout(false);
		}

		public UBC_1997()
		{
			this.InitializeComponent();
		}

		private void InitCtrls()
		{
		}

		private bool SetValue()
		{
			return true;
		}

		public bool MakeSpectrumData(ref string funcName, ref string funcDesc, ref List<double> period, ref List<double> accel)
		{
			return true;
		}
	}
}
