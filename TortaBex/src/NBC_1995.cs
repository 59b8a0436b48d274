/*
 * Provides an input panel for a spectrum driven by a zonal velocity ratio v, an acceleration zone
 * Za, a velocity zone Zv and a maximum period, and samples it into matching period and
 * acceleration lists. The Load handler fills the three combos and selects their defaults.
 * MakeSpectrumData reads them, picks a plateau coefficient from the two zones and builds the
 * curve. Captions are fixed in the designer code and no language observer is registered.
 */
namespace TortaBex {
    public class NBC_1995 : System.Windows.Forms.UserControl {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ComboBox cmbV;
        private System.Windows.Forms.Label lblV;
        private System.Windows.Forms.ComboBox cmbZa;
        private System.Windows.Forms.Label lblZa;
        private System.Windows.Forms.ComboBox cmbZv;
        private System.Windows.Forms.Label lblZv;
        private System.Windows.Forms.Label lblMaxPeriod;
        private GTS2D_adp.UnitText edtMaxPeriod;
        public NBC_1995()
            : base() {
            InitializeComponent();
        }

        void InitCtrls() {
            edtMaxPeriod.SetUnitType(gdbAdapter.D_UNITSYS._NONE);

            cmbV.Items.Clear();
            // cmbV is editable, so its text is checked with TryParse later. cmbZa and cmbZv are
            // drop-down lists sharing one zones array, so once an item is selected their text is
            // one of "0" to "6".
            cmbV.Items.AddRange(new object[] { "0.00", "0.05", "0.10", "0.15", "0.20", "0.30", "0.40"});
            object[] zones = new object[] { "0", "1", "2", "3", "4", "5", "6"};
            cmbZa.Items.Clear();
            cmbZa.Items.AddRange(zones);
            cmbZv.Items.Clear();
            cmbZv.Items.AddRange(zones);
        }

        private bool SetValue() {
            return true;
        }

        /// <summary>
        /// Fills 101 evenly spaced samples from 0 to the maximum period plus the plateau corner.
        /// Returns false, leaving the lists empty, when the maximum period is not positive or the velocity ratio is not a number.
        /// </summary>
        public bool MakeSpectrumData(ref string funcName, ref string funcDesc, ref System.Collections.Generic.List<double> period, ref System.Collections.Generic.List<double> accel) {
            funcName = "NBC1995";
            SetValue();

            period.Clear();
            accel.Clear();

            double minPeriod = 0.0;
            double maxPeriod = edtMaxPeriod.GetValue();
            if(maxPeriod <= 0.0) {
                System.Windows.Forms.MessageBox.Show(string.Format("{0} > 0", lblMaxPeriod.Text), GTS2D_adp.DBAdapter.GetProductName());
                return false;
            }
            int count = 100;
            double perDelta = (maxPeriod - minPeriod) / count;
            double perDelta2 = perDelta / count;

            // coeffC comes from comparing the zones: Za > Zv gives 4.2, equal zones give 3.0 and
            // Za < Zv gives 2.1; the load defaults (1, 1) give 3.0.
            double zoneA = double.Parse(cmbZa.Text);
            double zoneV = double.Parse(cmbZv.Text);
            double coeffC = 0.0;
            if(zoneA > zoneV) {
                coeffC = 4.2;
            } else if(zoneA == zoneV) {
                coeffC = 3.0;
            } else if(zoneA < zoneV) {
                coeffC = 2.1;
            }
            double velRatio;
            if(!double.TryParse(cmbV.Text, out velRatio)) {
                System.Windows.Forms.MessageBox.Show(lblV.Text, GTS2D_adp.DBAdapter.GetProductName());
                return false;
            }

            // flexPeriod is where 1.2814/T meets the cap coeffC, e.g. 1.2814/3.0 ≈ 0.4271 s.
            double flexPeriod = 1.2814 / coeffC;
            double sum = 0.0;
            // Each sample stores min(coeffC, 1.2814/T)·v, using coeffC at T = 0. For v = 0.05 and
            // coeffC = 3.0, T = 1 gives about 0.0641, and any T up to 0.4271 gives 0.15.
            for(int i = 0; i <= count; ++i) {
                double per = minPeriod + perDelta * i;
                if(0.0 >= per) {
                    sum = coeffC;
                } else {
                    sum = (1.2814 / per);
                }
                sum = System.Math.Min(coeffC, sum);

                // flexPeriod is added just before per when per lies within (flexPeriod +
                // perDelta2, flexPeriod + perDelta − perDelta2), so the list stays ascending; with
                // a 10 s maximum it lands between 0.4 and 0.5.
                if(flexPeriod + perDelta2 < per && flexPeriod + perDelta - perDelta2 > per) {
                    period.Add(flexPeriod);
                    accel.Add(coeffC * velRatio);
                }
                period.Add(per);
                accel.Add(sum * velRatio);
            }
            funcDesc = string.Format("v={0:0.00}, Za={1:0.0}, Zv={2:0.0}", velRatio, zoneA, zoneV);
            return true;
        }

