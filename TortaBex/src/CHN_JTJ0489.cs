/*
 * A form panel that collects seismic inputs and turns them into an acceleration response spectrum
 * as matched lists of period and acceleration. Picking an intensity sets Kh, and picking a site
 * class sets Tg. A change to Tg recomputes μ and k, which are read-only. MakeSpectrumData reads
 * the editors and combo boxes, samples the curve and writes a description string. The control
 * subscribes to language updates while its window handle exists.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;

namespace TortaBex
{
    /// <summary>
    /// Implements ObserverLanguage so the translation manager can call LangUpdate to relabel the
    /// controls.
    /// </summary>
    public class CHN_JTJ0489 : UserControl, GTS2D_adp.ObserverLanguage
    {
        #region 생성자
        /// <summary>
        /// Container that owns the UnitText editors created in InitializeComponent; Dispose
        /// releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private GroupBox grpSeis;
        private Label lblKh;
        private GTS2D_adp.UnitText edtKh;
        private RadioButton rdo9;
        private RadioButton rdo8;
        private RadioButton rdo7;
        private Label lblTg;
        private GroupBox grpSite;
        private RadioButton rdoIV;
        private Label lblNu;
        private GTS2D_adp.UnitText edtNu;
        private RadioButton rdoIII;
        private GTS2D_adp.UnitText edtTg;
        private RadioButton rdoII;
        private RadioButton rdoI;
        private Label lblK;
        private GTS2D_adp.UnitText edtK;
        private Label lblCs;
        private Label lblCi;
        private ComboBox cmbCi;
        private ComboBox cmbCs;
        private Label lblMaxPeriod;
        private GTS2D_adp.UnitText edtMaxPeriod;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.grpSeis = new System.Windows.Forms.GroupBox();
            this.lblKh = new System.Windows.Forms.Label();
            this.edtKh = new GTS2D_adp.UnitText(this.components);
            this.rdo9 = new System.Windows.Forms.RadioButton();
            this.rdo8 = new System.Windows.Forms.RadioButton();
            this.rdo7 = new System.Windows.Forms.RadioButton();
            this.lblTg = new System.Windows.Forms.Label();
            this.grpSite = new System.Windows.Forms.GroupBox();
            this.lblK = new System.Windows.Forms.Label();
            this.edtK = new GTS2D_adp.UnitText(this.components);
            this.rdoIV = new System.Windows.Forms.RadioButton();
            this.lblNu = new System.Windows.Forms.Label();
            this.edtNu = new GTS2D_adp.UnitText(this.components);
            this.rdoIII = new System.Windows.Forms.RadioButton();
            this.edtTg = new GTS2D_adp.UnitText(this.components);
            this.rdoII = new System.Windows.Forms.RadioButton();
            this.rdoI = new System.Windows.Forms.RadioButton();
            this.lblCs = new System.Windows.Forms.Label();
            this.lblCi = new System.Windows.Forms.Label();
            this.cmbCi = new System.Windows.Forms.ComboBox();
            this.cmbCs = new System.Windows.Forms.ComboBox();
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
            this.edtKh.UnitValue = 0.1;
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
            this.rdo9.CheckedChanged += new System.EventHandler(OnChangeSFI);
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
            this.rdo8.CheckedChanged += new System.EventHandler(OnChangeSFI);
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
            this.rdo7.CheckedChanged += new System.EventHandler(OnChangeSFI);
            // 
            // lblTg
            // 
            this.lblTg.Location = new System.Drawing.Point(9, 45);
            this.lblTg.Name = "lblTg";
            this.lblTg.Size = new System.Drawing.Size(172, 31);
            this.lblTg.TabIndex = 4;
            this.lblTg.Text = "Design Characteristic Period of Ground Motion (Tg) (sec)";
            // 
            // grpSite
            // 
            this.grpSite.Controls.Add(this.lblK);
            this.grpSite.Controls.Add(this.edtK);
            this.grpSite.Controls.Add(this.rdoIV);
            this.grpSite.Controls.Add(this.lblNu);
            this.grpSite.Controls.Add(this.edtNu);
            this.grpSite.Controls.Add(this.rdoIII);
            this.grpSite.Controls.Add(this.lblTg);
            this.grpSite.Controls.Add(this.edtTg);
            this.grpSite.Controls.Add(this.rdoII);
            this.grpSite.Controls.Add(this.rdoI);
            this.grpSite.Location = new System.Drawing.Point(5, 81);
            this.grpSite.Name = "grpSite";
            this.grpSite.Size = new System.Drawing.Size(279, 132);
            this.grpSite.TabIndex = 1;
            this.grpSite.TabStop = false;
            this.grpSite.Text = "Site Class";
            // 
            // lblK
            // 
            this.lblK.AutoSize = true;
            this.lblK.Location = new System.Drawing.Point(9, 106);
            this.lblK.Name = "lblK";
            this.lblK.Size = new System.Drawing.Size(145, 12);
            this.lblK.TabIndex = 8;
            this.lblK.Text = "Exponent (k = 0.9 + 0.1μ)";
            // 
            // edtK
            // 
            this.edtK.Location = new System.Drawing.Point(193, 101);
            this.edtK.Name = "edtK";
            this.edtK.ReadOnly = true;
            this.edtK.Size = new System.Drawing.Size(80, 21);
            this.edtK.TabIndex = 9;
            this.edtK.Text = "1";
            this.edtK.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edtK.TransValue = false;
            this.edtK.UnitType = 0;
            this.edtK.UnitValue = 1;
            this.edtK.valueTypeDouble = true;
            // 
            // rdoIV
            // 
            this.rdoIV.AutoSize = true;
            this.rdoIV.Location = new System.Drawing.Point(217, 21);
            this.rdoIV.Name = "rdoIV";
            this.rdoIV.Size = new System.Drawing.Size(34, 16);
            this.rdoIV.TabIndex = 3;
            this.rdoIV.Text = "IV";
            this.rdoIV.UseVisualStyleBackColor = true;
            this.rdoIV.CheckedChanged += new System.EventHandler(OnChangeSite);
            // 
            // lblNu
            // 
            this.lblNu.AutoSize = true;
            this.lblNu.Location = new System.Drawing.Point(9, 77);
            this.lblNu.Name = "lblNu";
            this.lblNu.Size = new System.Drawing.Size(147, 12);
            this.lblNu.TabIndex = 6;
            this.lblNu.Text = "Site Estimation Coeff. (μ)";
            // 
            // edtNu
            // 
            this.edtNu.Location = new System.Drawing.Point(193, 73);
            this.edtNu.Name = "edtNu";
            this.edtNu.ReadOnly = true;
            this.edtNu.Size = new System.Drawing.Size(80, 21);
            this.edtNu.TabIndex = 7;
            this.edtNu.Text = "1";
            this.edtNu.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edtNu.TransValue = false;
            this.edtNu.UnitType = 0;
            this.edtNu.UnitValue = 1;
            this.edtNu.valueTypeDouble = true;
            // 
            // rdoIII
            // 
            this.rdoIII.AutoSize = true;
            this.rdoIII.Location = new System.Drawing.Point(155, 21);
            this.rdoIII.Name = "rdoIII";
            this.rdoIII.Size = new System.Drawing.Size(32, 16);
            this.rdoIII.TabIndex = 2;
            this.rdoIII.Text = "III";
            this.rdoIII.UseVisualStyleBackColor = true;
            this.rdoIII.CheckedChanged += new System.EventHandler(OnChangeSite);
            // 
            // edtTg
            // 
            this.edtTg.Location = new System.Drawing.Point(193, 46);
            this.edtTg.Name = "edtTg";
            this.edtTg.Size = new System.Drawing.Size(80, 21);
            this.edtTg.TabIndex = 5;
            this.edtTg.Text = "0.2";
            this.edtTg.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edtTg.TransValue = false;
            this.edtTg.UnitType = 0;
            this.edtTg.UnitValue = 0.2;
            this.edtTg.valueTypeDouble = true;
            this.edtTg.TextChanged += new System.EventHandler(OnChangeTg);
            // 
            // rdoII
            // 
            this.rdoII.AutoSize = true;
            this.rdoII.Location = new System.Drawing.Point(94, 21);
            this.rdoII.Name = "rdoII";
            this.rdoII.Size = new System.Drawing.Size(29, 16);
            this.rdoII.TabIndex = 1;
            this.rdoII.Text = "II";
            this.rdoII.UseVisualStyleBackColor = true;
            this.rdoII.CheckedChanged += new System.EventHandler(OnChangeSite);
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
            this.rdoI.CheckedChanged += new System.EventHandler(OnChangeSite);
            // 
            // lblCs
            // 
            this.lblCs.AutoSize = true;
            this.lblCs.Location = new System.Drawing.Point(15, 251);
            this.lblCs.Name = "lblCs";
            this.lblCs.Size = new System.Drawing.Size(119, 12);
            this.lblCs.TabIndex = 4;
            this.lblCs.Text = "Site Coefficient (Cs)";
            // 
            // lblCi
            // 
            this.lblCi.AutoSize = true;
            this.lblCi.Location = new System.Drawing.Point(15, 226);
            this.lblCi.Name = "lblCi";
            this.lblCi.Size = new System.Drawing.Size(146, 12);
            this.lblCi.TabIndex = 2;
            this.lblCi.Text = "Important Coefficient (Ci)";
            // 
            // cmbCi
            // 
            this.cmbCi.FormattingEnabled = true;
            this.cmbCi.Location = new System.Drawing.Point(198, 221);
            this.cmbCi.Name = "cmbCi";
            this.cmbCi.Size = new System.Drawing.Size(80, 20);
            this.cmbCi.TabIndex = 3;
            // 
            // cmbCs
            // 
            this.cmbCs.FormattingEnabled = true;
            this.cmbCs.Location = new System.Drawing.Point(198, 247);
            this.cmbCs.Name = "cmbCs";
            this.cmbCs.Size = new System.Drawing.Size(80, 20);
            this.cmbCs.TabIndex = 5;
            // 
            // lblMaxPeriod
            // 
            this.lblMaxPeriod.AutoSize = true;
            this.lblMaxPeriod.Location = new System.Drawing.Point(15, 279);
            this.lblMaxPeriod.Name = "lblMaxPeriod";
            this.lblMaxPeriod.Size = new System.Drawing.Size(137, 12);
            this.lblMaxPeriod.TabIndex = 6;
            this.lblMaxPeriod.Text = "Maximum Period (sec)";
            // 
            // edtMaxPeriod
            // 
            this.edtMaxPeriod.Location = new System.Drawing.Point(198, 273);
            this.edtMaxPeriod.Name = "edtMaxPeriod";
            this.edtMaxPeriod.Size = new System.Drawing.Size(80, 21);
            this.edtMaxPeriod.TabIndex = 7;
            this.edtMaxPeriod.Text = "10";
            this.edtMaxPeriod.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edtMaxPeriod.TransValue = false;
            this.edtMaxPeriod.UnitType = 0;
            this.edtMaxPeriod.UnitValue = 10;
            this.edtMaxPeriod.valueTypeDouble = true;
            // 
            // CHN_JTJ0489
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.lblMaxPeriod);
            this.Controls.Add(this.edtMaxPeriod);
            this.Controls.Add(this.cmbCs);
            this.Controls.Add(this.cmbCi);
            this.Controls.Add(this.lblCs);
            this.Controls.Add(this.lblCi);
            this.Controls.Add(this.grpSeis);
            this.Controls.Add(this.grpSite);
            this.Name = "CHN_JTJ0489";
            this.Size = new System.Drawing.Size(290, 306);
            this.Load += new System.EventHandler(this.OnLoadForm);
            this.grpSeis.ResumeLayout(false);
            this.grpSeis.PerformLayout();
            this.grpSite.ResumeLayout(false);
            this.grpSite.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public CHN_JTJ0489()
        {
            // ApplyLanguage runs after InitializeComponent so the translated texts replace the
            // designer's literal texts.
            InitializeComponent();
            ApplyLanguage();
        }
        protected void ApplyLanguage()
        {
            grpSeis.Text = GTS2D_adp.TM._LS("Seismic Fortification Intensity", "IDS_DYNA_SPECTRUM_SEIS");
            lblKh.Text = GTS2D_adp.TM._LS("Horizontal Seismic Coeff. (Kh)", "IDS_DYNA_SPECTRUM_CHN_JTJ0489_KH");
            lblTg.Text = GTS2D_adp.TM._LS("Design Characteristic Period of Ground Motion (Tg) (sec)", "IDS_DYNA_SPECTRUM_TG");
            grpSite.Text = GTS2D_adp.TM._LS("Site Class", "IDS_DYNA_SPECTRUM_SITE");
            lblK.Text = GTS2D_adp.TM._LS("Exponent (k = 0.9 + 0.1μ)", "IDS_DYNA_SPECTRUM_CHN_JTJ0489_K");
            lblNu.Text = GTS2D_adp.TM._LS("Site Estimation Coeff. (μ)", "IDS_DYNA_SPECTRUM_CHN_JTJ0489_NU");
            lblCs.Text = GTS2D_adp.TM._LS("Site Coefficient (Cs)", "IDS_DYNA_SPECTRUM_CHN_CS");
            lblCi.Text = GTS2D_adp.TM._LS("Important Coefficient (Ci)", "IDS_DYNA_SPECTRUM_CHN_CI");
            lblMaxPeriod.Text = GTS2D_adp.TM._LS("IDS_DYNA_SPECTRUM_MAXPERIOD");
        }
        private void InitCtrls()
        {
            this.edtKh.SetUnitType(gdbAdapter.D_UNITSYS._NONE);
            this.edtTg.SetUnitType(gdbAdapter.D_UNITSYS._NONE);
            this.edtNu.SetUnitType(gdbAdapter.D_UNITSYS._NONE);
            this.edtK.SetUnitType(gdbAdapter.D_UNITSYS._NONE);
            this.edtMaxPeriod.SetUnitType(gdbAdapter.D_UNITSYS._NONE);
            this.cmbCi.Items.Clear();
            // Ci and Cs are editable combo boxes, so their Text may hold any string;
            // MakeSpectrumData parses it with the invariant culture and rejects text that is not a
            // number.
            this.cmbCi.Items.AddRange(new object[] { "0.6", "1.0", "1.3", "1.7" });
            this.cmbCs.Items.Clear();
            this.cmbCs.Items.AddRange(new object[] { "0.20", "0.25", "0.30", "0.33", "0.35" });

        }
        #endregion
        #region Spectrum Generator
        private bool SetValue()
        {
            return true;
        }
        public bool MakeSpectrumData(ref string funcName, ref string funcDesc, ref List<double> period, ref List<double> accel)
        {
            funcName = "China(JTJ004-89)";
            SetValue();

            period.Clear();
            accel.Clear();

            double perMin = 0;
            // The maximum period must be positive; otherwise a message is shown and false is
            // returned with both lists already cleared.
            double perMax = (double)this.edtMaxPeriod.GetValue();
            if (perMax <= 0)
            {
                MessageBox.Show(string.Format("{0} > 0", this.lblMaxPeriod.Text), GTS2D_adp.DBAdapter.GetProductName());
                return false;
            }
            // Gives 101 grid samples from 0 to perMax inclusive, e.g. perMax 10 → sectStep 0.1,
            // subSectStep 0.001.
            int divCount = 100;
            double sectStep = (perMax - perMin) / divCount;
            double subSectStep = sectStep / divCount;
            double Ci;
            if (!double.TryParse(this.cmbCi.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out Ci))
            {
                MessageBox.Show(this.lblCi.Text, GTS2D_adp.DBAdapter.GetProductName());
                return false;
            }
            double Cs;
            if (!double.TryParse(this.cmbCs.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out Cs))
            {
                MessageBox.Show(this.lblCs.Text, GTS2D_adp.DBAdapter.GetProductName());
                return false;
            }
            double Kh = (double)this.edtKh.GetValue();
            double k = (double)this.edtK.GetValue();
            double Tg = (double)this.edtTg.GetValue();
            // Common scale for every ordinate, e.g. Ci 1.0 × Cs 0.20 × Kh 0.1 = 0.02.
            double EtaXAf = Ci * Cs * Kh;
            // Period at which the decay 2.25(Tg/T)^k falls to 0.3, found by solving for T, e.g. Tg
            // 0.2 with k 1 → 0.2 / 0.1333 = 1.5 s.
            double dPeriod = Tg / Math.Pow(0.3 / 2.25, 1 / k);

            double EtaY = 0;
            for (int i = 0; i <= divCount; i++)
            {
                double curPeriod = perMin + sectStep * i;
                // Rises linearly from 1 at T=0 to 2.25 at T=0.1, stays level until Tg, then decays
                // by (Tg/T)^k.
                if (0 <= curPeriod && curPeriod < 0.1)
                {
                    EtaY = 1 + 12.5 * curPeriod;

                }
                else if (0.1 <= curPeriod && curPeriod < Tg)
                {
                    EtaY = 2.25;
                }
                else
                {
                    EtaY = 2.25 * Math.Pow(Tg / curPeriod, k);
                }
                #region specific period
                // Puts each breakpoint just before the first grid sample that lies strictly
                // between breakpoint+subSectStep and breakpoint+sectStep−subSectStep, so periods
                // stay ascending. Example: Tg 0.45 with step 0.1, so sample 0.5 falls in (0.451,
                // 0.549) and 0.45 is added before it. A breakpoint within subSectStep of a grid
                // point is left to that grid sample.
                if (curPeriod > 0.1 + subSectStep && curPeriod < 0.1 + sectStep - subSectStep)
                {
                    period.Add(0.1);
                    accel.Add(2.25 * EtaXAf);
                }
                if (curPeriod > Tg + subSectStep && curPeriod < Tg + sectStep - subSectStep)
                {
                    period.Add(Tg);
                    accel.Add(2.25 * EtaXAf);
                }
                if (curPeriod > dPeriod + subSectStep && curPeriod < dPeriod + sectStep - subSectStep)
                {
                    period.Add(dPeriod);
                    accel.Add(0.3 * EtaXAf);
                }
                #endregion
                // Lower bound of 0.3 on the grid ordinates, the same level that dPeriod marks.
                if (EtaY < 0.3) EtaY = 0.3;

                period.Add(curPeriod);
                accel.Add(EtaY * EtaXAf);
            }

            // Takes the labels for the description from whichever radio is checked; if none is
            // checked the label stays empty.
            string strIntensity = string.Empty;
            if (rdo7.Checked) strIntensity = "7";
            else if (rdo8.Checked) strIntensity = "8";
            else if (rdo9.Checked) strIntensity = "9";

            string strSite = string.Empty;
            if (rdoI.Checked) strSite = "I";
            else if (rdoII.Checked) strSite = "II";
            else if (rdoIII.Checked) strSite = "III";
            else if (rdoIV.Checked) strSite = "IV";
            // The arguments fill the format placeholders {0}–{5} in this order: intensity, Kh,
            // site, Tg, Ci, Cs.
            funcDesc = string.Format(GTS2D_adp.TM._LS("IDS_DYNA_SPECTRUM_CHN_JTJ0489_FUNCDESC"),
                strIntensity, Kh, strSite, Tg, Ci, Cs);
            return true;
        }
        #endregion
        #region Event Handler
        private void OnLoadForm(object sender, EventArgs e)
        {
            InitCtrls();
            // The indices are set after InitCtrls has filled the lists; the designer adds no
            // items, so setting them earlier would fail. Index 1 selects "1.0" and index 0 selects
            // "0.20".
            this.cmbCi.SelectedIndex = 1;
            this.cmbCs.SelectedIndex = 0;
        }
        private void OnChangeSFI(object sender, EventArgs e)
        {
            double Kh = 0;
            // Intensity 7, 8 or 9 sets Kh to 0.1, 0.2 or 0.4. The handler reads every radio rather
            // than the sender, because CheckedChanged fires for both the button being unchecked
            // and the one being checked.
            if (rdo7.Checked) Kh = 0.1;
            else if (rdo8.Checked) Kh = 0.2;
            else if (rdo9.Checked) Kh = 0.4;
            this.edtKh.SetValue(Kh);
        }
        private void OnChangeSite(object sender, EventArgs e)
        {
            double Tg = 0;
            // Site class I, II, III or IV sets Tg to 0.2, 0.3, 0.45 or 0.7. The explicit call to
            // OnChangeTg keeps μ and k in step with the new Tg.
            if (rdoI.Checked) Tg = 0.2;
            else if (rdoII.Checked) Tg = 0.3;
            else if (rdoIII.Checked) Tg = 0.45;
            else if (rdoIV.Checked) Tg = 0.7;
            this.edtTg.SetValue(Tg);
            OnChangeTg(sender, e);
        }
        private void OnChangeTg(object sender, EventArgs e)
        {
            double Tg = (double)this.edtTg.GetValue();
            // Edits typed into the Tg box also arrive here through TextChanged. Example: Tg 0.45 →
            // μ 0.5, k 0.95; Tg 0.7 → μ 0, k 0.9.
            double nu = 2.0 * (0.7 - Tg);
            double k = 0.9 + 0.1 * nu;
            this.edtNu.SetValue(nu);
            this.edtK.SetValue(k);
        }
        protected override void OnHandleCreated(EventArgs e)
        {
            // The language subscription follows the handle's lifetime, and LangDetach on handle
            // destruction removes it.
            GTS2D_adp.TM.INSTANCE.LangAttach(this);
            base.OnHandleCreated(e);
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            GTS2D_adp.TM.INSTANCE.LangDetach(this);
            base.OnHandleDestroyed(e);
        }
        // ObserverLanguage augment -----------
        void GTS2D_adp.ObserverLanguage.LangUpdate()
        {
            // Reapplies every translated caption when the language changes.
            ApplyLanguage();
        }
        #endregion

    }
}
