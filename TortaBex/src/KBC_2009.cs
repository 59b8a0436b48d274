/*
 * Turns a KBC 2009 seismic zone and site class into the spectrum values Fa, Fv, Sds and Sd1, and
 * samples the resulting design spectrum. Zone and site selections run SetFaFvSdsSd1, which writes
 * all four values into the edit boxes; typing Fa or Fv recomputes only Sds or Sd1.
 * MakeSpectrumData then reads Sds, Sd1, Ie, R and the maximum period from the controls and fills
 * period and acceleration lists.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using GTS2D_adp;

namespace TortaBex {
    public partial class KBC_2009 : System.Windows.Forms.UserControl {
        public KBC_2009() {
            InitializeComponent();
        }

        /// <summary>
        /// Item order matters: the Calc methods map zone index 0/1 to Zf 0.22/0.14 and site indices
        /// 0–4 to Sa–Se, and SetComboValue selects cmbZF items by index.
        /// </summary>
        private void InitCtrls() {
            cmbZone.Items.Clear();
            cmbZone.Items.AddRange(new object[] { "1", "2" });
            cmbZF.Items.Clear();
            cmbZF.Items.AddRange(new object[] { "0.14", "0.22" });
            cmbSite.Items.Clear();
            cmbSite.Items.AddRange(new object[] { "Sa", "Sb", "Sc", "Sd", "Se" });
            cmbIe.Items.Clear();
            cmbIe.Items.AddRange(new object[] { "1.0", "1.2", "1.5" });
            cmbR.Items.Clear();
            cmbR.Items.AddRange(new object[] {  "1.25", "1.5", "2.5", "3.0", "3.25", "3.5", "4.0", "4.5", "5.0",
                                                "5.5", "6.0", "6.5", "7.0", "7.5", "8.0"});
        }

        private bool SetValue() {
            return true;
        }

        #region GenerateFunc
        /// <summary>
        /// Both lists are cleared first, so after a failed check they stay empty and false is
        /// returned after a message box; funcDesc is set only on success.
        /// </summary>
        public bool MakeSpectrumData(ref string funcName, ref string funcDesc, ref List<double> period, ref List<double> accel) {
            funcName = "KBC2009";
            SetValue();

            period.Clear();
            accel.Clear();

            //+++ Check
            double minPeriod = 0.0;
            double maxPeriod = edtMaxPeriod.GetValue();
            if (maxPeriod <= 0.0) {
                MessageBox.Show(string.Format("{0} > 0", lblMaxPeriod.Text), DBAdapter.GetProductName());
                return false;
            }

            int segments = 100;
            // Example: a maximum period of 10 gives 101 samples 0.1 apart and a tolerance perStepF
            // of 0.001.
            double perStep = (maxPeriod - minPeriod) / segments;
            double perStepF = perStep / 100.0;

            double Sds = edtSds.GetValue();
            double Sd1 = edtSd1.GetValue();
            // Ie and R are parsed from editable combo text; text that is not a number becomes 0
            // and fails the checks below.
            double Ie, R;
            if (!double.TryParse(cmbIe.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out Ie)) Ie = 0.0;
            if (!double.TryParse(cmbR.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out R)) R = 0.0;
            if (Sds <= 0) {
                MessageBox.Show(string.Format("{0} > 0", lblSds.Text), DBAdapter.GetProductName());
                return false;
            }
            if (Sd1 <= 0) {
                MessageBox.Show(string.Format("{0} > 0", lblSd1.Text), DBAdapter.GetProductName());
                return false;
            }
            if (Ie <= 0.0) {
                MessageBox.Show(string.Format("{0} > 0", lblIe.Text), DBAdapter.GetProductName());
                return false;
            }
            if (R <= 0.0) {
                MessageBox.Show(string.Format("{0} > 0", lblR.Text), DBAdapter.GetProductName());
                return false;
            }

            double designAccel = 0;
            // Example: Sds 0.4987 and Sd1 0.2875 give T0 0.5765 and Ts 0.1153; both are positive
            // because the checks above require positive Sds and Sd1.
            double design_T0 = Sd1 / Sds;
            double design_Ts = 0.2 * design_T0;

            //+++ Generate function
            for (int i = 0; i <= segments; i++) {
                double per = minPeriod + perStep * i;

                // A linear rise from 0.4·Sds at period 0 to Sds at Ts, a plateau up to T0, then
                // Sd1/period capped at Sds, all scaled by Ie/R; per is never negative, so one
                // branch always applies.
                if (per >= 0.0 && per <= design_Ts) {
                    designAccel = ((0.6 * (Sds / design_Ts) * per) + (0.4 * Sds)) * Ie / R;
                }
                else if (per > design_Ts && per <= design_T0) {
                    designAccel = Sds * Ie / R;
                }
                else if (per > design_T0) {
                    designAccel = Math.Min((Sd1 / per) * Ie / R, Sds * Ie / R);
                }

                // Adds Ts before the first sample past it, unless a sample lies within perStepF of
                // Ts, which keeps periods ascending. Example: Ts 0.1153 with step 0.1 matches per
                // 0.2 (window 0.1163–0.2143), so (0.1153, Sds·Ie/R) precedes (0.2, ...); T0 0.5765
                // is likewise added before 0.6.
                if (per > design_Ts + perStepF && per < design_Ts + perStep - perStepF) {
                    period.Add(design_Ts);
                    accel.Add(Sds * Ie / R);
                }
                if (per > design_T0 + perStepF && per < design_T0 + perStep - perStepF) {
                    period.Add(design_T0);
                    accel.Add(Sds * Ie / R);
                }

                period.Add(per);
                accel.Add(designAccel);
            }

            // Zf here is the cmbZF text, while the Calc methods take Zf from the zone index.
            string strSite = cmbSite.Text;
            int nZone = cmbZone.SelectedIndex + 1;
            double Zf = double.Parse(cmbZF.Text);
            double Fa = edtFA.GetValue();
            double Fv = edtFV.GetValue();

            funcDesc = string.Format("Zone={0}, S={1:0.00}, Site={2}, Fa={3:0.00}, Fv={4:0.00}, Sds={5:0.00}, Sd1={6:0.00}, Ie={7:0.0}, R={8:0.0}",
                                                        nZone, Zf, strSite, Fa, Fv, Sds, Sd1, Ie, R);
            return true;
        }
        #endregion

        /// <summary>
        /// Sds needs Fa and Sd1 needs Fv, hence the order; if zone or site has no selection (index
        /// -1), a Calc returns false and the edit boxes keep their old values.
        /// </summary>
        private void SetFaFvSdsSd1() {
            double dFa = 0;
            double dFv = 0;
            double dSds = 0;
            double dSd1 = 0;

            if (!CalcKBC2009Fa(cmbZone.SelectedIndex, cmbSite.SelectedIndex, ref dFa)) return;
            if (!CalcKBC2009Fv(cmbZone.SelectedIndex, cmbSite.SelectedIndex, ref dFv)) return;
            if (!CalcKBC2009Sds(cmbZone.SelectedIndex, dFa, ref dSds)) return;
            if (!CalcKBC2009Sd1(cmbZone.SelectedIndex, dFv, ref dSd1)) return;

            edtFA.SetValue(dFa);
            edtFV.SetValue(dFv);
            edtSds.SetValue(dSds);
            edtSd1.SetValue(dSd1);
        }

        /// <summary>
        /// PGA is 2.5·Zf; site indices 2–4 interpolate linearly between breakpoints. Example: zone
        /// index 0 gives Zf 0.22 and PGA 0.55, so site index 3 gives -0.8·0.55 + 1.8 = 1.36.
        /// </summary>
        private bool CalcKBC2009Fa(int nSeismicZone, int nSiteClass, ref double dFa) {
            //Summary{Calculate KBC2009 Fa Value}
            if (nSeismicZone < 0 || nSeismicZone > 1) return false;
            if (nSiteClass < 0 || nSiteClass > 4) return false;

            double Zf = (nSeismicZone == 0) ? 0.22 : 0.14;
            double PGA = Zf * 2.5;

            if (nSiteClass == 0) dFa = 0.8;
            else if (nSiteClass == 1) dFa = 1.0;
            else if (nSiteClass == 2) {
                if (PGA <= 0.5) dFa = 1.2;
                else if (PGA >= 0.75) dFa = 1.1;
                else dFa = -0.4 * PGA + 1.4;
            }
            else if (nSiteClass == 3) {
                if (PGA <= 0.25) dFa = 1.6;
                else if (PGA >= 0.75) dFa = 1.2;
                else dFa = -0.8 * PGA + 1.8;
            }
            else {
                if (PGA <= 0.25) dFa = 2.5;
                else if (PGA >= 0.75) dFa = 1.3;
                else dFa = -2.4 * PGA + 3.1;
            }

            return true;
        }

        /// <summary>
        /// For site indices 3 and 4 the line breaks at Zf 0.2, where both pieces give the same
        /// value (2.0 and 3.2). Example: Zf 0.22 at site index 3 gives -2·0.22 + 2.4 = 1.96.
        /// </summary>
        private bool CalcKBC2009Fv(int nSeismicZone, int nSiteClass, ref double dFv) {
            //Summary{Calculate KBC2009 Fv Value}
            if (nSeismicZone < 0 || nSeismicZone > 1) return false;
            if (nSiteClass < 0 || nSiteClass > 4) return false;

            double Zf = (nSeismicZone == 0) ? 0.22 : 0.14;

            if (nSiteClass == 0) dFv = 0.8;
            else if (nSiteClass == 1) dFv = 1.0;
            else if (nSiteClass == 2) {
                if (Zf <= 0.1) dFv = 1.7;
                else if (Zf >= 0.3) dFv = 1.5;
                else dFv = -1.0 * Zf + 1.8;
            }
            else if (nSiteClass == 3) {
                if (Zf <= 0.1) dFv = 2.4;
                else if (Zf >= 0.3) dFv = 1.8;
                else if (Zf == 0.2) dFv = 2.0;
                else if (Zf > 0.1 && Zf < 0.2) dFv = -4.0 * Zf + 2.8;
                else dFv = -2.0 * Zf + 2.4;
            }
            else {
                if (Zf <= 0.1) dFv = 3.5;
                else if (Zf >= 0.3) dFv = 2.8;
                else if (Zf == 0.2) dFv = 3.2;
                else if (Zf > 0.1 && Zf < 0.2) dFv = -3.0 * Zf + 3.8;
                else dFv = -4.0 * Zf + 4.0;
            }
            return true;
        }

        private bool CalcKBC2009Sds(int nSeismicZone, double dFa, ref double dSds) {
            //Summary{Calculate KBC2009 Sds Value}
            if (nSeismicZone < 0 || nSeismicZone > 1) return false;

            double Zf = (nSeismicZone == 0) ? 0.22 : 0.14;
            // Example: Zf 0.22 and Fa 1.36 give 2/3 · 0.55 · 1.36 ≈ 0.4987.
            dSds = 2.0 / 3.0 * Zf * 2.5 * dFa;
            return true;
        }

        private bool CalcKBC2009Sd1(int nSeismicZone, double dFv, ref double dSd1) {
            //Summary{Calculate KBC2009 Sd1 Value}
            if (nSeismicZone < 0 || nSeismicZone > 1) return false;

            double Zf = (nSeismicZone == 0) ? 0.22 : 0.14;
            // Example: Zf 0.22 and Fv 1.96 give 2/3 · 0.22 · 1.96 ≈ 0.2875.
            dSd1 = 2.0 / 3.0 * Zf * dFv;
            return true;
        }

        /// <summary>
        /// Zone index 0 selects "0.22" and any other index, including -1, selects "0.14"; a changed
        /// index raises cmbZF's handlers, which run SetFaFvSdsSd1 again.
        /// </summary>
        private void SetComboValue() {
            int zone = cmbZone.SelectedIndex;
            int siteClass = cmbSite.SelectedIndex;

            if (zone == 0) {
                cmbZF.SelectedIndex = 1;
                return;
            }

            cmbZF.SelectedIndex = 0;
            return;
        }

        private void OnLoadForm(object sender, EventArgs e) {
            // InitCtrls must come first, since setting SelectedIndex on an empty item list throws.
            // Each assignment below raises its change handler, but Fa through Sd1 are filled only
            // when cmbSite is set, as earlier calls see site index -1.
            InitCtrls();
            cmbZone.SelectedIndex = 0;//Seismic zone =1
            cmbZF.SelectedIndex = 1;//Zone factor = 0.22
            cmbSite.SelectedIndex = 3;//Site Class = Sd
            // Defaults: Ie "1.2" and R "4.0".
            cmbIe.SelectedIndex = 1;
            cmbR.SelectedIndex = 6;
        }

        private void OnSelchangeZoneCmb(object sender, EventArgs e) {
            SetComboValue();
            SetFaFvSdsSd1();
        }

        private void OnSelchangeZoneFactorCmb(object sender, EventArgs e) {
            SetFaFvSdsSd1();
        }

        private void OnSelchangeSiteCmb(object sender, EventArgs e) {
            SetFaFvSdsSd1();
        }

        private void OnTextChangedZoneFactor(object sender, EventArgs e) {
            SetFaFvSdsSd1();
        }

        /// <summary>
        /// A typed Fa updates only Sds, still using Zf from the zone index.
        /// </summary>
        private void OnChangeFa(object sender, EventArgs e) {
            double dFa = edtFA.GetValue();
            double dSds = 0;
            if (!CalcKBC2009Sds(cmbZone.SelectedIndex, dFa, ref dSds)) return;
            edtSds.SetValue(dSds);
        }

        private void OnChangeFv(object sender, EventArgs e) {
            double dFv = edtFV.GetValue();
            double dSd1 = 0;
            if (!CalcKBC2009Sd1(cmbZone.SelectedIndex, dFv, ref dSd1)) return;
            edtSd1.SetValue(dSd1);
        }

        private void OnChangeSds(object sender, EventArgs e) {

        }

        private void OnChangeSd1(object sender, EventArgs e) {

        }
    }
}
