using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;

namespace TortaBex {
    public class CHN_GB_2006 : UserControl, GTS2D_adp.ObserverLanguage {
        private IContainer components;

        private GroupBox grpDiv;
        private RadioButton rdo3;
        private RadioButton rdo2;
        private RadioButton rdo1;
        private GroupBox grpSite;
        private RadioButton rdoIV;
        private RadioButton rdoIII;
        private RadioButton rdoII;
        private RadioButton rdoI;
        private Label lblTg;
        private GTS2D_adp.UnitText edtTg;
        private GroupBox grpSeis;
        private RadioButton rdo940;
        private RadioButton rdo830;
        private RadioButton rdo820;
        private RadioButton rdo715;
        private RadioButton rdo710;
        private RadioButton rdo605;
        private GroupBox grpEarth;
        private RadioButton rdoScarce;
        private RadioButton rdoDesign;
        private RadioButton rdoFreq;
        private GTS2D_adp.UnitText edtAlpha;
        private Label lblAlpha;
        private CheckBox chkBridge;
        private Label lblMaxPeriod;
        private GTS2D_adp.UnitText edtMaxPeriod;

        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
                this.components = new System.ComponentModel.Container();
                this.grpDiv = new System.Windows.Forms.GroupBox();
                this.rdo3 = new System.Windows.Forms.RadioButton();
                this.rdo2 = new System.Windows.Forms.RadioButton();
                this.rdo1 = new System.Windows.Forms.RadioButton();
                this.grpSite = new System.Windows.Forms.GroupBox();
                this.rdoIV = new System.Windows.Forms.RadioButton();
                this.rdoIII = new System.Windows.Forms.RadioButton();
                this.rdoII = new System.Windows.Forms.RadioButton();
                this.rdoI = new System.Windows.Forms.RadioButton();
                this.lblTg = new System.Windows.Forms.Label();
                this.edtTg = new GTS2D_adp.UnitText(this.components);
                this.grpSeis = new System.Windows.Forms.GroupBox();
                this.rdo940 = new System.Windows.Forms.RadioButton();
                this.rdo830 = new System.Windows.Forms.RadioButton();
                this.rdo820 = new System.Windows.Forms.RadioButton();
                this.rdo715 = new System.Windows.Forms.RadioButton();
                this.rdo710 = new System.Windows.Forms.RadioButton();
                this.rdo605 = new System.Windows.Forms.RadioButton();
                this.grpEarth = new System.Windows.Forms.GroupBox();
                this.rdoScarce = new System.Windows.Forms.RadioButton();
                this.rdoDesign = new System.Windows.Forms.RadioButton();
                this.rdoFreq = new System.Windows.Forms.RadioButton();
                this.edtAlpha = new GTS2D_adp.UnitText(this.components);
                this.lblAlpha = new System.Windows.Forms.Label();
                this.chkBridge = new System.Windows.Forms.CheckBox();
                this.lblMaxPeriod = new System.Windows.Forms.Label();
                this.edtMaxPeriod = new GTS2D_adp.UnitText(this.components);
                this.grpDiv.SuspendLayout();
                this.grpSite.SuspendLayout();
                this.grpSeis.SuspendLayout();
                this.grpEarth.SuspendLayout();
                this.SuspendLayout();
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
                this.grpDiv.Text = "Division of Characteristic Period";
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
                // grpSite
                // 
                this.grpSite.Controls.Add(this.rdoIV);
                this.grpSite.Controls.Add(this.rdoIII);
                this.grpSite.Controls.Add(this.rdoII);
                this.grpSite.Controls.Add(this.rdoI);
                this.grpSite.Location = new System.Drawing.Point(5, 55);
                this.grpSite.Name = "grpSite";
                this.grpSite.Size = new System.Drawing.Size(279, 45);
                this.grpSite.TabIndex = 1;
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
                // lblTg
                // 
                this.lblTg.Location = new System.Drawing.Point(6, 235);
                this.lblTg.Name = "lblTg";
                this.lblTg.Size = new System.Drawing.Size(172, 31);
                this.lblTg.TabIndex = 4;
                this.lblTg.Text = "Design Characteristic Period of Ground Motion (Tg)";
                // 
                // edtTg
                // 
                this.edtTg.Location = new System.Drawing.Point(184, 238);
                this.edtTg.Name = "edtTg";
                this.edtTg.Size = new System.Drawing.Size(100, 21);
                this.edtTg.TabIndex = 5;
                this.edtTg.Text = "0.25";
                this.edtTg.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
                this.edtTg.TransValue = false;
                this.edtTg.UnitType = gdbAdapter.D_UNITSYS._NONE;
                this.edtTg.UnitValue = 0.25;
                this.edtTg.valueTypeDouble = true;
                // 
                // grpSeis
                // 
                this.grpSeis.Controls.Add(this.rdo940);
                this.grpSeis.Controls.Add(this.rdo830);
                this.grpSeis.Controls.Add(this.rdo820);
                this.grpSeis.Controls.Add(this.rdo715);
                this.grpSeis.Controls.Add(this.rdo710);
                this.grpSeis.Controls.Add(this.rdo605);
                this.grpSeis.Location = new System.Drawing.Point(5, 106);
                this.grpSeis.Name = "grpSeis";
                this.grpSeis.Size = new System.Drawing.Size(279, 66);
                this.grpSeis.TabIndex = 2;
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
                this.rdo940.CheckedChanged += new System.EventHandler(this.OnCalculateG);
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
                this.rdo830.CheckedChanged += new System.EventHandler(this.OnCalculateG);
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
                this.rdo820.CheckedChanged += new System.EventHandler(this.OnCalculateG);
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
                this.rdo715.CheckedChanged += new System.EventHandler(this.OnCalculateG);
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
                this.rdo710.CheckedChanged += new System.EventHandler(this.OnCalculateG);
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
                this.rdo605.CheckedChanged += new System.EventHandler(this.OnCalculateG);
                // 
                // grpEarth
                // 
                this.grpEarth.Controls.Add(this.rdoScarce);
                this.grpEarth.Controls.Add(this.rdoDesign);
                this.grpEarth.Controls.Add(this.rdoFreq);
                this.grpEarth.Location = new System.Drawing.Point(5, 179);
                this.grpEarth.Name = "grpEarth";
                this.grpEarth.Size = new System.Drawing.Size(279, 45);
                this.grpEarth.TabIndex = 3;
                this.grpEarth.TabStop = false;
                this.grpEarth.Text = "Earthquake Effect";
                // 
                // rdoScarce
                // 
                this.rdoScarce.AutoSize = true;
                this.rdoScarce.Location = new System.Drawing.Point(195, 20);
                this.rdoScarce.Name = "rdoScarce";
                this.rdoScarce.Size = new System.Drawing.Size(63, 16);
                this.rdoScarce.TabIndex = 2;
                this.rdoScarce.Text = "Scarce";
                this.rdoScarce.UseVisualStyleBackColor = true;
                this.rdoScarce.CheckedChanged += new System.EventHandler(this.OnCalculateG);
                // 
                // rdoDesign
                // 
                this.rdoDesign.AutoSize = true;
                this.rdoDesign.Location = new System.Drawing.Point(108, 20);
                this.rdoDesign.Name = "rdoDesign";
                this.rdoDesign.Size = new System.Drawing.Size(62, 16);
                this.rdoDesign.TabIndex = 1;
                this.rdoDesign.Text = "Design";
                this.rdoDesign.UseVisualStyleBackColor = true;
                this.rdoDesign.CheckedChanged += new System.EventHandler(this.OnCalculateG);
                // 
                // rdoFreq
                // 
                this.rdoFreq.AutoSize = true;
                this.rdoFreq.Checked = true;
                this.rdoFreq.Location = new System.Drawing.Point(11, 20);
                this.rdoFreq.Name = "rdoFreq";
                this.rdoFreq.Size = new System.Drawing.Size(72, 16);
                this.rdoFreq.TabIndex = 0;
                this.rdoFreq.TabStop = true;
                this.rdoFreq.Text = "Frequent";
                this.rdoFreq.UseVisualStyleBackColor = true;
                this.rdoFreq.CheckedChanged += new System.EventHandler(this.OnCalculateG);
                // 
                // edtAlpha
                // 
                this.edtAlpha.Location = new System.Drawing.Point(184, 272);
                this.edtAlpha.Name = "edtAlpha";
                this.edtAlpha.Size = new System.Drawing.Size(100, 21);
                this.edtAlpha.TabIndex = 7;
                this.edtAlpha.Text = "0.02";
                this.edtAlpha.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
                this.edtAlpha.TransValue = false;
                this.edtAlpha.UnitType = gdbAdapter.D_UNITSYS._NONE;
                this.edtAlpha.UnitValue = 0.02;
                this.edtAlpha.valueTypeDouble = true;
                // 
                // lblAlpha
                // 
                this.lblAlpha.Location = new System.Drawing.Point(6, 269);
                this.lblAlpha.Name = "lblAlpha";
                this.lblAlpha.Size = new System.Drawing.Size(172, 27);
                this.lblAlpha.TabIndex = 6;
                this.lblAlpha.Text = "Basic Horizontal Seismic Acceleration Alpha (g)";
                // 
                // chkBridge
                // 
                this.chkBridge.AutoSize = true;
                this.chkBridge.Location = new System.Drawing.Point(6, 310);
                this.chkBridge.Name = "chkBridge";
                this.chkBridge.Size = new System.Drawing.Size(116, 16);
                this.chkBridge.TabIndex = 8;
                this.chkBridge.Text = "Important Bridge";
                this.chkBridge.UseVisualStyleBackColor = true;
                this.chkBridge.CheckedChanged += new System.EventHandler(this.OnCalculateG);
                // 
                // lblMaxPeriod
                // 
                this.lblMaxPeriod.AutoSize = true;
                this.lblMaxPeriod.Location = new System.Drawing.Point(6, 337);
                this.lblMaxPeriod.Name = "lblMaxPeriod";
                this.lblMaxPeriod.Size = new System.Drawing.Size(137, 12);
                this.lblMaxPeriod.TabIndex = 9;
                this.lblMaxPeriod.Text = "Maximum Period (sec)";
                // 
                // edtMaxPeriod
                // 
                this.edtMaxPeriod.Location = new System.Drawing.Point(184, 331);
                this.edtMaxPeriod.Name = "edtMaxPeriod";
                this.edtMaxPeriod.Size = new System.Drawing.Size(100, 21);
                this.edtMaxPeriod.TabIndex = 10;
                this.edtMaxPeriod.Text = "10.0";
                this.edtMaxPeriod.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
                this.edtMaxPeriod.TransValue = false;
                this.edtMaxPeriod.UnitType = gdbAdapter.D_UNITSYS._NONE;
                this.edtMaxPeriod.UnitValue = 10D;
                this.edtMaxPeriod.valueTypeDouble = true;
                // 
                // CHN_GB_2006
                // 
                this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
                this.Controls.Add(this.edtMaxPeriod);
                this.Controls.Add(this.lblMaxPeriod);
                this.Controls.Add(this.chkBridge);
                this.Controls.Add(this.lblAlpha);
                this.Controls.Add(this.edtAlpha);
                this.Controls.Add(this.grpEarth);
                this.Controls.Add(this.grpSeis);
                this.Controls.Add(this.edtTg);
                this.Controls.Add(this.lblTg);
                this.Controls.Add(this.grpSite);
                this.Controls.Add(this.grpDiv);
                this.Name = "CHN_GB_2006";
                this.Size = new System.Drawing.Size(290, 362);
                this.Load += new System.EventHandler(this.OnLoadForm);
                this.grpDiv.ResumeLayout(false);
                this.grpDiv.PerformLayout();
                this.grpSite.ResumeLayout(false);
                this.grpSite.PerformLayout();
                this.grpSeis.ResumeLayout(false);
                this.grpSeis.PerformLayout();
                this.grpEarth.ResumeLayout(false);
                this.grpEarth.PerformLayout();
                this.ResumeLayout(false);
                this.PerformLayout();

        }