        private void OnLoadForm(object sender, System.EventArgs e) {
            InitCtrls();
            // The defaults select v = 0.05, Za = 1 and Zv = 1; InitCtrls must run first so these
            // indexes exist.
            cmbV.SelectedIndex = 1;
            cmbZa.SelectedIndex = 1;
            cmbZv.SelectedIndex = 1;
        }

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
            this.cmbV = new System.Windows.Forms.ComboBox();
            this.lblV = new System.Windows.Forms.Label();
            this.cmbZa = new System.Windows.Forms.ComboBox();
            this.lblZa = new System.Windows.Forms.Label();
            this.cmbZv = new System.Windows.Forms.ComboBox();
            this.lblZv = new System.Windows.Forms.Label();
            this.lblMaxPeriod = new System.Windows.Forms.Label();
            this.edtMaxPeriod = new GTS2D_adp.UnitText(this.components);
            this.SuspendLayout();
            //
            // cmbV
            //
            this.cmbV.DropDownHeight = 200;
            this.cmbV.FormattingEnabled = true;
            this.cmbV.IntegralHeight = false;
            this.cmbV.Location = new System.Drawing.Point(0x9a, 3);
            this.cmbV.Name = "cmbV";
            this.cmbV.Size = new System.Drawing.Size(121, 20);
            this.cmbV.TabIndex = 1;
            //
            // lblV
            //
            this.lblV.AutoSize = true;
            this.lblV.Location = new System.Drawing.Point(5, 7);
            this.lblV.Name = "lblV";
            this.lblV.Size = new System.Drawing.Size(138, 12);
            this.lblV.TabIndex = 0;
            this.lblV.Text = "Zonal Velocity Ratio (v)";
            //
            // cmbZa
            //
            this.cmbZa.DropDownHeight = 200;
            this.cmbZa.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbZa.FormattingEnabled = true;
            this.cmbZa.IntegralHeight = false;
            this.cmbZa.Location = new System.Drawing.Point(0x9a, 30);
            this.cmbZa.Name = "cmbZa";
            this.cmbZa.Size = new System.Drawing.Size(121, 20);
            this.cmbZa.TabIndex = 3;
            //
            // lblZa
            //
            this.lblZa.AutoSize = true;
            this.lblZa.Location = new System.Drawing.Point(5, 35);
            this.lblZa.Name = "lblZa";
            this.lblZa.Size = new System.Drawing.Size(137, 12);
            this.lblZa.TabIndex = 2;
            this.lblZa.Text = "Acceleration Zone (Za)";
            //
            // cmbZv
            //
            this.cmbZv.DropDownHeight = 200;
            this.cmbZv.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbZv.FormattingEnabled = true;
            this.cmbZv.IntegralHeight = false;
            this.cmbZv.Location = new System.Drawing.Point(0x9a, 0x39);
            this.cmbZv.Name = "cmbZv";
            this.cmbZv.Size = new System.Drawing.Size(121, 20);
            this.cmbZv.TabIndex = 5;
            //
            // lblZv
            //
            this.lblZv.AutoSize = true;
            this.lblZv.Location = new System.Drawing.Point(5, 0x3e);
            this.lblZv.Name = "lblZv";
            this.lblZv.Size = new System.Drawing.Size(111, 12);
            this.lblZv.TabIndex = 4;
            this.lblZv.Text = "Velocity Zone (Zv)";
            //
            // lblMaxPeriod
            //
            this.lblMaxPeriod.AutoSize = true;
            this.lblMaxPeriod.Location = new System.Drawing.Point(5, 0x57);
            this.lblMaxPeriod.Name = "lblMaxPeriod";
            this.lblMaxPeriod.Size = new System.Drawing.Size(137, 12);
            this.lblMaxPeriod.TabIndex = 6;
            this.lblMaxPeriod.Text = "Maximum Period (sec)";
            //
            // edtMaxPeriod
            //
            this.edtMaxPeriod.Location = new System.Drawing.Point(0x9a, 0x53);
            this.edtMaxPeriod.Name = "edtMaxPeriod";
            this.edtMaxPeriod.Size = new System.Drawing.Size(0x79, 0x15);
            this.edtMaxPeriod.TabIndex = 7;
            this.edtMaxPeriod.Text = "10";
            this.edtMaxPeriod.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edtMaxPeriod.TransValue = false;
            this.edtMaxPeriod.UnitType = gdbAdapter.D_UNITSYS._NONE;
            this.edtMaxPeriod.UnitValue = 10D;
            this.edtMaxPeriod.valueTypeDouble = true;
            //
            // NBC_1995
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.lblMaxPeriod);
            this.Controls.Add(this.edtMaxPeriod);
            this.Controls.Add(this.lblZv);
            this.Controls.Add(this.cmbZv);
            this.Controls.Add(this.lblZa);
            this.Controls.Add(this.cmbZa);
            this.Controls.Add(this.lblV);
            this.Controls.Add(this.cmbV);
            this.Name = "NBC_1995";
            this.Size = new System.Drawing.Size(290, 0x72);
            this.Load += new System.EventHandler(this.OnLoadForm);
            this.ResumeLayout(false);
            this.PerformLayout();

        }


    }
}
