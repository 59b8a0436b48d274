namespace TortaBex {
    public class KOR_1992A : System.Windows.Forms.UserControl, GTS2D_adp.ObserverLanguage {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox grpSoil;
        /// <summary>
        /// Exactly one soil button is checked, S1 by default; MakeSpectrumData maps S1, S2 and S3
        /// to C = 1.0, 1.2 and 1.5.
        /// </summary>
        private System.Windows.Forms.RadioButton rdoS3;
        private System.Windows.Forms.RadioButton rdoS2;
        private System.Windows.Forms.RadioButton rdoS1;
        private System.Windows.Forms.GroupBox grpEarth;
        /// <summary>
        /// A checked rdoArea1 gives A = 0.08; any other state gives 0.12.
        /// </summary>
        private System.Windows.Forms.RadioButton rdoArea2;
        private System.Windows.Forms.RadioButton rdoArea1;
        /// <summary>
        /// Both combos keep the default editable style, so their text is parsed in MakeSpectrumData
        /// rather than trusted to be one of the listed items.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbI;
        private System.Windows.Forms.ComboBox cmbR;
        private System.Windows.Forms.Label lblI;
        private System.Windows.Forms.Label lblR;
        private System.Windows.Forms.Label lblMaxPeriod;
        private GTS2D_adp.UnitText edtMaxPeriod;
        /// <summary>
        /// Disposing the components container also releases edtMaxPeriod, which was constructed
        /// with that container.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.grpSoil = new System.Windows.Forms.GroupBox();
            this.rdoS3 = new System.Windows.Forms.RadioButton();
            this.rdoS2 = new System.Windows.Forms.RadioButton();
            this.rdoS1 = new System.Windows.Forms.RadioButton();
            this.grpEarth = new System.Windows.Forms.GroupBox();
            this.rdoArea2 = new System.Windows.Forms.RadioButton();
            this.rdoArea1 = new System.Windows.Forms.RadioButton();
            this.cmbI = new System.Windows.Forms.ComboBox();
            this.cmbR = new System.Windows.Forms.ComboBox();
            this.lblI = new System.Windows.Forms.Label();
            this.lblR = new System.Windows.Forms.Label();
            this.lblMaxPeriod = new System.Windows.Forms.Label();
            this.edtMaxPeriod = new GTS2D_adp.UnitText(this.components);
            this.grpSoil.SuspendLayout();
            this.grpEarth.SuspendLayout();
            this.SuspendLayout();
            //
            // grpSoil
            //
            this.grpSoil.Controls.Add(this.rdoS3);
            this.grpSoil.Controls.Add(this.rdoS2);
            this.grpSoil.Controls.Add(this.rdoS1);
            this.grpSoil.Location = new System.Drawing.Point(5, 3);
            this.grpSoil.Name = "grpSoil";
            this.grpSoil.Size = new System.Drawing.Size(279, 45);
            this.grpSoil.TabIndex = 0;
            this.grpSoil.TabStop = false;
            this.grpSoil.Text = "지반프로파일 종류";
            //
            // rdoS3
            //
            this.rdoS3.AutoSize = true;
            this.rdoS3.Location = new System.Drawing.Point(185, 21);
            this.rdoS3.Name = "rdoS3";
            this.rdoS3.Size = new System.Drawing.Size(67, 16);
            this.rdoS3.TabIndex = 2;
            this.rdoS3.Text = "S3 (1.5)";
            this.rdoS3.UseVisualStyleBackColor = true;
            //
            // rdoS2
            //
            this.rdoS2.AutoSize = true;
            this.rdoS2.Location = new System.Drawing.Point(96, 21);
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
            this.rdoS1.Location = new System.Drawing.Point(7, 21);
            this.rdoS1.Name = "rdoS1";
            this.rdoS1.Size = new System.Drawing.Size(67, 16);
            this.rdoS1.TabIndex = 0;
            this.rdoS1.TabStop = true;
            this.rdoS1.Text = "S1 (1.0)";
            this.rdoS1.UseVisualStyleBackColor = true;
            //
            // grpEarth
            //
            this.grpEarth.Controls.Add(this.rdoArea2);
            this.grpEarth.Controls.Add(this.rdoArea1);
            this.grpEarth.Location = new System.Drawing.Point(5, 55);
            this.grpEarth.Name = "grpEarth";
            this.grpEarth.Size = new System.Drawing.Size(279, 45);
            this.grpEarth.TabIndex = 1;
            this.grpEarth.TabStop = false;
            this.grpEarth.Text = "지진구역";
            //
            // rdoArea2
            //
            this.rdoArea2.AutoSize = true;
            this.rdoArea2.Location = new System.Drawing.Point(157, 21);
            this.rdoArea2.Name = "rdoArea2";
            this.rdoArea2.Size = new System.Drawing.Size(93, 16);
            this.rdoArea2.TabIndex = 1;
            this.rdoArea2.Text = "구역 2 (0.12)";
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
            this.rdoArea1.Text = "구역 1 (0.08)";
            this.rdoArea1.UseVisualStyleBackColor = true;
            //
            // cmbI
            //
            this.cmbI.DropDownHeight = 200;
            this.cmbI.FormattingEnabled = true;
            this.cmbI.IntegralHeight = false;
            this.cmbI.Location = new System.Drawing.Point(206, 107);
            this.cmbI.Name = "cmbI";
            this.cmbI.Size = new System.Drawing.Size(77, 20);
            this.cmbI.TabIndex = 3;
            //
            // cmbR
            //
            this.cmbR.DropDownHeight = 200;
            this.cmbR.FormattingEnabled = true;
            this.cmbR.IntegralHeight = false;
            this.cmbR.Location = new System.Drawing.Point(206, 134);
            this.cmbR.Name = "cmbR";
            this.cmbR.Size = new System.Drawing.Size(77, 20);
            this.cmbR.TabIndex = 5;
            //
            // lblI
            //
            this.lblI.AutoSize = true;
            this.lblI.Location = new System.Drawing.Point(7, 111);
            this.lblI.Name = "lblI";
            this.lblI.Size = new System.Drawing.Size(82, 12);
            this.lblI.TabIndex = 2;
            this.lblI.Text = "위험도계수 (I)";
            //
            // lblR
            //
            this.lblR.AutoSize = true;
            this.lblR.Location = new System.Drawing.Point(7, 138);
            this.lblR.Name = "lblR";
            this.lblR.Size = new System.Drawing.Size(99, 12);
            this.lblR.TabIndex = 4;
            this.lblR.Text = "응답수정계수 (R)";
            //
            // lblMaxPeriod
            //
            this.lblMaxPeriod.AutoSize = true;
            this.lblMaxPeriod.Location = new System.Drawing.Point(7, 164);
            this.lblMaxPeriod.Name = "lblMaxPeriod";
            this.lblMaxPeriod.Size = new System.Drawing.Size(88, 12);
            this.lblMaxPeriod.TabIndex = 6;
            this.lblMaxPeriod.Text = "최대주기 (sec)";
            //
            // edtMaxPeriod
            //
            this.edtMaxPeriod.Location = new System.Drawing.Point(206, 160);
            this.edtMaxPeriod.Name = "edtMaxPeriod";
            this.edtMaxPeriod.Size = new System.Drawing.Size(77, 21);
            this.edtMaxPeriod.TabIndex = 7;
            this.edtMaxPeriod.Text = "10";
            this.edtMaxPeriod.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edtMaxPeriod.TransValue = false;
            this.edtMaxPeriod.UnitType = gdbAdapter.D_UNITSYS._NONE;
            this.edtMaxPeriod.UnitValue = 10D;
            this.edtMaxPeriod.valueTypeDouble = true;
            //
            // KOR_1992A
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
            this.Name = "KOR_1992A";
            this.Size = new System.Drawing.Size(290, 192);
            this.Load += new System.EventHandler(this.OnLoadForm);
            this.grpSoil.ResumeLayout(false);
            this.grpSoil.PerformLayout();
            this.grpEarth.ResumeLayout(false);
            this.grpEarth.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        public KOR_1992A() : base() {
            InitializeComponent();
            ApplyLanguage();
        }

        /// <summary>
        /// Passes each Korean caption and its resource key to TM._LS; this runs at construction and
        /// again on every LangUpdate.
        /// </summary>
        protected void ApplyLanguage() {
            grpSoil.Text = GTS2D_adp.TM._LS("지반프로파일 종류", "IDS_DYNA_SPECTRUM_PROFILE");
            grpEarth.Text = GTS2D_adp.TM._LS("지진구역", "IDS_DYNA_SPECTRUM_EARTH");
            rdoArea2.Text = GTS2D_adp.TM._LS("구역 2 (0.12)", "IDS_DYNA_SPECTRUM_AREA2");
            rdoArea1.Text = GTS2D_adp.TM._LS("구역 1 (0.08)", "IDS_DYNA_SPECTRUM_AREA1");
            lblI.Text = GTS2D_adp.TM._LS("위험도계수 (I)", "IDS_DYNA_SPECTRUM_I");
            lblR.Text = GTS2D_adp.TM._LS("응답수정계수 (R)", "IDS_DYNA_SPECTRUM_R");
            lblMaxPeriod.Text = GTS2D_adp.TM._LS("최대주기 (sec)", "IDS_DYNA_SPECTRUM_MAXPERIOD");
        }

        /// <summary>
        /// Clearing first keeps the item lists from doubling if this runs more than once.
        /// </summary>
        void InitCtrls() {
            edtMaxPeriod.SetUnitType(gdbAdapter.D_UNITSYS._NONE);

            cmbI.Items.Clear();
            cmbI.Items.AddRange(new object[] { "0.8", "1.0", "1.2", "1.5"});
            cmbR.Items.Clear();
            cmbR.Items.AddRange(new object[] { "1.0", "2.0", "3.0", "3.5", "4.0", "4.5", "5.0", "6.0"});
        }

        private bool SetValue() {
            return true;
        }

        public bool MakeSpectrumData(ref string funcName, ref string funcDesc, ref System.Collections.Generic.List<double> period, ref System.Collections.Generic.List<double> accel) {
            funcName = "KS1992";
            SetValue();

            period.Clear();
            accel.Clear();


            double minPeriod = 0.0;
            double maxPeriod = edtMaxPeriod.GetValue();
            // On a non-positive maximum, the user sees the label caption followed by "> 0" in a
            // box titled with the product name; false returns after the lists have already been
            // cleared.
            if(maxPeriod <= 0.0) {
                System.Windows.Forms.MessageBox.Show(string.Format("{0} > 0", lblMaxPeriod.Text), GTS2D_adp.DBAdapter.GetProductName());
                return false;
            }
            // The loop samples 101 points at step perDelta = maxPeriod/100, e.g. 0.1 s for the
            // default 10 s; perDelta2, 0.001 s there, is the tolerance for inserting the corner
            // period.
            int count = 100;
            double perDelta = (maxPeriod - minPeriod) / count;
            double perDelta2 = perDelta / count;

            double C = 0.0;
            if(rdoS1.Checked) {
                C = 1.0;
            } else if(rdoS2.Checked) {
                C = 1.2;
            } else if(rdoS3.Checked) {
                C = 1.5;
            }
            double A = rdoArea1.Checked ? 0.08 : 0.12;
            double I, R;
            double.TryParse(cmbI.Text, out I);
            double.TryParse(cmbR.Text, out R);
            if(0.0 >= I) {
                System.Windows.Forms.MessageBox.Show(string.Format("{0} > 0", lblI.Text), GTS2D_adp.DBAdapter.GetProductName());
                return false;
            }
            if(0.0 >= R) {
                System.Windows.Forms.MessageBox.Show(string.Format("{0} > 0", lblR.Text), GTS2D_adp.DBAdapter.GetProductName());
                return false;
            }

            double S = 0.0;
            double Sa = 0.0;
            double Te = 0.0;

            // Per point, S = 1/(1.2·√T) is capped at 1.5 and set to 1.5 at T = 0. Sa = S·C is
            // capped at 1.75, and the stored value is Sa·A·I/R. For example, T = 1, C = 1.2, A =
            // 0.08 and I = R = 1 give S ≈ 0.833, Sa = 1.0 and accel 0.08.
            for(int i = 0; i <= count; ++i) {
                double per = minPeriod + perDelta * i;
                if(0.0 >= per) {
                    S = 1.5;
                } else {
                    S = 1.0 / (1.2 * System.Math.Sqrt(per));
                }
                if(S > 1.5) {
                    S = 1.5;
                }
                Sa = S * C;
                if(Sa > 1.75) {
                    Sa = 1.75;
                }
                // With C = 1.0, Te = 0.30864 is where 1/(1.2·√T) reaches the 1.5 cap. Otherwise Te
                // = ((C/1.75)/1.2)² is where C/(1.2·√T) reaches 1.75, about 0.3265 s for C = 1.2
                // and 0.5102 s for C = 1.5.
                if(C == 1.0) {
                    Te = 0.30864;
                    // Te is added just before per only when it lies inside (per − perDelta, per)
                    // by more than perDelta2, so periods stay ascending without near-duplicates;
                    // with a 10 s maximum, 0.30864 lands between 0.3 and 0.4.
                    if(per > Te + perDelta2 && per - perDelta < Te - perDelta2) {
                        period.Add(Te);
                        accel.Add(1.5 * C * A * I / R);
                    }
                } else {
                    Te = (C / 1.75) / 1.2;
                    Te = Te * Te;
                    if(per > Te + perDelta2 && per - perDelta < Te - perDelta2) {
                        period.Add(Te);
                        accel.Add(1.75 * A * I / R);
                    }
                }
                period.Add(per);
                accel.Add(Sa * A * I / R);
            }
            funcDesc = string.Format("Soil = {0:0.00}, EPA = {1:0.000}, I = {2:0.000}, R = {3:0.000}", C, A, I, R);
            return true;
        }

        private void OnLoadForm(object sender, System.EventArgs e) {
            InitCtrls();
            // SelectedIndex is set only after InitCtrls has filled the items, since an index into
            // an empty list is out of range; the defaults select I = 1.0 and R = 1.0.
            cmbI.SelectedIndex = 1;
            cmbR.SelectedIndex = 0;
        }

        protected override void OnHandleCreated(System.EventArgs e) {
            // Registers with the shared TM instance as a language observer for as long as the
            // handle exists; OnHandleDestroyed below detaches it.
            GTS2D_adp.TM.INSTANCE.LangAttach(this);
            base.OnHandleCreated(e);
        }

        protected override void OnHandleDestroyed(System.EventArgs e) {
            GTS2D_adp.TM.INSTANCE.LangDetach(this);
            base.OnHandleDestroyed(e);
        }

        /// <summary>
        /// Called through the ObserverLanguage interface to re-apply the translated captions.
        /// </summary>
        public void LangUpdate() {
            ApplyLanguage();
        }
    }
}