        public CHN_GB_2006() {
            InitializeComponent();

            // Runs after InitializeComponent so the localized texts replace the designer texts.
            ApplyLanguage();
        }

        protected void ApplyLanguage() {
            this.grpSeis.Text = GTS2D_adp.TM._LS("Seismic Fortification Intensity", "IDS_DYNA_SPECTRUM_SEIS");
            this.grpSite.Text = GTS2D_adp.TM._LS("Site Class", "IDS_DYNA_SPECTRUM_SITE");
            lblMaxPeriod.Text = GTS2D_adp.TM._LS("IDS_DYNA_SPECTRUM_MAXPERIOD");

            this.grpSite.Text = GTS2D_adp.TM._LS("IDS_DYNA_SPECTRUM_SITE");
            this.grpEarth.Text = GTS2D_adp.TM._LS("IDS_DYNA_SPECTRUM_EARTH_EFFECT");
            this.rdoScarce.Text = GTS2D_adp.TM._LS("IDS_DYNA_SPECTRUM_SCARCE");
            this.rdoFreq.Text = GTS2D_adp.TM._LS("IDS_DYNA_SPECTRUM_FREQ");
            this.rdoDesign.Text = GTS2D_adp.TM._LS("Design", "IDS_DYNA_SPECTRUM_CHN_GB2006_DGN");
            this.lblTg.Text = GTS2D_adp.TM._LS("Design Characteristic Period of Ground Motion (Tg)", "IDS_DYNA_SPECTRUM_CHN_TG");

            this.grpDiv.Text = GTS2D_adp.TM._LS("Division of Characteristic Period", "IDS_DYNA_SPECTRUM_CHN_GB2006_DIV");
            this.lblAlpha.Text = GTS2D_adp.TM._LS("Basic Horizontal Seismic Acceleration Alpha (g)", "IDS_DYNA_SPECTRUM_CHN_GB2006_ALPHA");
            this.chkBridge.Text = GTS2D_adp.TM._LS("Important Bridge", "IDS_DYNA_SPECTRUM_CHN_GB2006_BRIDGE");
            this.lblMaxPeriod.Text = GTS2D_adp.TM._LS("Maximum Period (sec)", "IDS_DYNA_SPECTRUM_CHN_GB2006_MAX");
        }

