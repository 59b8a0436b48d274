/*
 * Collects a seismic intensity, a site class, a Cz factor and a maximum period, and turns them
 * into a period-acceleration spectrum plus a description string. Radio buttons fill the Kh and Tg1
 * boxes through change handlers, and any Tg1 change keeps Tg2 at five times Tg1. MakeSpectrumData
 * reads the current box values and samples 101 periods from zero to the maximum. It adds extra
 * points at Tg1 and Tg2 so the curve's corners are kept. Labels are refreshed through a language
 * observer that is attached while the control's handle exists.
 */
namespace TortaBex
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Collections.Generic;
	using System.Windows.Forms;
	using System.Drawing;

	using GTS2D_adp;

	/// <summary>
	/// Chn_gbj11에 대한 요약 설명입니다.
	/// </summary>
	public class CHN_GBJ11 : System.Windows.Forms.UserControl, ObserverLanguage
	{
		/// <summary> 
		/// 필수 디자이너 변수입니다.
		/// </summary>
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.GroupBox grpSeis;
		private System.Windows.Forms.Label lblKh;
		private GTS2D_adp.UnitText edtKh;
		private System.Windows.Forms.RadioButton rdo9;
		private System.Windows.Forms.RadioButton rdo8;
		private System.Windows.Forms.RadioButton rdo7;
		private System.Windows.Forms.GroupBox grpSite;
		private System.Windows.Forms.RadioButton rdoIII;
		private System.Windows.Forms.RadioButton rdoII;
		private System.Windows.Forms.RadioButton rdoI;
		private System.Windows.Forms.Label lblTg2;
		private GTS2D_adp.UnitText edtTg2;
		private GTS2D_adp.UnitText edtTg1;
		private System.Windows.Forms.Label lblTg1;
		private GTS2D_adp.UnitText edtCz;
		private System.Windows.Forms.Label lblCz;
		private System.Windows.Forms.Label lblMaxPeriod;
		private GTS2D_adp.UnitText edtMaxPeriod;

		public CHN_GBJ11()
		{
			//
			// Windows Form 디자이너 지원에 필요합니다.
			//

			InitializeComponent();
			// Runs after InitializeComponent because it writes into the labels and group boxes
			// that call creates.
			ApplyLanguage();
		}

		protected void ApplyLanguage()
		{
			grpSeis.Text = TM._LS("Seismic Fortification Intensity", "IDS_DYNA_SPECTRUM_SEIS");
			lblKh.Text = TM._LS("Horizontal Seismic Coeff. (Kh)", "IDS_DYNA_SPECTRUM_CHN_JTJ0489_KH");

			grpSite.Text = TM._LS("Site Class", "IDS_DYNA_SPECTRUM_SITE");

			lblMaxPeriod.Text = TM._LS("IDS_DYNA_SPECTRUM_MAXPERIOD");
			lblTg1.Text = TM._LS("Design Characteristic Period of Ground Motion (Tg1) (sec)", "IDS_DYNA_SPECTRUM_CHN_GBJ11_TG1");
			lblCz.Text = TM._LS("General Effect Factor (Cz)", "IDS_DYNA_SPECTRUM_CHN_GBJ11_CZ");
			lblTg2.Text = TM._LS("Tg2 = 5 x Tg1 (sec)", "IDS_DYNA_SPECTRUM_CHN_GBJ11_TG2");
		}

		/// <summary>
		/// Runs on Load and marks all five edit boxes as unitless, so their values are read as
		/// plain numbers.
		/// </summary>
		private void InitCtrls()
		{
			this.edtKh.SetUnitType(gdbAdapter.D_UNITSYS._NONE);
			this.edtTg1.SetUnitType(gdbAdapter.D_UNITSYS._NONE);
			this.edtTg2.SetUnitType(gdbAdapter.D_UNITSYS._NONE);
			this.edtCz.SetUnitType(gdbAdapter.D_UNITSYS._NONE);
			this.edtMaxPeriod.SetUnitType(gdbAdapter.D_UNITSYS._NONE);
		}

		private bool SetValue()
		{
			return true;
		}

		/// <summary>
		/// Clears the caller's lists before validating, so on the false return they are left empty.
		/// </summary>
		public bool MakeSpectrumData(ref string funcName, ref string funcDesc,
								     ref List<double> period, ref List<double> accel)
		{
			funcName = "China(GBJ11-87)";
			SetValue();

			period.Clear();
			accel.Clear();
			double minPeriod = 0.0;
			double maxPeriod = this.edtMaxPeriod.GetValue();
			if (maxPeriod <= 0.0)
			{
				MessageBox.Show(string.Format("{0} > 0", this.lblMaxPeriod.Text), DBAdapter.GetProductName());
				return false;
			}

			int ileng = 100;
			// With a maximum of 10, the step is 0.1 and delh2 is 0.001. delh2 is the margin used
			// when testing for corner points.
			double delh = (maxPeriod - minPeriod) / ileng;
			double delh2 = delh / ileng;
			double czFactor = this.edtCz.GetValue();
			double seisFactor = this.edtKh.GetValue();
			// Scales every ordinate. With the defaults Cz 0.2 and Kh 0.1, the scale is 0.02, so
			// the plateau is 2.25 x 0.02 = 0.045.
			double conFactor = czFactor * seisFactor;
			double accel2 = 0.0;
			double period1 = this.edtTg1.GetValue();
			double period2 = this.edtTg2.GetValue();
			double conFactor2 = 2.25 * period1;

			int ii;
			double ddif;
			for (ii = 0; ii <= ileng; ii++)
			{
				ddif = minPeriod + delh * ii;
				// The shape is 2.25 below Tg1, 2.25*Tg1/T up to Tg2, and 0.45 after that. At T =
				// Tg2 = 5*Tg1 the middle term is also 0.45, so the curve is continuous. For Tg1 =
				// 0.2 and T = 0.5, the value is 0.9.
				if (ddif >= 0.0 && ddif < period1)
				{
					accel2 = 2.25;
				}
				else if (ddif >= period1 && ddif < period2)
				{
					accel2 = conFactor2 / ddif;
				}
				else
				{
					accel2 = 0.45;
				}

				// When Tg1 lies strictly inside the previous step, the exact corner is added
				// before the current sample, so periods stay ascending. For Tg1 = 0.25, the sample
				// at 0.3 triggers it. For Tg1 = 0.2, which is on the grid, nothing is added.
				if (ddif > period1 + delh2 &&
					ddif < period1 + delh - delh2)
				{
					period.Add(period1);
					accel.Add(2.25 * conFactor);
				}

				// Does the same for the Tg2 corner, using the 0.45 floor value.
				if (ddif > period2 + delh2 &&
					ddif < period2 + delh - delh2)
				{
					period.Add(period2);
					accel.Add(0.45 * conFactor);
				}

				period.Add(ddif);
				accel.Add(accel2 * conFactor);
			}

			// make description
			string intensityMark = string.Empty;
			// Each mark stays empty if no button in its group is checked.
			if (this.rdo7.Checked)
			{
				intensityMark = "7";
			}
			else if (this.rdo8.Checked)
			{
				intensityMark = "8";
			}
			else if (this.rdo9.Checked)
			{
				intensityMark = "9";
			}

			string siteMark = string.Empty;
			if (this.rdoI.Checked)
			{
				siteMark = "I";
			}
			else if (this.rdoII.Checked)
			{
				siteMark = "II";
			}
			else if (this.rdoIII.Checked)
			{
				siteMark = "III";
			}

			funcDesc = string.Format(TM._LS("IDS_DYNA_SPECTRUM_CHN_GBJ11_FUNCDESC"), intensityMark, 
								     seisFactor, siteMark, period1, czFactor);

			return true;
		}

		private void OnLoadForm(object sender, System.EventArgs e)
		{
			InitCtrls();
		}

		/// <summary>
		/// Reads which button is checked rather than the sender, so each call writes the Kh of the
		/// currently checked intensity: 0.1, 0.2 or 0.4.
		/// </summary>
		private void OnChangeSFI(object sender, System.EventArgs e)
		{
			double seis = 0.0;

			if (this.rdo7.Checked)
			{
				seis = 0.1;
			}
			else if (this.rdo8.Checked)	// 8
			{
				seis = 0.2;
			}
			else if (this.rdo9.Checked)	// 9
			{
				seis = 0.4;
			}

			this.edtKh.SetValue(seis);
		}

		/// <summary>
		/// Maps site class I, II or III to a Tg1 of 0.2, 0.3 or 0.7. It then calls OnChangeTg1
		/// directly, so Tg2 follows; class III, for example, gives 3.5.
		/// </summary>
		private void OnChangeSite(object sender, System.EventArgs e)
		{
			double period1 = 0.0;

			if (this.rdoI.Checked)
			{
				period1 = 0.2;
			}
			else if (this.rdoII.Checked)	// II
			{
				period1 = 0.3;
			}
			else if (this.rdoIII.Checked)	// III
			{
				period1 = 0.7;
			}

			this.edtTg1.SetValue(period1);
			this.OnChangeTg1(sender, e);
		}

		private void OnChangeTg1(object sender, System.EventArgs e)
		{
			// Tg2 is read-only and is only ever set here, as five times Tg1.
			this.edtTg2.SetValue(5.0 * this.edtTg1.GetValue());
		}

		/// <summary>
		/// Form이 계속 남아 있는 동안 연결 끊기를 방지하는 데 필요한 
		/// 컨트롤의 핸들을 만듭니다.
		/// </summary>
		protected override void OnHandleCreated(System.EventArgs e)
		{
			// Registers for language notifications only while a handle exists. The registration is
			// removed again when the handle is destroyed.
			TM.INSTANCE.LangAttach(this);
			base.OnHandleCreated(e);
		}

		/// <summary>
		/// Form의 연결을 끊습니다.
		/// </summary>
		protected override void OnHandleDestroyed(System.EventArgs e)
		{
			TM.INSTANCE.LangDetach(this);
			base.OnHandleDestroyed(e);
		}

		void ObserverLanguage.LangUpdate()
		{
			ApplyLanguage();
		}

		/// <summary>
		/// 사용하고 있는 모든 리소스를 정리합니다.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#region Windows Form 디자이너에서 생성한 코드

		/// <summary> 
		/// 디자이너 지원에 필요한 메서드입니다.
		/// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
		/// </summary>
		private void InitializeComponent()
        {
			this.components = new System.ComponentModel.Container();
			this.grpSeis = new System.Windows.Forms.GroupBox();
			this.lblKh = new System.Windows.Forms.Label();
			this.edtKh = new GTS2D_adp.UnitText(this.components);
			this.rdo9 = new System.Windows.Forms.RadioButton();
			this.rdo8 = new System.Windows.Forms.RadioButton();
			this.rdo7 = new System.Windows.Forms.RadioButton();
			this.grpSite = new System.Windows.Forms.GroupBox();
			this.lblTg2 = new System.Windows.Forms.Label();
			this.edtTg2 = new GTS2D_adp.UnitText(this.components);
			this.rdoIII = new System.Windows.Forms.RadioButton();
			this.lblTg1 = new System.Windows.Forms.Label();
			this.edtTg1 = new GTS2D_adp.UnitText(this.components);
			this.rdoII = new System.Windows.Forms.RadioButton();
			this.rdoI = new System.Windows.Forms.RadioButton();
			this.edtCz = new GTS2D_adp.UnitText(this.components);
			this.lblCz = new System.Windows.Forms.Label();
			this.lblMaxPeriod = new System.Windows.Forms.Label();
			this.edtMaxPeriod = new GTS2D_adp.UnitText(this.components);
			this.grpSeis.SuspendLayout();
			this.grpSite.SuspendLayout();
			this.SuspendLayout();
			// 
			// grpSeis
			// 
			this.grpSeis.Controls.Add(this.lblKh);
			this.grpSeis.Controls.Add(this.edtKh);
			this.grpSeis.Controls.Add(this.rdo9);
			this.grpSeis.Controls.Add(this.rdo8);
			this.grpSeis.Controls.Add(this.rdo7);
			this.grpSeis.Location = new System.Drawing.Point(5, 3);
			this.grpSeis.Name = "grpSeis";
			this.grpSeis.Size = new System.Drawing.Size(279, 72);
			this.grpSeis.TabIndex = 0;
			this.grpSeis.TabStop = false;
			this.grpSeis.Text = "Seismic Fortification Intensity";
			// 
			// lblKh
			// 
			this.lblKh.AutoSize = true;
			this.lblKh.Location = new System.Drawing.Point(7, 46);
			this.lblKh.Name = "lblKh";
			this.lblKh.Size = new System.Drawing.Size(177, 12);
			this.lblKh.TabIndex = 3;
			this.lblKh.Text = "Horizontal Seismic Coeff. (Kh)";
			// 
			// edtKh
			// 
			this.edtKh.Location = new System.Drawing.Point(193, 42);
			this.edtKh.Name = "edtKh";
			this.edtKh.Size = new System.Drawing.Size(80, 21);
			this.edtKh.TabIndex = 4;
			this.edtKh.Text = "0.1";
			this.edtKh.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.edtKh.TransValue = false;
			this.edtKh.UnitType = 0;
			this.edtKh.UnitValue = 0.1D;
			this.edtKh.valueTypeDouble = true;
			// 
			// rdo9
			// 
			this.rdo9.AutoSize = true;
			this.rdo9.Location = new System.Drawing.Point(217, 20);
			this.rdo9.Name = "rdo9";
			this.rdo9.Size = new System.Drawing.Size(29, 16);
			this.rdo9.TabIndex = 2;
			this.rdo9.Text = "9";
			this.rdo9.UseVisualStyleBackColor = true;
			this.rdo9.CheckedChanged += new System.EventHandler(this.OnChangeSFI);
			// 
			// rdo8
			// 
			this.rdo8.AutoSize = true;
			this.rdo8.Location = new System.Drawing.Point(123, 21);
			this.rdo8.Name = "rdo8";
			this.rdo8.Size = new System.Drawing.Size(29, 16);
			this.rdo8.TabIndex = 1;
			this.rdo8.Text = "8";
			this.rdo8.UseVisualStyleBackColor = true;
			this.rdo8.CheckedChanged += new System.EventHandler(this.OnChangeSFI);
			// 
			// rdo7
			// 
			this.rdo7.AutoSize = true;
			this.rdo7.Checked = true;
			this.rdo7.Location = new System.Drawing.Point(29, 21);
			this.rdo7.Name = "rdo7";
			this.rdo7.Size = new System.Drawing.Size(29, 16);
			this.rdo7.TabIndex = 0;
			this.rdo7.TabStop = true;
			this.rdo7.Text = "7";
			this.rdo7.UseVisualStyleBackColor = true;
			this.rdo7.CheckedChanged += new System.EventHandler(this.OnChangeSFI);
			// 
			// grpSite
			// 
			this.grpSite.Controls.Add(this.lblTg2);
			this.grpSite.Controls.Add(this.edtTg2);
			this.grpSite.Controls.Add(this.rdoIII);
			this.grpSite.Controls.Add(this.lblTg1);
			this.grpSite.Controls.Add(this.edtTg1);
			this.grpSite.Controls.Add(this.rdoII);
			this.grpSite.Controls.Add(this.rdoI);
			this.grpSite.Location = new System.Drawing.Point(5, 81);
			this.grpSite.Name = "grpSite";
			this.grpSite.Size = new System.Drawing.Size(279, 101);
			this.grpSite.TabIndex = 1;
			this.grpSite.TabStop = false;
			this.grpSite.Text = "Site Class";
			// 
			// lblTg2
			// 
			this.lblTg2.AutoSize = true;
			this.lblTg2.Location = new System.Drawing.Point(11, 77);
			this.lblTg2.Name = "lblTg2";
			this.lblTg2.Size = new System.Drawing.Size(117, 12);
			this.lblTg2.TabIndex = 5;
			this.lblTg2.Text = "Tg2 = 5 x Tg1 (sec)";
			// 
			// edtTg2
			// 
			this.edtTg2.Location = new System.Drawing.Point(193, 73);
			this.edtTg2.Name = "edtTg2";
			this.edtTg2.ReadOnly = true;
			this.edtTg2.Size = new System.Drawing.Size(80, 21);
			this.edtTg2.TabIndex = 6;
			this.edtTg2.Text = "1";
			this.edtTg2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.edtTg2.TransValue = false;
			this.edtTg2.UnitType = 0;
			this.edtTg2.UnitValue = 1D;
			this.edtTg2.valueTypeDouble = true;
			// 
			// rdoIII
			// 
			this.rdoIII.AutoSize = true;
			this.rdoIII.Location = new System.Drawing.Point(217, 20);
			this.rdoIII.Name = "rdoIII";
			this.rdoIII.Size = new System.Drawing.Size(32, 16);
			this.rdoIII.TabIndex = 2;
			this.rdoIII.Text = "III";
			this.rdoIII.UseVisualStyleBackColor = true;
			this.rdoIII.CheckedChanged += new System.EventHandler(this.OnChangeSite);
			// 
			// lblTg1
			// 
			this.lblTg1.Location = new System.Drawing.Point(11, 44);
			this.lblTg1.Name = "lblTg1";
			this.lblTg1.Size = new System.Drawing.Size(172, 31);
			this.lblTg1.TabIndex = 3;
			this.lblTg1.Text = "Design Characteristic Period of Ground Motion (Tg1) (sec)";
			// 
			// edtTg1
			// 
			this.edtTg1.Location = new System.Drawing.Point(193, 46);
			this.edtTg1.Name = "edtTg1";
			this.edtTg1.Size = new System.Drawing.Size(80, 21);
			this.edtTg1.TabIndex = 4;
			this.edtTg1.Text = "0.2";
			this.edtTg1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.edtTg1.TransValue = false;
			this.edtTg1.UnitType = 0;
			this.edtTg1.UnitValue = 0.2D;
			this.edtTg1.valueTypeDouble = true;
			this.edtTg1.TextChanged += new System.EventHandler(this.OnChangeTg1);
			// 
			// rdoII
			// 
			this.rdoII.AutoSize = true;
			this.rdoII.Location = new System.Drawing.Point(123, 20);
			this.rdoII.Name = "rdoII";
			this.rdoII.Size = new System.Drawing.Size(29, 16);
			this.rdoII.TabIndex = 1;
			this.rdoII.Text = "II";
			this.rdoII.UseVisualStyleBackColor = true;
			this.rdoII.CheckedChanged += new System.EventHandler(this.OnChangeSite);
			// 
			// rdoI
			// 
			this.rdoI.AutoSize = true;
			this.rdoI.Checked = true;
			this.rdoI.Location = new System.Drawing.Point(29, 21);
			this.rdoI.Name = "rdoI";
			this.rdoI.Size = new System.Drawing.Size(26, 16);
			this.rdoI.TabIndex = 0;
			this.rdoI.TabStop = true;
			this.rdoI.Text = "I";
			this.rdoI.UseVisualStyleBackColor = true;
			this.rdoI.CheckedChanged += new System.EventHandler(this.OnChangeSite);
			// 
			// edtCz
			// 
			this.edtCz.Location = new System.Drawing.Point(198, 191);
			this.edtCz.Name = "edtCz";
			this.edtCz.Size = new System.Drawing.Size(80, 21);
			this.edtCz.TabIndex = 3;
			this.edtCz.Text = "0.2";
			this.edtCz.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.edtCz.TransValue = false;
			this.edtCz.UnitType = 0;
			this.edtCz.UnitValue = 0.2D;
			this.edtCz.valueTypeDouble = true;
			// 
			// lblCz
			// 
			this.lblCz.AutoSize = true;
			this.lblCz.Location = new System.Drawing.Point(16, 196);
			this.lblCz.Name = "lblCz";
			this.lblCz.Size = new System.Drawing.Size(153, 12);
			this.lblCz.TabIndex = 2;
			this.lblCz.Text = "General Effect Factor (Cz)";
			// 
			// lblMaxPeriod
			// 
			this.lblMaxPeriod.AutoSize = true;
			this.lblMaxPeriod.Location = new System.Drawing.Point(17, 224);
			this.lblMaxPeriod.Name = "lblMaxPeriod";
			this.lblMaxPeriod.Size = new System.Drawing.Size(137, 12);
			this.lblMaxPeriod.TabIndex = 4;
			this.lblMaxPeriod.Text = "Maximum Period (sec)";
			// 
			// edtMaxPeriod
			// 
			this.edtMaxPeriod.Location = new System.Drawing.Point(198, 218);
			this.edtMaxPeriod.Name = "edtMaxPeriod";
			this.edtMaxPeriod.Size = new System.Drawing.Size(80, 21);
			this.edtMaxPeriod.TabIndex = 5;
			this.edtMaxPeriod.Text = "10";
			this.edtMaxPeriod.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.edtMaxPeriod.TransValue = false;
			this.edtMaxPeriod.UnitType = 0;
			this.edtMaxPeriod.UnitValue = 10D;
			this.edtMaxPeriod.valueTypeDouble = true;
			// 
			// CHN_GBJ11
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.lblMaxPeriod);
			this.Controls.Add(this.edtMaxPeriod);
			this.Controls.Add(this.lblCz);
			this.Controls.Add(this.edtCz);
			this.Controls.Add(this.grpSite);
			this.Controls.Add(this.grpSeis);
			this.Name = "CHN_GBJ11";
			this.Size = new System.Drawing.Size(290, 249);
			this.Load += new System.EventHandler(this.OnLoadForm);
			this.grpSeis.ResumeLayout(false);
			this.grpSeis.PerformLayout();
			this.grpSite.ResumeLayout(false);
			this.grpSite.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
