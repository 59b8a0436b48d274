/*
 * Builds a seismic response spectrum as period/acceleration pairs from the chosen intensity, site
 * class, earthquake effect, Tg, damping ratio and maximum period. MakeSpectrumData first calls
 * SetValue, which turns damping and radio choices into the shared fields _gamma, _eta1, _eta2 and
 * _alphaMax, then samples a piecewise curve from them. Changing site or effect reruns
 * OnCalculateTg, which overwrites the Tg box with a preset. Texts come from TM and are refreshed
 * through the language observer.
 */
namespace TortaBex {
    using GTS2D_adp;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class CHN_DGJ08 : UserControl, ObserverLanguage {
        private IContainer components = null;
        private double _eta1 = 0.0;
        private double _eta2 = 0.0;
        private Label lblDamp;
        private Label lblMaxPeriod;
        private Label lblTg;
        private double _alphaMax = 0.0;
        private GroupBox grpEarth;
        private GroupBox grpSeis;
        private RadioButton rdo6;
        private RadioButton rdo7;
        private RadioButton rdo8;
        private GroupBox grpSite;
        private RadioButton rdoIII;
        private RadioButton rdoIV;
        private RadioButton rdoScarce;
        private RadioButton rdoFreq;
        private UnitText edtTg;
        private double _gamma = 0.0;
        private UnitText edtDamp;
        private UnitText edtMaxPeriod;

        public CHN_DGJ08() {
            this.InitializeComponent();
            this.ApplyLanguage();
        }

        protected void ApplyLanguage() {
            this.grpSeis.Text = TM._LS("Seismic Fortification Intensity", "IDS_DYNA_SPECTRUM_SEIS");
            this.grpSite.Text = TM._LS("Site Class", "IDS_DYNA_SPECTRUM_SITE");
            this.lblMaxPeriod.Text = TM._LS("IDS_DYNA_SPECTRUM_MAXPERIOD");
            this.grpSite.Text = TM._LS("IDS_DYNA_SPECTRUM_SITE");
            this.grpEarth.Text = TM._LS("IDS_DYNA_SPECTRUM_EARTH_EFFECT");
            this.rdoScarce.Text = TM._LS("IDS_DYNA_SPECTRUM_SCARCE");
            this.rdoFreq.Text = TM._LS("IDS_DYNA_SPECTRUM_FREQ");
            this.lblTg.Text = TM._LS("Design Characteristic Period of Ground Motion (Tg) (sec)", "IDS_DYNA_SPECTRUM_TG");
            this.lblDamp.Text = TM._LS("Damping Ratio", "IDS_DYNA_SPECTRUM_DAMP");
        }

        private void InitCtrls() {
            this.edtTg.SetUnitType(gdbAdapter.D_UNITSYS._NONE);
            this.edtDamp.SetUnitType(gdbAdapter.D_UNITSYS._NONE);
            this.edtMaxPeriod.SetUnitType(gdbAdapter.D_UNITSYS._NONE);
        }

        /// <summary>
        /// The lists are cleared before validation, so a non-positive maximum period leaves them
        /// empty, shows a message and returns false.
        /// </summary>
        public bool MakeSpectrumData(ref string funcName, ref string funcDesc, ref List<double> period, ref List<double> accel) {
            funcName = "China Shanghai(DGJ08-9-2003)";
            this.SetValue();
            period.Clear();
            accel.Clear();
            double num = 0.0;
            double num2 = this.edtMaxPeriod.GetValue();
            if (num2 <= 0.0) {
                MessageBox.Show(string.Format("{0} > 0", this.lblMaxPeriod.Text), DBAdapter.GetProductName());
                return false;
            }
            double v = this.edtTg.GetValue();
            // 100 equal steps from 0 to the maximum give 101 samples; num6, a hundredth of a step,
            // is a tolerance. A 10 s maximum gives step 0.1 and tolerance 0.001.
            int num4 = 100;
            double num5 = (num2 - num) / ((double)num4);
            double num6 = num5 / ((double)num4);
            for (int i = 0; i <= num4; i++) {
                double item = num + (num5 * i);
                double num8 = 0.0;
                // Rises linearly from 0.45*_alphaMax at 0 to _eta2*_alphaMax at 0.1 s, holds to
                // Tg, decays by (Tg/T)^_gamma to 5Tg, falls linearly to 10 s, then holds the 10 s
                // value. With damping 0.05 and _alphaMax 0.08 it starts at 0.036, holds 0.08 and
                // ends near 0.0188 at 5Tg.
                if ((item >= 0.0) && (item < 0.1)) {
                    num8 = (0.45 * this._alphaMax) + ((((item * (this._eta2 - 0.45)) * this._alphaMax) / 0.1));
                }
                else if ((item >= 0.1) && (item < v)) {
                    num8 = this._eta2 * this._alphaMax;
                }
                else if ((item >= v) && (item < (5.0 * v))) {
                    num8 = (this._eta2 * this._alphaMax) * Math.Pow(v / item, this._gamma);
                }
                else if ((item >= (5.0 * v)) && (item <= 10.0)) {
                    num8 = ((this._eta2 * Math.Pow(0.2, this._gamma)) - (this._eta1 * (item - (5.0 * v)))) * this._alphaMax;
                }
                else if (item > 10.0) {
                    num8 = ((this._eta2 * Math.Pow(0.2, this._gamma)) - (this._eta1 * (10.0 - (5.0 * v)))) * this._alphaMax;
                }
                // Each corner (0.1, Tg, 5Tg, 10) is added just before the first sample passing it
                // by more than the tolerance; a corner on a sample, or beyond the maximum, is not
                // added. Tg 0.65 with step 0.1 inserts 0.65 before 0.7.
                if ((item > (0.1 + num6)) && (item < ((0.1 + num5) - num6))) {
                    period.Add(0.1);
                    accel.Add(this._eta2 * this._alphaMax);
                }
                if ((item > (v + num6)) && (item < ((v + num5) - num6))) {
                    period.Add(v);
                    accel.Add(this._eta2 * this._alphaMax);
                }
                if ((item > ((5.0 * v) + num6)) && (item < (((5.0 * v) + num5) - num6))) {
                    period.Add(5.0 * v);
                    accel.Add((this._eta2 * this._alphaMax) * Math.Pow(0.2, this._gamma));
                }
                if ((item > (10.0 + num6)) && (item < ((10.0 + num5) - num6))) {
                    period.Add(10.0);
                    accel.Add(((this._eta2 * Math.Pow(0.2, this._gamma)) - (this._eta1 * (10.0 - (5.0 * v)))) * this._alphaMax);
                }
                period.Add(item);
                accel.Add(num8);
            }
            // Any intensity other than 6 or 7 is described as 8, any site other than III as IV.
            string str = this.rdo6.Checked ? "6(0.05g)" : (this.rdo7.Checked ? "7(0.10g)" : "8(0.20g)");
            string str2 = this.rdoIII.Checked ? "III" : "IV";
            string str3 = this.rdoFreq.Checked ? TM._LS("IDS_DYNA_SPECTRUM_CHN_FREQUNT") : TM._LS("IDS_DYNA_SPECTRUM_CHN_SCARCE");
            funcDesc = string.Format(TM._LS("IDS_DYNA_SPECTRUM_CHN_DGJ08_FUNCDESC_"), new object[] { str, str2, str3, v, this.edtDamp.GetValue() });
            return true;
        }

        /// <summary>
        /// Fires for both radios of a switching pair; it reads only current state, so both calls
        /// agree. Frequent gives 0.65 s for site III, 0.9 s for IV; scarce gives 1.1 s for either.
        /// </summary>
        private void OnCalculateTg(object sender, EventArgs e) {
            double d = 0.0;
            if (this.rdoFreq.Checked) {
                d = this.rdoIII.Checked ? 0.65 : 0.9;
            }
            else {
                d = 1.1;
            }
            this.edtTg.SetValue(d);
        }

        private void OnLoadForm(object sender, EventArgs e) {
            this.InitCtrls();
        }

        /// <summary>
        /// Language registration with TM follows the handle: attached on creation, detached on
        /// destruction.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e) {
            TM.INSTANCE.LangAttach(this);
            base.OnHandleCreated(e);
        }

