/*
 * Builds a seismic design response spectrum from radio-button choices for near-source category,
 * intensity, site class and earthquake effect, plus typed-in Tg, damping ratio and maximum period.
 * Each radio button's CheckedChanged runs OnCalculateTg, which looks Tg up with GetTg and writes
 * it into edtTg, where the user may still overwrite it. MakeSpectrumData calls SetValue to fill
 * the four coefficient fields, then samples the curve into the caller's lists and builds a
 * description string. While its window handle exists, the control is attached to TM.INSTANCE so
 * captions are reapplied through LangUpdate.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
namespace TortaBex
{
    public partial class CHN_GB50011 : UserControl, GTS2D_adp.ObserverLanguage
    {
        /// <summary>
        /// Coefficients written by SetValue and read by MakeSpectrumData, so SetValue has to run
        /// before the curve is sampled; they keep their old values between calls.
        /// </summary>
        double _gamma;
        double _eta1;
        double _eta2;
        double _alphaMax;
        protected override void Dispose(bool disposing)
        {
            // Contained components are released only on an explicit Dispose, not from the
            // finalizer path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region 디자인 코드
        /// <summary> 
        /// Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.grpEarth = new System.Windows.Forms.GroupBox();
            this.rdoScarce = new System.Windows.Forms.RadioButton();
            this.rdoFreq = new System.Windows.Forms.RadioButton();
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
            this.grpDiv = new System.Windows.Forms.GroupBox();
            this.rdo3 = new System.Windows.Forms.RadioButton();
            this.rdo2 = new System.Windows.Forms.RadioButton();
            this.rdo1 = new System.Windows.Forms.RadioButton();
            this.lblMaxPeriod = new System.Windows.Forms.Label();
            this.edtTg = new GTS2D_adp.UnitText(this.components);
            this.lblTg = new System.Windows.Forms.Label();
            this.lblDamp = new System.Windows.Forms.Label();
            this.edtDamp = new GTS2D_adp.UnitText(this.components);
            this.edtMaxPeriod = new GTS2D_adp.UnitText(this.components);
            this.grpEarth.SuspendLayout();
            this.grpSeis.SuspendLayout();
            this.grpSite.SuspendLayout();
            this.grpDiv.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpEarth
            // 
            this.grpEarth.Controls.Add(this.rdoScarce);
            this.grpEarth.Controls.Add(this.rdoFreq);
            this.grpEarth.Location = new System.Drawing.Point(5, 177);
            this.grpEarth.Name = "grpEarth";
            this.grpEarth.Size = new System.Drawing.Size(279, 45);
            this.grpEarth.TabIndex = 3;
            this.grpEarth.TabStop = false;
            this.grpEarth.Text = "Earthquake Effect";
            // 
            // rdoScarce
            // 
            this.rdoScarce.AutoSize = true;
            this.rdoScarce.Location = new System.Drawing.Point(168, 20);
            this.rdoScarce.Name = "rdoScarce";
            this.rdoScarce.Size = new System.Drawing.Size(63, 16);
            this.rdoScarce.TabIndex = 1;
            this.rdoScarce.Text = "Scarce";
            this.rdoScarce.UseVisualStyleBackColor = true;
            this.rdoScarce.CheckedChanged += new System.EventHandler(this.OnCalculateTg);
            // 
            // rdoFreq
            // 
            this.rdoFreq.AutoSize = true;
            this.rdoFreq.Checked = true;
            this.rdoFreq.Location = new System.Drawing.Point(47, 20);
            this.rdoFreq.Name = "rdoFreq";
            this.rdoFreq.Size = new System.Drawing.Size(72, 16);
            this.rdoFreq.TabIndex = 0;
            this.rdoFreq.TabStop = true;
            this.rdoFreq.Text = "Frequent";
            this.rdoFreq.UseVisualStyleBackColor = true;
            this.rdoFreq.CheckedChanged += new System.EventHandler(this.OnCalculateTg);
            // 
            // grpSeis
            // 
            this.grpSeis.Controls.Add(this.rdo940);
            this.grpSeis.Controls.Add(this.rdo830);
            this.grpSeis.Controls.Add(this.rdo820);
            this.grpSeis.Controls.Add(this.rdo715);
            this.grpSeis.Controls.Add(this.rdo710);
            this.grpSeis.Controls.Add(this.rdo605);
            this.grpSeis.Location = new System.Drawing.Point(5, 54);
            this.grpSeis.Name = "grpSeis";
            this.grpSeis.Size = new System.Drawing.Size(279, 66);
            this.grpSeis.TabIndex = 1;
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
            this.rdo940.CheckedChanged += new System.EventHandler(this.OnCalculateTg);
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
            this.rdo830.CheckedChanged += new System.EventHandler(this.OnCalculateTg);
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
            this.rdo820.CheckedChanged += new System.EventHandler(this.OnCalculateTg);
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
            this.rdo715.CheckedChanged += new System.EventHandler(this.OnCalculateTg);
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
            this.rdo710.CheckedChanged += new System.EventHandler(this.OnCalculateTg);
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
            this.rdo605.CheckedChanged += new System.EventHandler(this.OnCalculateTg);
            // 
            // grpSite
            // 
            this.grpSite.Controls.Add(this.rdoIV);
            this.grpSite.Controls.Add(this.rdoIII);
            this.grpSite.Controls.Add(this.rdoII);
            this.grpSite.Controls.Add(this.rdoI);
            this.grpSite.Location = new System.Drawing.Point(5, 126);
            this.grpSite.Name = "grpSite";
            this.grpSite.Size = new System.Drawing.Size(279, 45);
            this.grpSite.TabIndex = 2;
            this.grpSite.TabStop = false;
            this.grpSite.Text = "Site Class";
            // 
            // rdoIV
            // 
            this.rdoIV.AutoSize = true;
            this.rdoIV.Location = new System.Drawing.Point(218, 20);
            this.rdoIV.Name = "rdoIV";
            this.rdoIV.Size = new System.Drawing.Size(34, 16);
            this.rdoIV.TabIndex = 3;
            this.rdoIV.Text = "IV";
            this.rdoIV.UseVisualStyleBackColor = true;
            this.rdoIV.CheckedChanged += new System.EventHandler(this.OnCalculateTg);
            // 
            // rdoIII
            // 
            this.rdoIII.AutoSize = true;
            this.rdoIII.Location = new System.Drawing.Point(151, 20);
            this.rdoIII.Name = "rdoIII";
            this.rdoIII.Size = new System.Drawing.Size(32, 16);
            this.rdoIII.TabIndex = 2;
            this.rdoIII.Text = "III";
            this.rdoIII.UseVisualStyleBackColor = true;
            this.rdoIII.CheckedChanged += new System.EventHandler(this.OnCalculateTg);
            // 
            // rdoII
            // 
            this.rdoII.AutoSize = true;
            this.rdoII.Location = new System.Drawing.Point(87, 20);
            this.rdoII.Name = "rdoII";
            this.rdoII.Size = new System.Drawing.Size(29, 16);
            this.rdoII.TabIndex = 1;
            this.rdoII.Text = "II";
            this.rdoII.UseVisualStyleBackColor = true;
            this.rdoII.CheckedChanged += new System.EventHandler(this.OnCalculateTg);
            // 
            // rdoI
            // 
            this.rdoI.AutoSize = true;
            this.rdoI.Checked = true;
            this.rdoI.Location = new System.Drawing.Point(26, 20);
            this.rdoI.Name = "rdoI";
            this.rdoI.Size = new System.Drawing.Size(26, 16);
            this.rdoI.TabIndex = 0;
            this.rdoI.TabStop = true;
            this.rdoI.Text = "I";
            this.rdoI.UseVisualStyleBackColor = true;
            this.rdoI.CheckedChanged += new System.EventHandler(this.OnCalculateTg);
            // 
            // grpDiv
            // 
            this.grpDiv.Controls.Add(this.rdo3);
            this.grpDiv.Controls.Add(this.rdo2);
            this.grpDiv.Controls.Add(this.rdo1);
            this.grpDiv.Location = new System.Drawing.Point(5, 3);
            this.grpDiv.Name = "grpDiv";
            this.grpDiv.Size = new System.Drawing.Size(279, 45);
            this.grpDiv.TabIndex = 0;
            this.grpDiv.TabStop = false;
            this.grpDiv.Text = "Near Source Category";
            // 
            // rdo3
            // 
            this.rdo3.AutoSize = true;
            this.rdo3.Location = new System.Drawing.Point(218, 19);
            this.rdo3.Name = "rdo3";
            this.rdo3.Size = new System.Drawing.Size(29, 16);
            this.rdo3.TabIndex = 2;
            this.rdo3.Text = "3";
            this.rdo3.UseVisualStyleBackColor = true;
            this.rdo3.CheckedChanged += new System.EventHandler(this.OnCalculateTg);
            // 
            // rdo2
            // 
            this.rdo2.AutoSize = true;
            this.rdo2.Location = new System.Drawing.Point(122, 19);
            this.rdo2.Name = "rdo2";
            this.rdo2.Size = new System.Drawing.Size(29, 16);
            this.rdo2.TabIndex = 1;
            this.rdo2.Text = "2";
            this.rdo2.UseVisualStyleBackColor = true;
            this.rdo2.CheckedChanged += new System.EventHandler(this.OnCalculateTg);
            // 
            // rdo1
            // 
            this.rdo1.AutoSize = true;
            this.rdo1.Checked = true;
            this.rdo1.Location = new System.Drawing.Point(26, 19);
            this.rdo1.Name = "rdo1";
            this.rdo1.Size = new System.Drawing.Size(29, 16);
            this.rdo1.TabIndex = 0;
            this.rdo1.TabStop = true;
            this.rdo1.Text = "1";
            this.rdo1.UseVisualStyleBackColor = true;
            this.rdo1.CheckedChanged += new System.EventHandler(this.OnCalculateTg);
            // 
            // lblMaxPeriod
            // 
            this.lblMaxPeriod.AutoSize = true;
            this.lblMaxPeriod.Location = new System.Drawing.Point(6, 289);
            this.lblMaxPeriod.Name = "lblMaxPeriod";
            this.lblMaxPeriod.Size = new System.Drawing.Size(137, 12);
            this.lblMaxPeriod.TabIndex = 8;
            this.lblMaxPeriod.Text = "Maximum Period (sec)";
            // 
            // edtTg
            // 
            ((GTS2D_adp.UnitText)(this.edtTg)).Location = new System.Drawing.Point(184, 231);
            this.edtTg.Name = "edtTg";
            this.edtTg.Size = new System.Drawing.Size(100, 21);
            this.edtTg.TabIndex = 5;
            ((GTS2D_adp.UnitText)(this.edtTg)).Text = "0.25";
            this.edtTg.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edtTg.TransValue = false;
            this.edtTg.UnitType = gdbAdapter.D_UNITSYS._NONE;
            this.edtTg.UnitValue = 0.25;
            this.edtTg.valueTypeDouble = true;
            // 
            // lblTg
            // 
            this.lblTg.Location = new System.Drawing.Point(6, 231);
            this.lblTg.Name = "lblTg";
            this.lblTg.Size = new System.Drawing.Size(172, 35);
            this.lblTg.TabIndex = 4;
            this.lblTg.Text = "Design Characteristic Period of Ground Motion (Tg)";
            // 
            // lblDamp
            // 
            this.lblDamp.AutoSize = true;
            this.lblDamp.Location = new System.Drawing.Point(6, 262);
            this.lblDamp.Name = "lblDamp";
            this.lblDamp.Size = new System.Drawing.Size(87, 12);
            this.lblDamp.TabIndex = 6;
            this.lblDamp.Text = "Damping Ratio";
            // 
            // edtDamp
            // 
            ((GTS2D_adp.UnitText)(this.edtDamp)).Location = new System.Drawing.Point(184, 258);
            this.edtDamp.Name = "edtDamp";
            this.edtDamp.Size = new System.Drawing.Size(100, 21);
            this.edtDamp.TabIndex = 7;
            ((GTS2D_adp.UnitText)(this.edtDamp)).Text = "0.05";
            this.edtDamp.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edtDamp.TransValue = false;
            this.edtDamp.UnitType = gdbAdapter.D_UNITSYS._NONE;
            this.edtDamp.UnitValue = 0.05;
            this.edtDamp.valueTypeDouble = true;
            // 
            // edtMaxPeriod
            // 
            ((GTS2D_adp.UnitText)(this.edtMaxPeriod)).Location = new System.Drawing.Point(184, 285);
            this.edtMaxPeriod.Name = "edtMaxPeriod";
            this.edtMaxPeriod.Size = new System.Drawing.Size(100, 21);
            this.edtMaxPeriod.TabIndex = 9;
            ((GTS2D_adp.UnitText)(this.edtMaxPeriod)).Text = "0.05";
            this.edtMaxPeriod.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edtMaxPeriod.TransValue = false;
            this.edtMaxPeriod.UnitType = gdbAdapter.D_UNITSYS._NONE;
            this.edtMaxPeriod.UnitValue = 6;
            this.edtMaxPeriod.valueTypeDouble = true;
            // 
            // CHN_GB50011
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.edtMaxPeriod);
            this.Controls.Add(this.lblDamp);
            this.Controls.Add(this.edtDamp);
            this.Controls.Add(this.lblMaxPeriod);
            this.Controls.Add(this.edtTg);
            this.Controls.Add(this.lblTg);
            this.Controls.Add(this.grpEarth);
            this.Controls.Add(this.grpSeis);
            this.Controls.Add(this.grpSite);
            this.Controls.Add(this.grpDiv);
            this.Name = "CHN_GB50011";
            this.Size = new System.Drawing.Size(290, 314);
            this.Load += new System.EventHandler(this.OnLoadForm);
            this.grpEarth.ResumeLayout(false);
            this.grpEarth.PerformLayout();
            this.grpSeis.ResumeLayout(false);
            this.grpSeis.PerformLayout();
            this.grpSite.ResumeLayout(false);
            this.grpSite.PerformLayout();
            this.grpDiv.ResumeLayout(false);
            this.grpDiv.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox grpEarth;
        private System.Windows.Forms.RadioButton rdoScarce;
        private System.Windows.Forms.RadioButton rdoFreq;
        private System.Windows.Forms.GroupBox grpSeis;
        private System.Windows.Forms.RadioButton rdo940;
        private System.Windows.Forms.RadioButton rdo830;
        private System.Windows.Forms.RadioButton rdo820;
        private System.Windows.Forms.RadioButton rdo715;
        private System.Windows.Forms.RadioButton rdo710;
        private System.Windows.Forms.RadioButton rdo605;
        private System.Windows.Forms.GroupBox grpSite;
        private System.Windows.Forms.RadioButton rdoIV;
        private System.Windows.Forms.RadioButton rdoIII;
        private System.Windows.Forms.RadioButton rdoII;
        private System.Windows.Forms.RadioButton rdoI;
        private System.Windows.Forms.GroupBox grpDiv;
        private System.Windows.Forms.RadioButton rdo3;
        private System.Windows.Forms.RadioButton rdo2;
        private System.Windows.Forms.RadioButton rdo1;
        private System.Windows.Forms.Label lblMaxPeriod;
        private GTS2D_adp.UnitText edtTg;
        private System.Windows.Forms.Label lblTg;
        private System.Windows.Forms.Label lblDamp;
        private GTS2D_adp.UnitText edtDamp;
        private GTS2D_adp.UnitText edtMaxPeriod;
        #endregion

        /// <summary>
        /// ApplyLanguage runs after InitializeComponent because it needs the controls to exist, and
        /// it replaces the designer captions with localized text.
        /// </summary>
        public CHN_GB50011()
        {
            InitializeComponent();
            ApplyLanguage();
        }

        /// <summary>
        /// Each _LS call takes a fallback text and a resource key; this runs at construction and
        /// again on every LangUpdate.
        /// </summary>
        protected void ApplyLanguage()
        {
            grpEarth.Text = GTS2D_adp.TM._LS("Earthquake Effect", "IDS_DYNA_SPECTRUM_EARTH_EFFECT");
            rdoScarce.Text = GTS2D_adp.TM._LS("Scarce", "IDS_DYNA_SPECTRUM_SCARCE");
            rdoFreq.Text = GTS2D_adp.TM._LS("Frequent", "IDS_DYNA_SPECTRUM_FREQ");

            grpSeis.Text = GTS2D_adp.TM._LS("Seicmic Fortification Intensity", "IDS_DYNA_SPECTRUM_SEIS");
            grpSite.Text = GTS2D_adp.TM._LS("Site Class", "IDS_DYNA_SPECTRUM_SITE");
            grpDiv.Text = GTS2D_adp.TM._LS("Near Source Category", "IDS_DYNA_SPECTRUM_CHNGB50011_DIV");
            lblMaxPeriod.Text = GTS2D_adp.TM._LS("Maximum Period (sec)", "IDS_DYNA_SPECTRUM_MAXPERIOD");
            lblTg.Text = GTS2D_adp.TM._LS("Design Characteristic Period of Ground Motion (Tg)", "IDS_DYNA_SPECTRUM_CHN_TG");
            lblDamp.Text = GTS2D_adp.TM._LS("Damping Ratio", "IDS_DYNA_SPECTRUM_DAMP");
        }

        /// <summary>
        /// Called from the Load handler so all three edit boxes hold plain numbers with no unit
        /// conversion.
        /// </summary>
        private void InitCtrls()
        {
            edtTg.SetUnitType(gdbAdapter.D_UNITSYS._NONE);
            edtDamp.SetUnitType(gdbAdapter.D_UNITSYS._NONE);
            edtMaxPeriod.SetUnitType(gdbAdapter.D_UNITSYS._NONE);
        }

        /// <summary>
        /// Derives the damping-dependent coefficients and picks alphaMax; for damping 0.05 this
        /// gives gamma 0.9, eta1 0.02 and eta2 1.0. It always returns true.
        /// </summary>
        bool SetValue()
        {
            double damp = edtDamp.GetValue();
            _gamma = 0.9 + (0.05 - damp) / (0.5 + 5 * damp);
            _eta1 = 0.02 + (0.05 - damp) / 8.0;
            // eta1 goes negative once damping exceeds 0.21, so it is held at zero.
            if (_eta1 < 0)
            {
                _eta1 = 0;
            }
            _eta2 = 1 + (0.05 - damp) / (0.06 + 1.7 * damp);
            // eta2 falls as damping rises and is held at a floor of 0.55.
            if (_eta2 < 0.55)
            {
                _eta2 = 0.55;
            }

            // alphaMax is chosen by effect, then by intensity; any state other than Frequent uses
            // the second table. If no intensity button is checked, the previous value stays.
            if (rdoFreq.Checked)
            {
                if (rdo605.Checked)
                    _alphaMax = 0.04;
                else if (rdo710.Checked)
                    _alphaMax = 0.08;
                else if (rdo715.Checked)
                    _alphaMax = 0.12;
                else if (rdo820.Checked)
                    _alphaMax = 0.16;
                else if (rdo830.Checked)
                    _alphaMax = 0.24;
                else if (rdo940.Checked)
                    _alphaMax = 0.32;
            }
            else
            {
                if (rdo605.Checked)
                    _alphaMax = 0;
                else if (rdo710.Checked)
                    _alphaMax = 0.5;
                else if (rdo715.Checked)
                    _alphaMax = 0.72;
                else if (rdo820.Checked)
                    _alphaMax = 0.90;
                else if (rdo830.Checked)
                    _alphaMax = 1.20;
                else if (rdo940.Checked)
                    _alphaMax = 1.40;
            }

            return true;
        }

        /// <summary>
        /// Looks up Tg by near-source category (row) and site class (column), e.g. category 2 with
        /// site III gives 0.55; it returns 0 if no category is checked.
        /// </summary>
        private double GetTg()
        {
            double tg = 0;
            if (rdo1.Checked)
            {
                if (rdoI.Checked)
                    tg = 0.25;
                else if (rdoII.Checked)
                    tg = 0.35;
                else if (rdoIII.Checked)
                    tg = 0.45;
                else if (rdoIV.Checked)
                    tg = 0.65;
            }
            else if (rdo2.Checked)
            {
                if (rdoI.Checked)
                    tg = 0.30;
                else if (rdoII.Checked)
                    tg = 0.40;
                else if (rdoIII.Checked)
                    tg = 0.55;
                else if (rdoIV.Checked)
                    tg = 0.75;
            }
            else if (rdo3.Checked)
            {
                if (rdoI.Checked)
                    tg = 0.35;
                else if (rdoII.Checked)
                    tg = 0.45;
                else if (rdoIII.Checked)
                    tg = 0.65;
                else if (rdoIV.Checked)
                    tg = 0.90;
            }
            // Under the Scarce effect, intensities 8 and 9 add 0.05, so the example above becomes
            // 0.60.
            if (rdoScarce.Checked)
            {
                if (rdo820.Checked || rdo830.Checked || rdo940.Checked)
                    tg += 0.05;
            }
            return tg;
        }

        /// <summary>
        /// Clears and refills the two caller lists in step and returns false, after a message, when
        /// the maximum period is not positive.
        /// </summary>
        public bool MakeSpectrumData(ref string funcName, ref string funcDesc, ref List<double> period, ref List<double> accel)
        {
            funcName = "China(GB50011-01)";
            SetValue();
            period.Clear();
            accel.Clear();

            double dMin = 0.0;
            double dMax = edtMaxPeriod.GetValue();
            if (dMax <= 0.0)
            {
                System.Windows.Forms.MessageBox.Show(string.Format("{0} > 0", lblMaxPeriod.Text), GTS2D_adp.DBAdapter.GetProductName());
                return false;
            }

            // 100 steps give 101 samples from 0 to dMax; with dMax 6, dStep is 0.06 and dTinyStep
            // 0.0006.
            int STEP = 100;
            double dStep = (dMax - dMin) / STEP;
            double dTinyStep = dStep / STEP;

            double alpha = 0;

            // Tg comes from the edit box, not GetTg, so a value the user typed is used.
            double tg = edtTg.GetValue();

            double T = 0;
            for (int i = 0; i <= STEP; i++)
            {
                T = dMin + dStep * i;
                // Segments: a line rising from 0.45·alphaMax at T=0 to eta2·alphaMax at 0.1 s, a
                // plateau up to Tg, power decay up to 5Tg, a linear drop up to 6 s, then the value
                // at 6 s held. For damping 0.05 and alphaMax 0.08, T=0 gives 0.036 and T=0.1 gives
                // 0.08.
                if (T >= 0 && T < 0.1)
                {
                    alpha = 0.45 * _alphaMax + T * (_eta2 - 0.45) * _alphaMax / 0.1;
                }
                else if (T >= 0.1 && T < tg)
                {
                    alpha = _eta2 * _alphaMax;
                }
                else if (T >= tg && T < 5 * tg)
                {
                    alpha = _eta2 * _alphaMax * System.Math.Pow((tg / T), _gamma);
                }
                else if (T >= 5 * tg && T <= 6)
                {
                    alpha = (_eta2 * System.Math.Pow(0.2, _gamma) - (_eta1 * (T - 5 * tg))) * _alphaMax;
                }
                else if (T > 6)
                {
                    alpha = (_eta2 * System.Math.Pow(0.2, _gamma) - (_eta1 * (6 - 5 * tg))) * _alphaMax;
                }

                // When a sample falls more than dTinyStep past a corner period but within the same
                // step, the exact corner is added ahead of it so the kink survives. With dStep
                // 0.06 and Tg 0.35, sample 0.36 lies in (0.3506, 0.4094), so 0.35 is inserted
                // before it. A sample within dTinyStep of a corner adds nothing.
                if (((T > (0.1 + dTinyStep)) && (T < 0.1 + dStep - dTinyStep)))
                {
                    period.Add(0.1);
                    accel.Add(_eta2 * _alphaMax);
                }
                if (((T > (tg + dTinyStep)) && (T < tg + dStep - dTinyStep)))
                {
                    period.Add(tg);
                    accel.Add(_eta2 * _alphaMax);
                }
                if (((T > (5.0 * tg + dTinyStep)) && (T < 5 * tg + dStep - dTinyStep)))
                {
                    period.Add(5.0 * tg);
                    accel.Add(_eta2 * _alphaMax * System.Math.Pow(0.2, _gamma));
                }
                // This corner can only be hit when dMax exceeds 6.
                if (((T > (6.0 + dTinyStep)) && (T < 6 + dStep - dTinyStep)))
                {
                    period.Add(6.0);
                    accel.Add((_eta2 * System.Math.Pow(0.2, _gamma) - (_eta1 * (6 - 5 * tg))) * _alphaMax);
                }
                period.Add(T);
                accel.Add(alpha);
            }

            
            // Collects the text of the selected options; a group with nothing checked leaves its
            // entry empty.
            string level = string.Empty, amax = string.Empty, spice = string.Empty, freq = string.Empty;
            if (rdo1.Checked)
                level = "1";
            else if (rdo2.Checked)
                level = "2";
            else if (rdo3.Checked)
                level = "3";

            if (rdo605.Checked)
                amax = "6(0.05g)";
            else if (rdo710.Checked)
                amax = "7(0.10g)";
            else if (rdo715.Checked)
                amax = "7(0.15g)";
            else if (rdo820.Checked)
                amax = "8(0.20g)";
            else if (rdo830.Checked)
                amax = "8(0.30g)";
            else if (rdo940.Checked)
                amax = "9(0.40g)";

            if (rdoI.Checked)
                spice = "I";
            else if (rdoII.Checked)
                spice = "II";
            else if (rdoIII.Checked)
                spice = "III";
            else if (rdoIV.Checked)
                spice = "IV";

            if (rdoFreq.Checked)
                freq = GTS2D_adp.TM._LS("IDS_DYNA_SPECTRUM_CHN_FREQUNT");
            else
                freq = GTS2D_adp.TM._LS("IDS_DYNA_SPECTRUM_CHN_SCARCE");

            // The localized format string receives six arguments, with Tg and damping taken from
            // the edit boxes.
            funcDesc = string.Format(GTS2D_adp.TM._LS("IDS_DYNA_SPECTRUM_CHNGB50011_FUNCDESC"), level, amax, spice, freq, tg, edtDamp.GetValue());
            return true;
        }

        private void OnLoadForm(object sender, EventArgs e)
        {
            InitCtrls();
        }

        /// <summary>
        /// Runs for every CheckedChanged, including on the button being unchecked, and recomputes
        /// Tg from the current state of all groups each time. This overwrites any Tg the user
        /// typed.
        /// </summary>
        private void OnCalculateTg(object sender, EventArgs e)
        {
            double resTg = GetTg();
            edtTg.SetValue(resTg);
        }

        /// <summary>
        /// Attaching here and detaching in OnHandleDestroyed keeps registration paired with the
        /// handle, even if the handle is recreated.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            GTS2D_adp.TM.INSTANCE.LangAttach(this);
            base.OnHandleCreated(e);
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            GTS2D_adp.TM.INSTANCE.LangDetach(this);
            base.OnHandleDestroyed(e);
        }

        /// <summary>
        /// Explicit implementation called by TM when the language changes; it reapplies every
        /// caption.
        /// </summary>
        void GTS2D_adp.ObserverLanguage.LangUpdate()
        {
            ApplyLanguage();
        }
    }
}