        private void InitCtrls() {
            edtTg.SetUnitType(gdbAdapter.D_UNITSYS._NONE);
            edtAlpha.SetUnitType(gdbAdapter.D_UNITSYS._NONE);
            edtMaxPeriod.SetUnitType(gdbAdapter.D_UNITSYS._NONE);
        }

        private bool SetValue() {
            return true;
        }

        public bool MakeSpectrumData(ref string funcName, ref string funcDesc, ref List<double> period, ref List<double> accel) {
            funcName = "China(GB50111-06)";
            SetValue();

            // The caller's lists are emptied first, so they come back empty when the period check
            // fails.
            period.Clear();
            accel.Clear();

            var minperiod = 0.0;
            var maxPeriod = edtMaxPeriod.GetValue();
            // A zero period would make every sample 0, so only positive values are accepted.
            if (maxPeriod <= 0) {
                MessageBox.Show(string.Format("{0} > 0", lblMaxPeriod.Text), GTS2D_adp.DBAdapter.GetProductName());
                return false;
            }

            var Num = 100;
            var Tg = edtTg.GetValue();
            // Num steps give Num+1 evenly spaced samples from 0 to maxPeriod, plus at most three
            // breakpoints.
            var dt = (maxPeriod - minperiod) / Num;
            var Edt = dt / Num;
            var Alpha = edtAlpha.GetValue();
            double Beta = 0;
            for (var i = 0; i <= Num; i++) {
                var j = minperiod + dt * i;
                // Beta ramps from 1 at T=0 to 2.25 at T=0.1, then holds 2.25 up to Tg. It then
                // decays as 2.25·Tg/T to 0.45 at 5Tg, because 2.25/5 = 0.45, and stays at 0.45
                // beyond that.
                if (j >= 0 && j < 0.1) {
                    Beta = 1 + (1.25 * (j * 10));
                } else if (j >= 0.1 && j < Tg) {
                    Beta = 2.25;
                } else if (j >= Tg && j < 5 * Tg) {
                    Beta = 2.25 * (Tg / j);
                } else if (j >= 5 * Tg) {
                    Beta = 0.45;
                }

                // Each breakpoint (0.1, Tg, 5Tg) is added just before the first sample past it, so
                // periods stay ascending. Edt is the tolerance that skips a breakpoint when a
                // sample lands within Edt of it. For example, maxPeriod 10 and Tg 0.25 give dt 0.1
                // and Edt 0.001. Tg is added before the sample at 0.3, and 5Tg = 1.25 before 1.3.
                if (j > 0.1 + Edt && j < 0.1 + dt - Edt) {
                    period.Add(0.1);
                    accel.Add(Alpha * 2.25);
                }
                if (j > Tg + Edt && j < Tg + dt - Edt) {
                    period.Add(Tg);
                    accel.Add(Alpha * 2.25);
                }
                if (j > 5 * Tg + Edt && j < 5 * Tg + dt - Edt) {
                    period.Add(5 * Tg);
                    accel.Add(Alpha * 0.45);
                }

                period.Add(j);
                accel.Add(Alpha * Beta);
            }

            var Mode = string.Empty;
            if(rdo605.Checked) { Mode = "6(0.05g)"; } else if(rdo710.Checked) { Mode = "7(0.10g)"; }
            else if(rdo715.Checked) { Mode = "7(0.15g)"; } else if(rdo820.Checked) { Mode = "8(0.20g)"; }
            else if(rdo830.Checked) { Mode = "8(0.30g)"; } else if(rdo940.Checked) { Mode = "9(0.40g)"; }

            var Mode2 = string.Empty;
            if(rdoI.Checked) { Mode2 = "I"; } else if(rdoII.Checked) { Mode2 = "II"; } else if(rdoIII.Checked) { Mode2 = "III"; } else if(rdoIV.Checked) { Mode2 = "IV"; }

            var Mode3 = string.Empty;
            if(rdoFreq.Checked) { Mode3 = GTS2D_adp.TM._LS("IDS_DYNA_SPECTRUM_CHN_FREQUNT"); }
            else if(rdoDesign.Checked) { Mode3 = GTS2D_adp.TM._LS("IDS_DYNA_SPECTRUM_CHN_DESIGN"); }
            else if(rdoScarce.Checked) { Mode3 = GTS2D_adp.TM._LS("IDS_DYNA_SPECTRUM_CHN_SCARCE"); }

            // The format arguments are, in order, intensity, site class, earthquake level and Tg.
            funcDesc = string.Format(GTS2D_adp.TM._LS("IDS_DYNA_SPECTRUM_CHN_GB2006_FUNCDESC_"), Mode, Mode2, Mode3, Tg);

            return true;
        }