        protected override void OnHandleDestroyed(EventArgs e) {
            TM.INSTANCE.LangDetach(this);
            base.OnHandleDestroyed(e);
        }

        void ObserverLanguage.LangUpdate() {
            this.ApplyLanguage();
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Defaults are intensity 6, site III, frequent, Tg 0.65 (the OnCalculateTg value for that
        /// pair), damping 0.05 and maximum 10 s.
        /// </summary>
        private void InitializeComponent() {
            this.components = new Container();
            this.grpSeis = new GroupBox();
            this.rdo8 = new RadioButton();
            this.rdo7 = new RadioButton();
            this.rdo6 = new RadioButton();
            this.grpSite = new GroupBox();
            this.rdoIV = new RadioButton();
            this.rdoIII = new RadioButton();
            this.grpEarth = new GroupBox();
            this.rdoScarce = new RadioButton();
            this.rdoFreq = new RadioButton();
            this.edtTg = new UnitText(this.components);
            this.lblTg = new Label();
            this.edtDamp = new UnitText(this.components);
            this.lblDamp = new Label();
            this.edtMaxPeriod = new UnitText(this.components);
            this.lblMaxPeriod = new Label();
            this.grpSeis.SuspendLayout();
            this.grpSite.SuspendLayout();
            this.grpEarth.SuspendLayout();
            base.SuspendLayout();
            this.grpSeis.Controls.Add(this.rdo8);
            this.grpSeis.Controls.Add(this.rdo7);
            this.grpSeis.Controls.Add(this.rdo6);
            this.grpSeis.Location = new Point(5, 3);
            this.grpSeis.Name = "grpSeis";
            this.grpSeis.Size = new Size(0x117, 0x2d);
            this.grpSeis.TabIndex = 0;
            this.grpSeis.TabStop = false;
            this.grpSeis.Text = "Seismic Fortification Intensity";
            this.rdo8.AutoSize = true;
            this.rdo8.Location = new Point(0xc1, 20);
            this.rdo8.Name = "rdo8";
            this.rdo8.Size = new Size(0x48, 0x10);
            this.rdo8.TabIndex = 2;
            this.rdo8.Text = "8 (0.20g)";
            this.rdo8.UseVisualStyleBackColor = true;
            this.rdo7.AutoSize = true;
            this.rdo7.Location = new Point(100, 0x15);
            this.rdo7.Name = "rdo7";
            this.rdo7.Size = new Size(0x48, 0x10);
            this.rdo7.TabIndex = 1;
            this.rdo7.Text = "7 (0.10g)";
            this.rdo7.UseVisualStyleBackColor = true;
            this.rdo6.AutoSize = true;
            this.rdo6.Checked = true;
            this.rdo6.Location = new Point(7, 0x15);
            this.rdo6.Name = "rdo6";
            this.rdo6.Size = new Size(0x48, 0x10);
            this.rdo6.TabIndex = 0;
            this.rdo6.TabStop = true;
            this.rdo6.Text = "6 (0.05g)";
            this.rdo6.UseVisualStyleBackColor = true;
            this.grpSite.Controls.Add(this.rdoIV);
            this.grpSite.Controls.Add(this.rdoIII);
            this.grpSite.Location = new Point(5, 0x37);
            this.grpSite.Name = "grpSite";
            this.grpSite.Size = new Size(0x117, 0x2d);
            this.grpSite.TabIndex = 1;
            this.grpSite.TabStop = false;
            this.grpSite.Text = "Site Class";
            this.rdoIV.AutoSize = true;
            this.rdoIV.Location = new Point(0xa2, 20);
            this.rdoIV.Name = "rdoIV";
            this.rdoIV.Size = new Size(0x22, 0x10);
            this.rdoIV.TabIndex = 1;
            this.rdoIV.Text = "IV";
            this.rdoIV.UseVisualStyleBackColor = true;
            this.rdoIV.CheckedChanged += new System.EventHandler(this.OnCalculateTg);
            this.rdoIII.AutoSize = true;
            this.rdoIII.Checked = true;
            this.rdoIII.Location = new Point(0x33, 0x15);
            this.rdoIII.Name = "rdoIII";
            this.rdoIII.Size = new Size(0x20, 0x10);
            this.rdoIII.TabIndex = 0;
            this.rdoIII.TabStop = true;
            this.rdoIII.Text = "III";
            this.rdoIII.UseVisualStyleBackColor = true;
            this.rdoIII.CheckedChanged += new System.EventHandler(this.OnCalculateTg);
            this.grpEarth.Controls.Add(this.rdoScarce);
            this.grpEarth.Controls.Add(this.rdoFreq);
            this.grpEarth.Location = new Point(5, 0x6b);
            this.grpEarth.Name = "grpEarth";
            this.grpEarth.Size = new Size(0x117, 0x2d);
            this.grpEarth.TabIndex = 2;
            this.grpEarth.TabStop = false;
            this.grpEarth.Text = "Earthquake Effect";
            this.rdoScarce.AutoSize = true;
            this.rdoScarce.Location = new Point(0xa2, 20);
            this.rdoScarce.Name = "rdoScarce";
            this.rdoScarce.Size = new Size(0x3f, 0x10);
            this.rdoScarce.TabIndex = 1;
            this.rdoScarce.Text = "Scarce";
            this.rdoScarce.UseVisualStyleBackColor = true;
            this.rdoScarce.CheckedChanged += new System.EventHandler(this.OnCalculateTg);
            this.rdoFreq.AutoSize = true;
            this.rdoFreq.Checked = true;
            this.rdoFreq.Location = new Point(0x33, 20);
            this.rdoFreq.Name = "rdoFreq";
            this.rdoFreq.Size = new Size(0x48, 0x10);
            this.rdoFreq.TabIndex = 0;
            this.rdoFreq.TabStop = true;
            this.rdoFreq.Text = "Frequent";
            this.rdoFreq.UseVisualStyleBackColor = true;
            this.rdoFreq.CheckedChanged += new System.EventHandler(this.OnCalculateTg);
            this.edtTg.Location = new Point(0xbd, 160);
            this.edtTg.Name = "edtTg";
            this.edtTg.Size = new Size(0x5f, 0x15);
            this.edtTg.TabIndex = 4;
            this.edtTg.Text = "0.65";
            this.edtTg.TextAlign = HorizontalAlignment.Right;
            this.edtTg.TransValue = false;
            this.edtTg.UnitType = 0;
            this.edtTg.UnitValue = 0.65;
            this.edtTg.valueTypeDouble = true;
            this.lblTg.Location = new Point(10, 0x9f);
            this.lblTg.Name = "lblTg";
            this.lblTg.Size = new Size(0xac, 0x1f);
            this.lblTg.TabIndex = 3;
            this.lblTg.Text = "Design Characteristic Period of Ground Motion (Tg) (sec)";
            this.edtDamp.Location = new Point(0xbd, 0xbb);
            this.edtDamp.Name = "edtDamp";
            this.edtDamp.Size = new Size(0x5f, 0x15);
            this.edtDamp.TabIndex = 6;
            this.edtDamp.Text = "0.05";
            this.edtDamp.TextAlign = HorizontalAlignment.Right;
            this.edtDamp.TransValue = false;
            this.edtDamp.UnitType = 0;
            this.edtDamp.UnitValue = 0.05;
            this.edtDamp.valueTypeDouble = true;
            this.lblDamp.AutoSize = true;
            this.lblDamp.Location = new Point(10, 0xc2);
            this.lblDamp.Name = "lblDamp";
            this.lblDamp.Size = new Size(0x57, 12);
            this.lblDamp.TabIndex = 5;
            this.lblDamp.Text = "Damping Ratio";
            this.edtMaxPeriod.Location = new Point(0xbd, 0xd7);
            this.edtMaxPeriod.Name = "edtMaxPeriod";
            this.edtMaxPeriod.Size = new Size(0x5f, 0x15);
            this.edtMaxPeriod.TabIndex = 8;
            this.edtMaxPeriod.Text = "10";
            this.edtMaxPeriod.TextAlign = HorizontalAlignment.Right;
            this.edtMaxPeriod.TransValue = false;
            this.edtMaxPeriod.UnitType = 0;
            this.edtMaxPeriod.UnitValue = 10.0;
            this.edtMaxPeriod.valueTypeDouble = true;
            this.lblMaxPeriod.AutoSize = true;
            this.lblMaxPeriod.Location = new Point(10, 0xde);
            this.lblMaxPeriod.Name = "lblMaxPeriod";
            this.lblMaxPeriod.Size = new Size(0x89, 12);
            this.lblMaxPeriod.TabIndex = 7;
            this.lblMaxPeriod.Text = "Maximum Period (sec)";
            base.AutoScaleDimensions = new SizeF(7f, 12f);
            base.AutoScaleMode = AutoScaleMode.None;
            base.Controls.Add(this.lblMaxPeriod);
            base.Controls.Add(this.edtMaxPeriod);
            base.Controls.Add(this.lblDamp);
            base.Controls.Add(this.edtDamp);
            base.Controls.Add(this.lblTg);
            base.Controls.Add(this.edtTg);
            base.Controls.Add(this.grpEarth);
            base.Controls.Add(this.grpSite);
            base.Controls.Add(this.grpSeis);
            base.Name = "CHN_DGJ08";
            base.Size = new Size(0x122, 0xf6);
            base.Load += new System.EventHandler(this.OnLoadForm);
            this.grpSeis.ResumeLayout(false);
            this.grpSeis.PerformLayout();
            this.grpSite.ResumeLayout(false);
            this.grpSite.PerformLayout();
            this.grpEarth.ResumeLayout(false);
            this.grpEarth.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// At damping 0.05 every correction term is zero, so _gamma is 0.9, _eta1 0.02 and _eta2
        /// 1.0; large damping floors _eta1 at 0 and _eta2 at 0.55.
        /// </summary>
        private bool SetValue() {
            double num = this.edtDamp.GetValue();
            this._gamma = 0.9 + ((0.05 - num) / (0.5 + (5.0 * num)));
            this._eta1 = 0.02 * (1.0 + ((0.05 - num) / (0.06 + (2.4 * num))));
            if (this._eta1 < 0.0) {
                this._eta1 = 0.0;
            }
            this._eta2 = 1.0 + ((0.05 - num) / (0.06 + (1.7 * num)));
            if (this._eta2 < 0.55) {
                this._eta2 = 0.55;
            }
            // Frequent gives 0.04, 0.08, 0.16 for intensities 6, 7, 8; scarce gives 0.0, 0.45,
            // 0.81.
            if (this.rdoFreq.Checked) {
                if (this.rdo6.Checked) {
                    this._alphaMax = 0.04;
                }
                else if (this.rdo7.Checked) {
                    this._alphaMax = 0.08;
                }
                else {
                    this._alphaMax = 0.16;
                }
            }
            else if (this.rdo6.Checked) {
                this._alphaMax = 0.0;
            }
            else if (this.rdo7.Checked) {
                this._alphaMax = 0.45;
            }
            else {
                this._alphaMax = 0.81;
            }
            return true;
        }
    }
}
