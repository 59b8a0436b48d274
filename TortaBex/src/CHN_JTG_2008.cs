/*
 * A WinForms user control that takes bridge seismic design choices, works out the coefficients Tg,
 * Ci, Cs, Cd, EPA and Smax into output boxes, and builds a period/acceleration spectrum from them.
 * Changing chkLarge or any radio button in the bridge-type, zoning-period, site, intensity or
 * criterion groups runs OnCalcOutputData, which recomputes every output from scratch. Editing the
 * damping box recomputes Cd, and editing an output box recomputes Smax from the boxes' current
 * values. MakeSpectrumData reads edtPeriod, edtTg and edtSmax and samples the curve, using the
 * horizontal shape or a vertical one chosen by chkVertical and rdoBedRock. While its window handle
 * exists, the control is registered with TM so that captions can be reapplied.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using GTS2D_adp;
using GTS2D_cmd;

namespace TortaBex
{
	/// <summary>
	/// Implements ObserverLanguage so that TM can call LangUpdate on it.
	/// </summary>
	public class CHN_JTG_2008 : System.Windows.Forms.UserControl, ObserverLanguage
	{
		/// <summary>
		/// 필수 디자이너 변수입니다.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private GroupBox grpInput;
		private GroupBox grpBridgeType;
		private GroupBox grpSite;
		private RadioButton rdoIV;
		private RadioButton rdoIII;
		private RadioButton rdoII;
		private RadioButton rdoI;
		private GroupBox grpChar;
		private RadioButton rdo45;
		private RadioButton rdo40;
		private RadioButton rdo35;
		private RadioButton rdoD;
		private RadioButton rdoC;
		private RadioButton rdoB;
		private RadioButton rdoA;
		private GroupBox grpSeis;
		private RadioButton rdo940;
		private RadioButton rdo830;
		private RadioButton rdo820;
		private RadioButton rdo715;
		private RadioButton rdo710;
		private RadioButton rdo605;
		private GroupBox grpCriterion;
		private RadioButton rdoE1;
		private CheckBox chkLarge;
		private Label lblDamping;
		/// <summary>
		/// Damping ratio given as a fraction. The Cd formula gives exactly 1.0 at 0.05.
		/// </summary>
		private UnitText edtDamping;
		private RadioButton rdoE2;
		private Label label1;
		private GroupBox grpRatio;
		private RadioButton rdoSoil;
		private RadioButton rdoBedRock;
		private CheckBox chkVertical;
		private GroupBox grpOutput;
		private Label lblSmax;
		private Label lblEPA;
		private Label lblCd;
		private Label lblCs;
		private Label lblCi;
		private Label lblTg;
		/// <summary>
		/// Smax box; MakeSpectrumData scales the whole curve by this value.
		/// </summary>
		private UnitText edtSmax;
		private UnitText edtEPA;
		private UnitText edtCd;
		private UnitText edtCs;
		private UnitText edtCi;
		private UnitText edtTg;
		/// <summary>
		/// Upper end of the spectrum's period range; MakeSpectrumData refuses values of zero or
		/// less.
		/// </summary>
		private UnitText edtPeriod;
		private Label lblPeriod;

		/// <summary>
		/// 사용 중인 모든 리소스를 정리합니다.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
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
			this.grpInput = new System.Windows.Forms.GroupBox();
			this.grpRatio = new System.Windows.Forms.GroupBox();
			this.rdoSoil = new System.Windows.Forms.RadioButton();
			this.rdoBedRock = new System.Windows.Forms.RadioButton();
			this.chkVertical = new System.Windows.Forms.CheckBox();
			this.label1 = new System.Windows.Forms.Label();
			this.chkLarge = new System.Windows.Forms.CheckBox();
			this.lblDamping = new System.Windows.Forms.Label();
			this.edtDamping = new GTS2D_adp.UnitText(this.components);
			this.grpCriterion = new System.Windows.Forms.GroupBox();
			this.rdoE2 = new System.Windows.Forms.RadioButton();
			this.rdoE1 = new System.Windows.Forms.RadioButton();
			this.grpSeis = new System.Windows.Forms.GroupBox();
			this.rdo940 = new System.Windows.Forms.RadioButton();
			this.rdo830 = new System.Windows.Forms.RadioButton();
			this.rdo820 = new System.Windows.Forms.RadioButton();
			this.rdo715 = new System.Windows.Forms.RadioButton();
			this.rdo710 = new System.Windows.Forms.RadioButton();
			this.rdo605 = new System.Windows.Forms.RadioButton();
			this.grpSite = new System.Windows.Forms.GroupBox();
			this.rdoIV = new System.Windows.Forms.RadioButton();
			this.rdoIII = new System.Windows.Forms.RadioButton();
			this.rdoII = new System.Windows.Forms.RadioButton();
			this.rdoI = new System.Windows.Forms.RadioButton();
			this.grpChar = new System.Windows.Forms.GroupBox();
			this.rdo45 = new System.Windows.Forms.RadioButton();
			this.rdo40 = new System.Windows.Forms.RadioButton();
			this.rdo35 = new System.Windows.Forms.RadioButton();
			this.grpBridgeType = new System.Windows.Forms.GroupBox();
			this.rdoD = new System.Windows.Forms.RadioButton();
			this.rdoC = new System.Windows.Forms.RadioButton();
			this.rdoB = new System.Windows.Forms.RadioButton();
			this.rdoA = new System.Windows.Forms.RadioButton();
			this.grpOutput = new System.Windows.Forms.GroupBox();
			this.lblSmax = new System.Windows.Forms.Label();
			this.lblEPA = new System.Windows.Forms.Label();
			this.lblCd = new System.Windows.Forms.Label();
			this.lblCs = new System.Windows.Forms.Label();
			this.lblCi = new System.Windows.Forms.Label();
			this.lblTg = new System.Windows.Forms.Label();
			this.edtSmax = new GTS2D_adp.UnitText(this.components);
			this.edtEPA = new GTS2D_adp.UnitText(this.components);
			this.edtCd = new GTS2D_adp.UnitText(this.components);
			this.edtCs = new GTS2D_adp.UnitText(this.components);
			this.edtCi = new GTS2D_adp.UnitText(this.components);
			this.edtTg = new GTS2D_adp.UnitText(this.components);
			this.edtPeriod = new GTS2D_adp.UnitText(this.components);
			this.lblPeriod = new System.Windows.Forms.Label();
			this.grpInput.SuspendLayout();
			this.grpRatio.SuspendLayout();
			this.grpCriterion.SuspendLayout();
			this.grpSeis.SuspendLayout();
			this.grpSite.SuspendLayout();
			this.grpChar.SuspendLayout();
			this.grpBridgeType.SuspendLayout();
			this.grpOutput.SuspendLayout();
			this.SuspendLayout();
			// 
			// grpInput
			// 
			this.grpInput.Controls.Add(this.grpRatio);
			this.grpInput.Controls.Add(this.label1);
			this.grpInput.Controls.Add(this.chkLarge);
			this.grpInput.Controls.Add(this.lblDamping);
			this.grpInput.Controls.Add(this.edtDamping);
			this.grpInput.Controls.Add(this.grpCriterion);
			this.grpInput.Controls.Add(this.grpSeis);
			this.grpInput.Controls.Add(this.grpSite);
			this.grpInput.Controls.Add(this.grpChar);
			this.grpInput.Controls.Add(this.grpBridgeType);
			this.grpInput.Location = new System.Drawing.Point(5, 3);
			this.grpInput.Name = "grpInput";
			this.grpInput.Size = new System.Drawing.Size(291, 419);
			this.grpInput.TabIndex = 0;
			this.grpInput.TabStop = false;
			this.grpInput.Text = "Input";
			// 
			// grpRatio
			// 
			this.grpRatio.Controls.Add(this.rdoSoil);
			this.grpRatio.Controls.Add(this.rdoBedRock);
			this.grpRatio.Controls.Add(this.chkVertical);
			this.grpRatio.Location = new System.Drawing.Point(6, 365);
			this.grpRatio.Name = "grpRatio";
			this.grpRatio.Size = new System.Drawing.Size(278, 45);
			this.grpRatio.TabIndex = 11;
			this.grpRatio.TabStop = false;
			// 
			// rdoSoil
			// 
			this.rdoSoil.AutoSize = true;
			this.rdoSoil.Location = new System.Drawing.Point(159, 20);
			this.rdoSoil.Name = "rdoSoil";
			this.rdoSoil.Size = new System.Drawing.Size(44, 16);
			this.rdoSoil.TabIndex = 2;
			this.rdoSoil.Text = "Soil";
			this.rdoSoil.UseVisualStyleBackColor = true;
			// 
			// rdoBedRock
			// 
			this.rdoBedRock.AutoSize = true;
			this.rdoBedRock.Checked = true;
			this.rdoBedRock.Location = new System.Drawing.Point(46, 20);
			this.rdoBedRock.Name = "rdoBedRock";
			this.rdoBedRock.Size = new System.Drawing.Size(77, 16);
			this.rdoBedRock.TabIndex = 1;
			this.rdoBedRock.TabStop = true;
			this.rdoBedRock.Text = "Bed Rock";
			this.rdoBedRock.UseVisualStyleBackColor = true;
			// 
			// chkVertical
			// 
			this.chkVertical.AutoSize = true;
			this.chkVertical.Location = new System.Drawing.Point(9, 0);
			this.chkVertical.Name = "chkVertical";
			this.chkVertical.Size = new System.Drawing.Size(178, 16);
			this.chkVertical.TabIndex = 0;
			this.chkVertical.Text = "Vertical Spectrum Ratio (R)";
			this.chkVertical.UseVisualStyleBackColor = true;
			this.chkVertical.CheckedChanged += new System.EventHandler(this.OnClickVertAccSpec);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(32, 345);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(187, 12);
			this.label1.TabIndex = 10;
			this.label1.Text = "(Express or 1st Class Highway)";
			// 
			// chkLarge
			// 
			this.chkLarge.AutoSize = true;
			this.chkLarge.Location = new System.Drawing.Point(15, 326);
			this.chkLarge.Name = "chkLarge";
			this.chkLarge.Size = new System.Drawing.Size(184, 16);
			this.chkLarge.TabIndex = 9;
			this.chkLarge.Text = "Large or Super Large Bridge";
			this.chkLarge.UseVisualStyleBackColor = true;
			this.chkLarge.CheckedChanged += new System.EventHandler(this.OnCalcOutputData);
			// 
			// lblDamping
			// 
			this.lblDamping.AutoSize = true;
			this.lblDamping.Location = new System.Drawing.Point(15, 301);
			this.lblDamping.Name = "lblDamping";
			this.lblDamping.Size = new System.Drawing.Size(87, 12);
			this.lblDamping.TabIndex = 8;
			this.lblDamping.Text = "Damping Ratio";
			// 
			// edtDamping
			// 
			this.edtDamping.Location = new System.Drawing.Point(184, 298);
			this.edtDamping.Name = "edtDamping";
			this.edtDamping.Size = new System.Drawing.Size(100, 21);
			this.edtDamping.TabIndex = 7;
			this.edtDamping.Text = "0";
			this.edtDamping.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.edtDamping.TransValue = false;
			this.edtDamping.UnitType = gdbAdapter.D_UNITSYS._NONE;
			this.edtDamping.UnitValue = 0D;
			this.edtDamping.valueTypeDouble = true;
			this.edtDamping.TextChanged += new System.EventHandler(this.OnChangeInputData);
			// 
			// grpCriterion
			// 
			this.grpCriterion.Controls.Add(this.rdoE2);
			this.grpCriterion.Controls.Add(this.rdoE1);
			this.grpCriterion.Location = new System.Drawing.Point(6, 246);
			this.grpCriterion.Name = "grpCriterion";
			this.grpCriterion.Size = new System.Drawing.Size(279, 45);
			this.grpCriterion.TabIndex = 6;
			this.grpCriterion.TabStop = false;
			this.grpCriterion.Text = "Seismic Criterion";
			// 
			// rdoE2
			// 
			this.rdoE2.AutoSize = true;
			this.rdoE2.Location = new System.Drawing.Point(159, 20);
			this.rdoE2.Name = "rdoE2";
			this.rdoE2.Size = new System.Drawing.Size(37, 16);
			this.rdoE2.TabIndex = 1;
			this.rdoE2.Text = "E2";
			this.rdoE2.UseVisualStyleBackColor = true;
			this.rdoE2.CheckedChanged += new System.EventHandler(this.OnCalcOutputData);
			// 
			// rdoE1
			// 
			this.rdoE1.AutoSize = true;
			this.rdoE1.Checked = true;
			this.rdoE1.Location = new System.Drawing.Point(46, 20);
			this.rdoE1.Name = "rdoE1";
			this.rdoE1.Size = new System.Drawing.Size(37, 16);
			this.rdoE1.TabIndex = 0;
			this.rdoE1.TabStop = true;
			this.rdoE1.Text = "E1";
			this.rdoE1.UseVisualStyleBackColor = true;
			this.rdoE1.CheckedChanged += new System.EventHandler(this.OnCalcOutputData);
			// 
			// grpSeis
			// 
			this.grpSeis.Controls.Add(this.rdo940);
			this.grpSeis.Controls.Add(this.rdo830);
			this.grpSeis.Controls.Add(this.rdo820);
			this.grpSeis.Controls.Add(this.rdo715);
			this.grpSeis.Controls.Add(this.rdo710);
			this.grpSeis.Controls.Add(this.rdo605);
			this.grpSeis.Location = new System.Drawing.Point(6, 174);
			this.grpSeis.Name = "grpSeis";
			this.grpSeis.Size = new System.Drawing.Size(279, 66);
			this.grpSeis.TabIndex = 5;
			this.grpSeis.TabStop = false;
			this.grpSeis.Text = "Seicmic Fortification Intensity";
			// 
			// rdo940
			// 
			this.rdo940.AutoSize = true;
			this.rdo940.Location = new System.Drawing.Point(195, 44);
			this.rdo940.Name = "rdo940";
			this.rdo940.Size = new System.Drawing.Size(72, 16);
			this.rdo940.TabIndex = 5;
			this.rdo940.Text = "9 (0.40g)";
			this.rdo940.UseVisualStyleBackColor = true;
			this.rdo940.CheckedChanged += new System.EventHandler(this.OnCalcOutputData);
			// 
			// rdo830
			// 
			this.rdo830.AutoSize = true;
			this.rdo830.Location = new System.Drawing.Point(103, 44);
			this.rdo830.Name = "rdo830";
			this.rdo830.Size = new System.Drawing.Size(72, 16);
			this.rdo830.TabIndex = 4;
			this.rdo830.Text = "8 (0.30g)";
			this.rdo830.UseVisualStyleBackColor = true;
			this.rdo830.CheckedChanged += new System.EventHandler(this.OnCalcOutputData);
			// 
			// rdo820
			// 
			this.rdo820.AutoSize = true;
			this.rdo820.Location = new System.Drawing.Point(11, 44);
			this.rdo820.Name = "rdo820";
			this.rdo820.Size = new System.Drawing.Size(72, 16);
			this.rdo820.TabIndex = 3;
			this.rdo820.Text = "8 (0.20g)";
			this.rdo820.UseVisualStyleBackColor = true;
			this.rdo820.CheckedChanged += new System.EventHandler(this.OnCalcOutputData);
			// 
			// rdo715
			// 
			this.rdo715.AutoSize = true;
			this.rdo715.Location = new System.Drawing.Point(195, 21);
			this.rdo715.Name = "rdo715";
			this.rdo715.Size = new System.Drawing.Size(72, 16);
			this.rdo715.TabIndex = 2;
			this.rdo715.Text = "7 (0.15g)";
			this.rdo715.UseVisualStyleBackColor = true;
			this.rdo715.CheckedChanged += new System.EventHandler(this.OnCalcOutputData);
			// 
			// rdo710
			// 
			this.rdo710.AutoSize = true;
			this.rdo710.Location = new System.Drawing.Point(103, 21);
			this.rdo710.Name = "rdo710";
			this.rdo710.Size = new System.Drawing.Size(72, 16);
			this.rdo710.TabIndex = 1;
			this.rdo710.Text = "7 (0.10g)";
			this.rdo710.UseVisualStyleBackColor = true;
			this.rdo710.CheckedChanged += new System.EventHandler(this.OnCalcOutputData);
			// 
			// rdo605
			// 
			this.rdo605.AutoSize = true;
			this.rdo605.Checked = true;
			this.rdo605.Location = new System.Drawing.Point(11, 21);
			this.rdo605.Name = "rdo605";
			this.rdo605.Size = new System.Drawing.Size(72, 16);
			this.rdo605.TabIndex = 0;
			this.rdo605.TabStop = true;
			this.rdo605.Text = "6 (0.05g)";
			this.rdo605.UseVisualStyleBackColor = true;
			this.rdo605.CheckedChanged += new System.EventHandler(this.OnCalcOutputData);
			// 
			// grpSite
			// 
			this.grpSite.Controls.Add(this.rdoIV);
			this.grpSite.Controls.Add(this.rdoIII);
			this.grpSite.Controls.Add(this.rdoII);
			this.grpSite.Controls.Add(this.rdoI);
			this.grpSite.Location = new System.Drawing.Point(6, 123);
			this.grpSite.Name = "grpSite";
			this.grpSite.Size = new System.Drawing.Size(279, 45);
			this.grpSite.TabIndex = 4;
			this.grpSite.TabStop = false;
			this.grpSite.Text = "Site Type";
			// 
			// rdoIV
			// 
			this.rdoIV.AutoSize = true;
			this.rdoIV.Location = new System.Drawing.Point(219, 20);
			this.rdoIV.Name = "rdoIV";
			this.rdoIV.Size = new System.Drawing.Size(34, 16);
			this.rdoIV.TabIndex = 3;
			this.rdoIV.Text = "IV";
			this.rdoIV.UseVisualStyleBackColor = true;
			this.rdoIV.CheckedChanged += new System.EventHandler(this.OnCalcOutputData);
			// 
			// rdoIII
			// 
			this.rdoIII.AutoSize = true;
			this.rdoIII.Location = new System.Drawing.Point(149, 20);
			this.rdoIII.Name = "rdoIII";
			this.rdoIII.Size = new System.Drawing.Size(32, 16);
			this.rdoIII.TabIndex = 2;
			this.rdoIII.Text = "III";
			this.rdoIII.UseVisualStyleBackColor = true;
			this.rdoIII.CheckedChanged += new System.EventHandler(this.OnCalcOutputData);
			// 
			// rdoII
			// 
			this.rdoII.AutoSize = true;
			this.rdoII.Location = new System.Drawing.Point(80, 20);
			this.rdoII.Name = "rdoII";
			this.rdoII.Size = new System.Drawing.Size(29, 16);
			this.rdoII.TabIndex = 1;
			this.rdoII.Text = "II";
			this.rdoII.UseVisualStyleBackColor = true;
			this.rdoII.CheckedChanged += new System.EventHandler(this.OnCalcOutputData);
			// 
			// rdoI
			// 
			this.rdoI.AutoSize = true;
			this.rdoI.Checked = true;
			this.rdoI.Location = new System.Drawing.Point(11, 20);
			this.rdoI.Name = "rdoI";
			this.rdoI.Size = new System.Drawing.Size(26, 16);
			this.rdoI.TabIndex = 0;
			this.rdoI.TabStop = true;
			this.rdoI.Text = "I";
			this.rdoI.UseVisualStyleBackColor = true;
			this.rdoI.CheckedChanged += new System.EventHandler(this.OnCalcOutputData);
			// 
			// grpChar
			// 
			this.grpChar.Controls.Add(this.rdo45);
			this.grpChar.Controls.Add(this.rdo40);
			this.grpChar.Controls.Add(this.rdo35);
			this.grpChar.Location = new System.Drawing.Point(6, 72);
			this.grpChar.Name = "grpChar";
			this.grpChar.Size = new System.Drawing.Size(279, 45);
			this.grpChar.TabIndex = 2;
			this.grpChar.TabStop = false;
			this.grpChar.Text = "Characteristic Period of Zoning Map";
			// 
			// rdo45
			// 
			this.rdo45.AutoSize = true;
			this.rdo45.Location = new System.Drawing.Point(219, 21);
			this.rdo45.Name = "rdo45";
			this.rdo45.Size = new System.Drawing.Size(45, 16);
			this.rdo45.TabIndex = 2;
			this.rdo45.Text = "0.45";
			this.rdo45.UseVisualStyleBackColor = true;
			this.rdo45.CheckedChanged += new System.EventHandler(this.OnCalcOutputData);
			// 
			// rdo40
			// 
			this.rdo40.AutoSize = true;
			this.rdo40.Location = new System.Drawing.Point(116, 21);
			this.rdo40.Name = "rdo40";
			this.rdo40.Size = new System.Drawing.Size(39, 16);
			this.rdo40.TabIndex = 1;
			this.rdo40.Text = "0.4";
			this.rdo40.UseVisualStyleBackColor = true;
			this.rdo40.CheckedChanged += new System.EventHandler(this.OnCalcOutputData);
			// 
			// rdo35
			// 
			this.rdo35.AutoSize = true;
			this.rdo35.Checked = true;
			this.rdo35.Location = new System.Drawing.Point(11, 21);
			this.rdo35.Name = "rdo35";
			this.rdo35.Size = new System.Drawing.Size(45, 16);
			this.rdo35.TabIndex = 0;
			this.rdo35.TabStop = true;
			this.rdo35.Text = "0.35";
			this.rdo35.UseVisualStyleBackColor = true;
			this.rdo35.CheckedChanged += new System.EventHandler(this.OnCalcOutputData);
			// 
			// grpBridgeType
			// 
			this.grpBridgeType.Controls.Add(this.rdoD);
			this.grpBridgeType.Controls.Add(this.rdoC);
			this.grpBridgeType.Controls.Add(this.rdoB);
			this.grpBridgeType.Controls.Add(this.rdoA);
			this.grpBridgeType.Location = new System.Drawing.Point(6, 20);
			this.grpBridgeType.Name = "grpBridgeType";
			this.grpBridgeType.Size = new System.Drawing.Size(279, 45);
			this.grpBridgeType.TabIndex = 1;
			this.grpBridgeType.TabStop = false;
			this.grpBridgeType.Text = "Bridge Type";
			// 
			// rdoD
			// 
			this.rdoD.AutoSize = true;
			this.rdoD.Location = new System.Drawing.Point(219, 20);
			this.rdoD.Name = "rdoD";
			this.rdoD.Size = new System.Drawing.Size(31, 16);
			this.rdoD.TabIndex = 3;
			this.rdoD.Text = "D";
			this.rdoD.UseVisualStyleBackColor = true;
			this.rdoD.CheckedChanged += new System.EventHandler(this.OnCalcOutputData);
			// 
			// rdoC
			// 
			this.rdoC.AutoSize = true;
			this.rdoC.Location = new System.Drawing.Point(149, 20);
			this.rdoC.Name = "rdoC";
			this.rdoC.Size = new System.Drawing.Size(32, 16);
			this.rdoC.TabIndex = 2;
			this.rdoC.Text = "C";
			this.rdoC.UseVisualStyleBackColor = true;
			this.rdoC.CheckedChanged += new System.EventHandler(this.OnCalcOutputData);
			// 
			// rdoB
			// 
			this.rdoB.AutoSize = true;
			this.rdoB.Location = new System.Drawing.Point(80, 20);
			this.rdoB.Name = "rdoB";
			this.rdoB.Size = new System.Drawing.Size(31, 16);
			this.rdoB.TabIndex = 1;
			this.rdoB.Text = "B";
			this.rdoB.UseVisualStyleBackColor = true;
			this.rdoB.CheckedChanged += new System.EventHandler(this.OnCalcOutputData);
			// 
			// rdoA
			// 
			this.rdoA.AutoSize = true;
			this.rdoA.Checked = true;
			this.rdoA.Location = new System.Drawing.Point(11, 20);
			this.rdoA.Name = "rdoA";
			this.rdoA.Size = new System.Drawing.Size(31, 16);
			this.rdoA.TabIndex = 0;
			this.rdoA.TabStop = true;
			this.rdoA.Text = "A";
			this.rdoA.UseVisualStyleBackColor = true;
			this.rdoA.CheckedChanged += new System.EventHandler(this.OnCalcOutputData);
			// 
			// grpOutput
			// 
			this.grpOutput.Controls.Add(this.lblSmax);
			this.grpOutput.Controls.Add(this.lblEPA);
			this.grpOutput.Controls.Add(this.lblCd);
			this.grpOutput.Controls.Add(this.lblCs);
			this.grpOutput.Controls.Add(this.lblCi);
			this.grpOutput.Controls.Add(this.lblTg);
			this.grpOutput.Controls.Add(this.edtSmax);
			this.grpOutput.Controls.Add(this.edtEPA);
			this.grpOutput.Controls.Add(this.edtCd);
			this.grpOutput.Controls.Add(this.edtCs);
			this.grpOutput.Controls.Add(this.edtCi);
			this.grpOutput.Controls.Add(this.edtTg);
			this.grpOutput.Location = new System.Drawing.Point(302, 3);
			this.grpOutput.Name = "grpOutput";
			this.grpOutput.Size = new System.Drawing.Size(291, 192);
			this.grpOutput.TabIndex = 1;
			this.grpOutput.TabStop = false;
			this.grpOutput.Text = "Output";
			// 
			// lblSmax
			// 
			this.lblSmax.AutoSize = true;
			this.lblSmax.Location = new System.Drawing.Point(6, 165);
			this.lblSmax.Name = "lblSmax";
			this.lblSmax.Size = new System.Drawing.Size(197, 12);
			this.lblSmax.TabIndex = 11;
			this.lblSmax.Text = "Smax (=2.25xCixCsxCdxEPA) (g)";
			// 
			// lblEPA
			// 
			this.lblEPA.AutoSize = true;
			this.lblEPA.Location = new System.Drawing.Point(6, 137);
			this.lblEPA.Name = "lblEPA";
			this.lblEPA.Size = new System.Drawing.Size(50, 12);
			this.lblEPA.TabIndex = 10;
			this.lblEPA.Text = "EPA (g)";
			// 
			// lblCd
			// 
			this.lblCd.AutoSize = true;
			this.lblCd.Location = new System.Drawing.Point(6, 108);
			this.lblCd.Name = "lblCd";
			this.lblCd.Size = new System.Drawing.Size(187, 12);
			this.lblCd.TabIndex = 9;
			this.lblCd.Text = "Damping Modify Coeffcient (Cd)";
			// 
			// lblCs
			// 
			this.lblCs.AutoSize = true;
			this.lblCs.Location = new System.Drawing.Point(6, 80);
			this.lblCs.Name = "lblCs";
			this.lblCs.Size = new System.Drawing.Size(119, 12);
			this.lblCs.TabIndex = 8;
			this.lblCs.Text = "Site Coefficient (Cs)";
			// 
			// lblCi
			// 
			this.lblCi.AutoSize = true;
			this.lblCi.Location = new System.Drawing.Point(6, 52);
			this.lblCi.Name = "lblCi";
			this.lblCi.Size = new System.Drawing.Size(146, 12);
			this.lblCi.TabIndex = 7;
			this.lblCi.Text = "Important Coefficient (Ci)";
			// 
			// lblTg
			// 
			this.lblTg.AutoSize = true;
			this.lblTg.Location = new System.Drawing.Point(6, 25);
			this.lblTg.Name = "lblTg";
			this.lblTg.Size = new System.Drawing.Size(187, 12);
			this.lblTg.TabIndex = 6;
			this.lblTg.Text = "Characteristic Period (Tg) (sec)";
			// 
			// edtSmax
			// 
			this.edtSmax.Location = new System.Drawing.Point(205, 159);
			this.edtSmax.Name = "edtSmax";
			this.edtSmax.Size = new System.Drawing.Size(80, 21);
			this.edtSmax.TabIndex = 5;
			this.edtSmax.Text = "0";
			this.edtSmax.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.edtSmax.TransValue = false;
			this.edtSmax.UnitType = gdbAdapter.D_UNITSYS._NONE;
			this.edtSmax.UnitValue = 0D;
			this.edtSmax.valueTypeDouble = true;
			this.edtSmax.TextChanged += new System.EventHandler(this.OnChangeOutputData);
			// 
			// edtEPA
			// 
			this.edtEPA.Location = new System.Drawing.Point(205, 131);
			this.edtEPA.Name = "edtEPA";
			this.edtEPA.Size = new System.Drawing.Size(80, 21);
			this.edtEPA.TabIndex = 4;
			this.edtEPA.Text = "0";
			this.edtEPA.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.edtEPA.TransValue = false;
			this.edtEPA.UnitType = gdbAdapter.D_UNITSYS._NONE;
			this.edtEPA.UnitValue = 0D;
			this.edtEPA.valueTypeDouble = true;
			this.edtEPA.TextChanged += new System.EventHandler(this.OnChangeOutputData);
			// 
			// edtCd
			// 
			this.edtCd.Location = new System.Drawing.Point(205, 103);
			this.edtCd.Name = "edtCd";
			this.edtCd.Size = new System.Drawing.Size(80, 21);
			this.edtCd.TabIndex = 3;
			this.edtCd.Text = "0";
			this.edtCd.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.edtCd.TransValue = false;
			this.edtCd.UnitType = gdbAdapter.D_UNITSYS._NONE;
			this.edtCd.UnitValue = 0D;
			this.edtCd.valueTypeDouble = true;
			this.edtCd.TextChanged += new System.EventHandler(this.OnChangeOutputData);
			// 
			// edtCs
			// 
			this.edtCs.Location = new System.Drawing.Point(205, 75);
			this.edtCs.Name = "edtCs";
			this.edtCs.Size = new System.Drawing.Size(80, 21);
			this.edtCs.TabIndex = 2;
			this.edtCs.Text = "0";
			this.edtCs.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.edtCs.TransValue = false;
			this.edtCs.UnitType = gdbAdapter.D_UNITSYS._NONE;
			this.edtCs.UnitValue = 0D;
			this.edtCs.valueTypeDouble = true;
			this.edtCs.TextChanged += new System.EventHandler(this.OnChangeOutputData);
			// 
			// edtCi
			// 
			this.edtCi.Location = new System.Drawing.Point(205, 47);
			this.edtCi.Name = "edtCi";
			this.edtCi.Size = new System.Drawing.Size(80, 21);
			this.edtCi.TabIndex = 1;
			this.edtCi.Text = "0";
			this.edtCi.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.edtCi.TransValue = false;
			this.edtCi.UnitType = gdbAdapter.D_UNITSYS._NONE;
			this.edtCi.UnitValue = 0D;
			this.edtCi.valueTypeDouble = true;
			this.edtCi.TextChanged += new System.EventHandler(this.OnChangeOutputData);
			// 
			// edtTg
			// 
			this.edtTg.Location = new System.Drawing.Point(205, 20);
			this.edtTg.Name = "edtTg";
			this.edtTg.Size = new System.Drawing.Size(80, 21);
			this.edtTg.TabIndex = 0;
			this.edtTg.Text = "0";
			this.edtTg.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.edtTg.TransValue = false;
			this.edtTg.UnitType = gdbAdapter.D_UNITSYS._NONE;
			this.edtTg.UnitValue = 0D;
			this.edtTg.valueTypeDouble = true;
			this.edtTg.TextChanged += new System.EventHandler(this.OnChangeOutputData);
			// 
			// edtPeriod
			// 
			this.edtPeriod.Location = new System.Drawing.Point(507, 202);
			this.edtPeriod.Name = "edtPeriod";
			this.edtPeriod.Size = new System.Drawing.Size(80, 21);
			this.edtPeriod.TabIndex = 2;
			this.edtPeriod.Text = "0";
			this.edtPeriod.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.edtPeriod.TransValue = false;
			this.edtPeriod.UnitType = gdbAdapter.D_UNITSYS._NONE;
			this.edtPeriod.UnitValue = 0D;
			this.edtPeriod.valueTypeDouble = true;
			this.edtPeriod.TextChanged += new System.EventHandler(this.OnChangeOutputData);
			// 
			// lblPeriod
			// 
			this.lblPeriod.AutoSize = true;
			this.lblPeriod.Location = new System.Drawing.Point(308, 207);
			this.lblPeriod.Name = "lblPeriod";
			this.lblPeriod.Size = new System.Drawing.Size(191, 12);
			this.lblPeriod.TabIndex = 3;
			this.lblPeriod.Text = "Structure Maximum Period (sec)";
			// 
			// CHN_JTG_2008
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.lblPeriod);
			this.Controls.Add(this.edtPeriod);
			this.Controls.Add(this.grpOutput);
			this.Controls.Add(this.grpInput);
			this.Name = "CHN_JTG_2008";
			this.Size = new System.Drawing.Size(598, 428);
			this.Load += new System.EventHandler(this.OnLoadForm);
			this.grpInput.ResumeLayout(false);
			this.grpInput.PerformLayout();
			this.grpRatio.ResumeLayout(false);
			this.grpRatio.PerformLayout();
			this.grpCriterion.ResumeLayout(false);
			this.grpCriterion.PerformLayout();
			this.grpSeis.ResumeLayout(false);
			this.grpSeis.PerformLayout();
			this.grpSite.ResumeLayout(false);
			this.grpSite.PerformLayout();
			this.grpChar.ResumeLayout(false);
			this.grpChar.PerformLayout();
			this.grpBridgeType.ResumeLayout(false);
			this.grpBridgeType.PerformLayout();
			this.grpOutput.ResumeLayout(false);
			this.grpOutput.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		public CHN_JTG_2008()
		{
			//
			// Windows Form 디자이너 지원에 필요합니다.
			//
			InitializeComponent();

			// Runs after InitializeComponent because it overwrites the designer captions.
			ApplyLanguage();
		}


		#region Language

		protected void ApplyLanguage()
		{
				// The intensity, site, type and criterion radio buttons, lblSmax and lblEPA are
				// not set here and keep their designer text.
				grpInput.Text = TM._LS("Input", "IDS_DYNA_SPECTRUM_CHN_JTG2008_INPUT");
				rdoSoil.Text = TM._LS("Soil", "IDS_DYNA_SPECTRUM_CHN_JTG2008_SOIL");
				rdoBedRock.Text = TM._LS("Bed Rock", "IDS_DYNA_SPECTRUM_CHN_JTG2008_BED_ROCK");
				chkVertical.Text = TM._LS("Vertical Spectrum Ratio (R)", "IDS_DYNA_SPECTRUM_CHN_JTG2008_VERTICAL");
				label1.Text = TM._LS("(Express or 1st Class Highway)", "IDS_DYNA_SPECTRUM_CHN_JTG2008_HIGH");
				chkLarge.Text = TM._LS("Large or Super Large Bridge", "IDS_DYNA_SPECTRUM_CHN_JTG2008_LARGE");
				lblDamping.Text = TM._LS("Damping Ratio", "IDS_DYNA_SPECTRUM_DAMP");
				grpCriterion.Text = TM._LS("Seismic Criterion", "IDS_DYNA_SPECTRUM_CHN_JTG2008_CRITERION");
				grpSeis.Text = TM._LS("Seicmic Fortification Intensity", "IDS_DYNA_SPECTRUM_SEIS");
				grpSite.Text = TM._LS("Site Type", "IDS_DYNA_SPECTRUM_CHN_JTG2008_SITE");
				grpChar.Text = TM._LS("Characteristic Period of Zoning Map", "IDS_DYNA_SPECTRUM_CHN_JTG2008_CHAR");
				grpBridgeType.Text = TM._LS("Bridge Type", "IDS_DYNA_SPECTRUM_CHN_JTG2008_BRIDGETYPE");
				grpOutput.Text = TM._LS("Output", "IDS_DYNA_SPECTRUM_CHN_JTG2008_OUTPUT");
				lblCd.Text = TM._LS("Damping Modify Coeffcient (Cd)", "IDS_DYNA_SPECTRUM_CHN_JTG2008_CD");
				lblCs.Text = TM._LS("Site Coefficient (Cs)", "IDS_DYNA_SPECTRUM_CHN_CS");
				lblCi.Text = TM._LS("Important Coefficient (Ci)", "IDS_DYNA_SPECTRUM_CHN_CI");
				lblTg.Text = TM._LS("Characteristic Period (Tg) (sec)", "IDS_DYNA_SPECTRUM_CHN_JTG2008_TG");
				lblPeriod.Text = TM._LS("Structure Maximum Period (sec)", "IDS_DYNA_SPECTRUM_CHN_JTG2008_PERIOD");
		}
		#endregion

		#region// 컨트롤 초기화
		/// <summary>
		/// Called from OnLoadForm, not the constructor, and marks every UnitText box as unitless.
		/// </summary>
		private void InitCtrls()
		{
			edtDamping.SetUnitType(gdbAdapter.D_UNITSYS._NONE);

			edtTg.SetUnitType(gdbAdapter.D_UNITSYS._NONE);
			edtCi.SetUnitType(gdbAdapter.D_UNITSYS._NONE);
			edtCs.SetUnitType(gdbAdapter.D_UNITSYS._NONE);
			edtCd.SetUnitType(gdbAdapter.D_UNITSYS._NONE);
			edtEPA.SetUnitType(gdbAdapter.D_UNITSYS._NONE);
			edtSmax.SetUnitType(gdbAdapter.D_UNITSYS._NONE);

			edtPeriod.SetUnitType(gdbAdapter.D_UNITSYS._NONE);
		}
		#endregion

		#region// edit 박스에 입력된 값 읽어오기
		/// <summary>
		/// Reads nothing and returns true, so MakeSpectrumData takes its values straight from the
		/// boxes through GetValue.
		/// </summary>
		private bool SetValue()
		{
			return true;
		}
		#endregion

		#region// 가속도 응답 스펙트럼 
		/// <summary>
		/// Clears both lists, then returns false after a message box if the maximum period is not
		/// positive. Otherwise it fills 101 evenly spaced samples from 0 to the maximum period,
		/// plus exact corner points, and sets funcName. funcDesc is left unchanged.
		/// </summary>
		public bool MakeSpectrumData(	ref string funcName,
										ref string funcDesc,
										ref List<double> period,
										ref List<double> accel)
		{
			SetValue();	// edit 박스값 갱신.

			period.Clear();
			accel.Clear();

			double dPMin = 0;
			double dPMax = edtPeriod.GetValue();
			if (dPMax <= 0)
			{
				MessageBox.Show(string.Format("{0} > 0", lblPeriod.Text), DBAdapter.GetProductName()); return false;
			}

			int nDiv = 100;
			// dInc is the sample step and dBase = dInc/100 is a margin used for corner detection.
			// For example, a maximum period of 2 gives dInc 0.02 and dBase 0.0002.
			double dInc = (dPMax - dPMin) / nDiv;
			double dBase = (dInc) / nDiv;

			double Sa = edtSmax.GetValue();
			double dy = 0;
			double Tp = edtTg.GetValue();
			
			//// 수직 응답 스펙트럼
			if (chkVertical.Checked)
			{
				// 기반암 위치
				if (rdoBedRock.Checked)
				{
					for (int i = 0; i <= nDiv; i++)
					{
						double dX = dPMin + dInc * i;

						// Vertical bedrock is the horizontal shape times 0.65: a linear rise from
						// 0.45 at T=0 to 1.0 at T=0.1 (5.5·0.1+0.45), a plateau up to Tp, then a
						// Tp/T decay.
						if (dX >= 0 && dX < 0.1) { dy = (5.5 * dX + 0.45) * 0.65; }
						else if (dX >= 0.1 && dX < Tp) { dy = 0.65; }
						else { dy = (Tp / dX) * 0.65; }

						// When a sample falls inside (corner+dBase, corner+dInc−dBase), the exact
						// corner is inserted first so the kink is kept. With Tp=0.35 and
						// dInc=0.02, dX=0.36 lies in (0.3502, 0.3698), so (0.35, Sa·0.65) goes in
						// before 0.36. A sample landing within dBase of a corner adds no extra
						// point.
						if (dX > 0.1 + dBase && dX < 0.1 + dInc - dBase) { period.Add(0.1); accel.Add(Sa * 0.65); }
						if (dX > Tp + dBase && dX < Tp + dInc - dBase) { period.Add(Tp); accel.Add(Sa * 0.65); }

						period.Add(dX);
						accel.Add(Sa * dy);
					}	// 스펙트럼 생성 for문 종료.
				}
				// 토사층 위치
				else
				{
					if (Tp < 0.3)
					{
						for (int i = 0; i <= nDiv; i++)
						{
							double dX = dPMin + dInc * i;

							if (dX >= 0 && dX < 0.1) { dy = (5.5 * dX + 0.45) * 1.0; }
							else if (dX >= 0.1 && dX < Tp) { dy = 1.0 * (1.0 - 2.5 * (dX - 0.1)); }
							else if (dX >= Tp && dX < 0.3) { dy = (Tp / dX) * (1.0 - 2.5 * (dX - 0.1)); }
							else { dy = (Tp / dX) * 0.5; }

							if (dX > 0.1 + dBase && dX < 0.1 + dInc - dBase) { period.Add(0.1); accel.Add(Sa); }
							// Each corner value is the curve expression evaluated exactly at that
							// corner.
							if (dX > Tp + dBase && dX < Tp + dInc - dBase) { period.Add(Tp); accel.Add(Sa * (1.0 - 2.5 * (Tp - 0.1))); }
							if (dX > 0.3 + dBase && dX < 0.3 + dInc - dBase) { period.Add(0.3); accel.Add(Sa * (Tp / 0.3) * 0.5); }

							period.Add(dX);
							accel.Add(Sa * dy);
						}	// 스펙트럼 생성 for문 종료.
					}
					else
					{
						for (int i = 0; i <= nDiv; i++)
						{
							double dX = dPMin + dInc * i;

							if (dX >= 0 && dX < 0.1) { dy = (5.5 * dX + 0.45) * 1.0; }
							else if (dX >= 0.1 && dX < 0.3) { dy = 1.0 * (1.0 - 2.5 * (dX - 0.1)); }
							else if (dX >= 0.3 && dX < Tp) { dy = 0.5; }
							else { dy = (Tp / dX) * 0.5; }

							if (dX > 0.1 + dBase && dX < 0.1 + dInc - dBase) { period.Add(0.1); accel.Add(Sa); }
							if (dX > 0.3 + dBase && dX < 0.3 + dInc - dBase) { period.Add(0.3); accel.Add(Sa * 0.5); }
							if (dX > Tp + dBase && dX < Tp + dInc - dBase) { period.Add(Tp); accel.Add(Sa * 0.5); }

							period.Add(dX);
							accel.Add(Sa * dy);
						}	// 스펙트럼 생성 for문 종료.
					}
				}

				funcName = "China(JTG/T B02-01-2008)-Vertical";
			}
			
			//// 수평 응답 스펙트럼
			else
			{
				// Horizontal spectrum with the same rise, plateau and decay as bedrock, but
				// unscaled.
				for (int i = 0; i <= nDiv; i++)
				{
					double dX = dPMin + dInc * i;

					if (dX >= 0 && dX < 0.1)
					{
						dy = (5.5 * dX + 0.45);
					}
					else if (dX >= 0.1 && dX < Tp)
					{
						dy = 1.0;
					}
					else
					{
						dy = (Tp / dX);
					}

					if (dX > 0.1 + dBase && dX < 0.1 + dInc - dBase) { period.Add(0.1); accel.Add(Sa); }
					if (dX > Tp + dBase && dX < Tp + dInc - dBase) { period.Add(Tp); accel.Add(Sa); }

					period.Add(dX);
					accel.Add(Sa * dy);
				}	// 스펙트럼 생성 for문 종료.

				funcName = "China(JTG/T B02-01-2008)";
			}
			return true;
		}
		#endregion

		#region// 이벤트 핸들러
		private void OnLoadForm(object sender, System.EventArgs e)
		{
			InitCtrls();

			rdoBedRock.Enabled = rdoSoil.Enabled = chkVertical.Checked;
		}

		/// <summary>
		/// Rebuilds every output from the radio states alone, whichever control fired. A radio
		/// switch raises CheckedChanged on both buttons, so this runs twice with the same result.
		/// </summary>
		private void OnCalcOutputData(object sender, System.EventArgs e)
		{
			double dTg = 0.0;
			// Tg table: the row is the zoning period and the column is the site class. For
			// example, 0.4 with site III gives 0.55.
			if (rdo35.Checked)
			{
				if (rdoI.Checked)		dTg = 0.25;
				else if (rdoII.Checked)	dTg = 0.35;
				else if (rdoIII.Checked)dTg = 0.45;
				else					dTg = 0.65;
			}
			else if (rdo40.Checked)
			{
				if (rdoI.Checked)		dTg = 0.3;
				else if (rdoII.Checked)	dTg = 0.4;
				else if (rdoIII.Checked)dTg = 0.55;
				else					dTg = 0.75;
			}
			else
			{
				if (rdoI.Checked)		dTg = 0.35;
				else if (rdoII.Checked)	dTg = 0.45;
				else if (rdoIII.Checked)dTg = 0.65;
				else					dTg = 0.9;
			}
			edtTg.SetValue(dTg);

			double dCi = 0;

			// Ci depends on bridge type and criterion; type B also depends on chkLarge. Type D
			// under E2 gives 0, and the Smax step leaves Ci out for exactly that case.
			if (rdoA.Checked)
			{
				dCi = rdoE1.Checked ? 1.0 : 1.7;
			}
			else if (rdoB.Checked)
			{
				if (rdoE1.Checked)
				{
					dCi = chkLarge.Checked ? 0.5 : 0.43;
				}
				else
				{
					dCi = chkLarge.Checked ? 1.7 : 1.3;
				}
			}
			else if (rdoC.Checked)
			{
				dCi = rdoE1.Checked ? 0.34 : 1.0;
			}
			else// 'D'
			{
				dCi = rdoE1.Checked ? 0.23 : 0.0;
			}

			edtCi.SetValue(dCi);

			double dCs = 0.0;

			// Cs by site class, then intensity. The final else in each branch is 9 (0.40g), and
			// site II is 1.0 at every intensity.
			if (rdoI.Checked)
			{
				if (rdo605.Checked)
					dCs = 1.2;
				else if (rdo710.Checked)
					dCs = 1.0;
				else if (rdo715.Checked)
					dCs = 0.9;
				else if (rdo820.Checked)
					dCs = 0.9;
				else if (rdo830.Checked)
					dCs = 0.9;
				else
					dCs = 0.9;
			}
			else if (rdoII.Checked)
			{
				if (rdo605.Checked)
					dCs = 1.0;
				else if (rdo710.Checked)
					dCs = 1.0;
				else if (rdo715.Checked)
					dCs = 1.0;
				else if (rdo820.Checked)
					dCs = 1.0;
				else if (rdo830.Checked)
					dCs = 1.0;
				else
					dCs = 1.0;
			}
			else if (rdoIII.Checked)
			{
				if (rdo605.Checked)
					dCs = 1.1;
				else if (rdo710.Checked)
					dCs = 1.3;
				else if (rdo715.Checked)
					dCs = 1.2;
				else if (rdo820.Checked)
					dCs = 1.2;
				else if (rdo830.Checked)
					dCs = 1.0;
				else
					dCs = 1.0;
			}
			else
			{
				if (rdo605.Checked)
					dCs = 1.2;
				else if (rdo710.Checked)
					dCs = 1.4;
				else if (rdo715.Checked)
					dCs = 1.3;
				else if (rdo820.Checked)
					dCs = 1.3;
				else if (rdo830.Checked)
					dCs = 1.0;
				else
					dCs = 0.9;
			}
			edtCs.SetValue(dCs);

			double dCd = 0.0;
			double dDamping = edtDamping.GetValue();

			// Cd = 1 + (0.05−ξ)/(0.06+1.7ξ), floored at 0.55. ξ=0 gives 1.833, ξ=0.1 gives 0.783,
			// and ξ=0.5 gives 0.505, which is raised to 0.55.
			dCd = 1 + (0.05 - dDamping) / (0.06 + 1.7 * dDamping);
			if (dCd < 0.55) dCd = 0.55;

			edtCd.SetValue(dCd);

			double dEPA = 0.0;

			if (rdo605.Checked)		dEPA = 0.05;
			else if (rdo710.Checked)dEPA = 0.10;
			else if (rdo715.Checked)dEPA = 0.15;
			else if (rdo820.Checked)dEPA = 0.20;
			else if (rdo830.Checked)dEPA = 0.30;
			else					dEPA = 0.40;

			edtEPA.SetValue(dEPA);

			double dSmax = 0.0;

			// Worked case: type A, E1, site I, intensity 6, damping 0.05 gives
			// 2.25·1.0·1.2·1.0·0.05 = 0.135.
			if (rdoD.Checked && rdoE2.Checked)	dSmax = 2.25 * dCs * dCd * dEPA;
			else				dSmax = 2.25 * dCi * dCs * dCd * dEPA;

			edtSmax.SetValue(dSmax);

		}

		private void OnClickVertAccSpec(object sender, System.EventArgs e)
		{
			// Bed rock and soil apply only to the vertical spectrum, so they are enabled only when
			// it is checked. They have no handler because only MakeSpectrumData reads them.
			rdoBedRock.Enabled = rdoSoil.Enabled = chkVertical.Checked;
		}

		/// <summary>
		/// Uses the same Cd formula and 0.55 floor as OnCalcOutputData, then passes to
		/// OnChangeOutputData so Smax follows the new Cd.
		/// </summary>
		private void OnChangeInputData(object sender, System.EventArgs e)
		{
			double dDamping = edtDamping.GetValue();

			double s=1+(0.05-dDamping)/(0.06+1.7*dDamping);
			if (s < 0.55) s = 0.55;
			edtCd.SetValue(s);
			
			OnChangeOutputData(sender, e);
		}

		/// <summary>
		/// Rebuilds Smax from whatever the Ci, Cs, Cd and EPA boxes hold, so hand edits to those
		/// boxes carry into Smax. The D/E2 rule matches OnCalcOutputData.
		/// </summary>
		private void OnChangeOutputData(object sender, System.EventArgs e)
		{
			double dCi = edtCi.GetValue();
			double dCs = edtCs.GetValue();
			double dCd = edtCd.GetValue();
			double dEPA = edtEPA.GetValue();

			double dSmax = 0;

			if (rdoD.Checked && rdoE2.Checked)
				dSmax = 2.25 * dCs * dCd * dEPA;
			else
				dSmax = 2.25 * dCi * dCs * dCd * dEPA;

			edtSmax.SetValue(dSmax);
		}

		#endregion

		#region// 윈도우 이벤트 핸들러
		protected override void OnHandleCreated(EventArgs e)
		{
			// Attach and detach are paired with handle creation and destruction, so the control is
			// registered only while its window exists.
			TM.INSTANCE.LangAttach(this);
			base.OnHandleCreated(e);
		}

		protected override void OnHandleDestroyed(EventArgs e)
		{
			TM.INSTANCE.LangDetach(this);
			base.OnHandleDestroyed(e);
		}

		void ObserverLanguage.LangUpdate()
		{
			ApplyLanguage();
		}
		#endregion
	}
}