        private void OnLoadForm(object sender, EventArgs e) {
            InitCtrls();
        }

        /// <summary>
        /// Runs on CheckedChanged for both the button turning off and the one turning on. It reads
        /// only the current state, so the repeat call is harmless. It overwrites any value typed
        /// into edtTg. The defaults, division 1 and site I, give 0.25.
        /// </summary>
        private void OnCalculateTg( object sender, EventArgs e ) {
            double t = 0;

            if(rdo1.Checked) {
                if(rdoI.Checked) { t = 0.25; }
                else if(rdoII.Checked) { t = 0.35; }
                else if(rdoIII.Checked) { t = 0.45; }
                else if(rdoIV.Checked) { t = 0.65; }
            } else if(rdo2.Checked) {
                if(rdoI.Checked) { t = 0.30; }
                else if(rdoII.Checked) { t = 0.40; }
                else if(rdoIII.Checked) { t = 0.55; }
                else if(rdoIV.Checked) { t = 0.75; }
            } else {
                if(rdoI.Checked) { t = 0.35; }
                else if(rdoII.Checked) { t = 0.45; }
                else if(rdoIII.Checked) { t = 0.65; }
                else if(rdoIV.Checked) { t = 0.90; }
            }

            edtTg.SetValue(t);
        }

        /// <summary>
        /// Looks up alpha by intensity and earthquake level and overwrites edtAlpha.
        /// </summary>
        private void OnCalculateG( object sender, EventArgs e ) {
            double a = 0;

            if(rdo605.Checked) {
                if(rdoFreq.Checked) { a = 0.02; }
                else if(rdoDesign.Checked) { a = 0.05; }
                else if(rdoScarce.Checked) { a = 0.11; }
            } else if(rdo710.Checked) {
                if(rdoFreq.Checked) { a = 0.04; }
                else if(rdoDesign.Checked) { a = 0.10; }
                else if(rdoScarce.Checked) { a = 0.21; }
            } else if(rdo715.Checked) {
                if(rdoFreq.Checked) { a = 0.05; }
                else if(rdoDesign.Checked) { a = 0.15; }
                else if(rdoScarce.Checked) { a = 0.32; }
            } else if(rdo820.Checked) {
                if(rdoFreq.Checked) { a = 0.07; }
                else if(rdoDesign.Checked) { a = 0.20; }
                else if(rdoScarce.Checked) { a = 0.38; }
            } else if(rdo830.Checked) {
                if(rdoFreq.Checked) { a = 0.10; }
                else if(rdoDesign.Checked) { a = 0.30; }
                else if(rdoScarce.Checked) { a = 0.57; }
            } else {
                if(rdoFreq.Checked) { a = 0.14; }
                else if(rdoDesign.Checked) { a = 0.40; }
                else if(rdoScarce.Checked) { a = 0.64; }
            }

            // The bridge factor applies only at the Frequent level, e.g. 0.02 × 1.40 = 0.028.
            if(rdoFreq.Checked && chkBridge.Checked) { a *= 1.40; }

            edtAlpha.SetValue(a);
        }

        /// <summary>
        /// Attaching here and detaching in OnHandleDestroyed limits language updates to while the
        /// control has a window handle.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e) {
            GTS2D_adp.TM.INSTANCE.LangAttach(this);
            base.OnHandleCreated(e);
        }

        protected override void OnHandleDestroyed(EventArgs e) {
            GTS2D_adp.TM.INSTANCE.LangDetach(this);
            base.OnHandleDestroyed(e);
        }

        #region ObserverLanguage 멤버

        void GTS2D_adp.ObserverLanguage.LangUpdate() {
            this.ApplyLanguage();
        }
        #endregion

    }
}
