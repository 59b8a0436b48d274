/*
 * Builds a design spectrum from the control's inputs and derives Sds and Sd1 for the code option.
 * MakeSpectrumData validates the inputs, then samples 101 evenly spaced periods from 0 to the
 * maximum period into two parallel lists, adding exact corner points where the curve bends.
 * CalcKBC2005SdsSd1 turns zone and site indices into Sds and Sd1, SetSdsSd1 writes them to the
 * edit boxes, and CtrlManager matches editability and the relieve checkbox to the mode and site.
 */
using System;
using System.Collections.Generic;
using GTS2D_adp;

namespace TortaBex
{
    public partial class KBC_2005
    {
        private bool SetValue()
        {
            return true;
        }

        // 지반가속도 (AccelA)를 계산하는 함수 (159.pdf p28-39)
        // Output Unit = g
        public bool MakeSpectrumData(ref string funcName, ref string funcDesc, ref List<double> period, ref List<double> accel)
        {
            funcName = "KBC2005";

            if (SetValue() == false) return false;

            // The caller's lists are cleared before validation, so any false return from here on
            // leaves them empty.
            period.Clear();
            accel.Clear();

            // Sd1, Sds입력
            double period_1 = 0.0;
            double period_2 = edtMaxPeriod.GetValue();

            // Check Dialog
            if (period_2 <= 0)
            {
                System.Windows.Forms.MessageBox.Show(string.Format("{0} > 0", lblMaxPeriod.Text), DBAdapter.GetProductName());
                return false;
            }

            // For a maximum period of 10, avg is 0.1 s and error is 0.001, and the loop yields 101
            // samples from 0 to 10 inclusive.
            int count = 100;
            double avg = (period_2 - period_1) / count;
            double error = avg / count;

            double Sds = edtSds.GetValue();
            double Sd1 = edtSd1.GetValue();
            double coeff_I;
            // The Ie and R combos accept typed text, so text that does not parse becomes 0 and is
            // rejected by the checks below.
            if (!double.TryParse(cmbIe.Text, out coeff_I)) coeff_I = 0;
            double coeff_R;
            if (!double.TryParse(cmbR.Text, out coeff_R)) coeff_R = 0;

            if (Sds <= 0)
            {
                System.Windows.Forms.MessageBox.Show(string.Format("{0} > 0", lblSds.Text), DBAdapter.GetProductName());
                return false;
            }
            if (Sd1 <= 0)
            {
                System.Windows.Forms.MessageBox.Show(string.Format("{0} > 0", lblSd1.Text), DBAdapter.GetProductName());
                return false;
            }
            if (coeff_I <= 0)
            {
                System.Windows.Forms.MessageBox.Show(string.Format("{0} > 0", lblIe.Text), DBAdapter.GetProductName());
                return false;
            }
            if (coeff_R <= 0)
            {
                System.Windows.Forms.MessageBox.Show(string.Format("{0} > 0", lblR.Text), DBAdapter.GetProductName());
                return false;
            }

            // Calculation...
            double period_range = Sd1 / Sds;
            // With the default Sds 0.52668 and Sd1 0.33649, period_range is about 0.6389 s and
            // period_T0 about 0.1278 s.
            double period_T0 = 0.2 * period_range;

            // Relieve Option
            bool bRelieve = false;
            if (chkRelieve.Checked)
            {
                // Relieve applies only when T0 lies strictly between 0.06 and 0.3. A T0 above 0.06
                // means period_range is above 0.3, so the raised T0 stays below period_range.
                if (0.06 < period_T0 && period_T0 < 0.3)
                {
                    period_T0 = 0.3;
                    bRelieve = true;
                }
            }

            double _SaI = 0;

            for (int iii=0; iii<=count; iii++)
            {
                double reqPeriod = period_1 + avg * iii;
                if (reqPeriod >= 0 && reqPeriod <= period_T0)
                {
                    // Both ramps reach Sds·Ie/R at T0: the relieved line gives 2.0·Sds·0.3 +
                    // 0.4·Sds = Sds at 0.3 s, and the normal line gives 0.6·Sds + 0.4·Sds at T0.
                    if (bRelieve) 
                        _SaI = (2.0 * Sds * reqPeriod + 0.4 * Sds) * coeff_I / coeff_R;
                    else 
                        _SaI = (0.6 * (Sds / period_T0) * reqPeriod + 0.4 * Sds) * coeff_I / coeff_R;
                }
                else if (reqPeriod > period_T0 && reqPeriod <= period_range)
                {
                    _SaI = Sds * coeff_I / coeff_R;
                }
                else if (reqPeriod > period_range)
                {
                    // Beyond period_range, Sd1/T is already below Sds, so Min only keeps the
                    // plateau as an upper bound.
                    _SaI = Math.Min(Sd1 / reqPeriod * coeff_I / coeff_R, Sds * coeff_I / coeff_R);
                }

                // Curve 형태를 변경 (Default : 0.3s, 0.5s)
                if (reqPeriod > period_T0 + error && reqPeriod < period_T0 + avg - error)
                {
                    period.Add(period_T0);
                    accel.Add(Sds * coeff_I / coeff_R);
                }
                // The same applies to period_range: with the defaults, the sample 0.7 falls in
                // (0.6399, 0.7379), so (0.6389, Sds·Ie/R) is added just before it.
                if (reqPeriod > period_range + error && reqPeriod < period_range + avg - error)
                {
                    period.Add(period_range);
                    accel.Add(Sds * coeff_I / coeff_R);
                }

                period.Add(reqPeriod);
                accel.Add(_SaI);
            }

            // Description
            if (rdoCode.Checked) funcDesc = string.Format("Zone={0}, Site={1}, Sds={2:F4}, Sd1={3:F4}, Ie={4:F3}, R={5:F3}",
                cmbZone.SelectedIndex+1, cmbSite.Text, Sds, Sd1, coeff_I, coeff_R);
            else funcDesc = string.Format("(User Defined) Sds={0:F4}, Sd1={1:F4}, Ie={2:F3}, R={3:F3}",
                Sds, Sd1, coeff_I, coeff_R);

            return true;
        }

        // KBC 2005에 대한 Sds, Sd1을 Calc.
        private bool CalcKBC2005SdsSd1(int nZone, int nSite, ref double dSds, ref double dSd1)
        {
            // Indices outside the lists, including -1 when nothing is selected, return false and
            // leave dSds and dSd1 unchanged.
            if (nZone < 0 || nZone > 1 || nSite < 0 || nSite > 4) return false;
            double dFa = 0, dFv = 0, dZx = 0;
            if (nZone == 0)
            {
                switch (nSite)
                {
                    case 0: dFa = 2.0; dFv = 0.8; break;
                    case 1: dFa = 2.5; dFv = 1.0; break;
                    case 2: dFa = 3.0; dFv = 1.6; break;
                    case 3: dFa = 3.6; dFv = 2.3; break;
                    case 4: dFa = 5.0; dFv = 3.4; break;
                }
                dZx = 0.11;
            }
            else
            {
                switch (nSite)
                {
                    case 0: dFa = 1.8; dFv = 0.7; break;
                    case 1: dFa = 2.5; dFv = 1.0; break;
                    case 2: dFa = 3.0; dFv = 1.6; break;
                    case 3: dFa = 4.0; dFv = 2.3; break;
                    case 4: dFa = 6.0; dFv = 3.4; break;
                }
                dZx = 0.07;
            }

            // Zone1 with site Sd gives 1.33·3.6·0.11 = 0.52668 and 1.33·2.3·0.11 = 0.33649, the
            // edit boxes' initial values.
            dSds = 1.33 * dFa * dZx;
            dSd1 = 1.33 * dFv * dZx;
            return true;
        }

        // Sd1, Sds의 값을 Calc. & Update
        private void SetSdsSd1()
        {
            int nZone = cmbZone.SelectedIndex;
            int nSite = cmbSite.SelectedIndex;

            double dSds = 0, dSd1 = 0;
            // On invalid indices the edit boxes keep their current values.
            if (CalcKBC2005SdsSd1(nZone, nSite, ref dSds, ref dSd1) == false) return;

            edtSds.SetValue(dSds);
            edtSd1.SetValue(dSd1);
        }

        private void CtrlManager()
        {
            // Case 0 is the code option: Sds and Sd1 become read-only and zone and site become
            // selectable, while case 1 reverses this.
            int nCase = rdoCode.Checked ? 0 : 1;

            edtSds.ReadOnly = (nCase == 0);
            edtSd1.ReadOnly = (nCase == 0);
            cmbZone.Enabled = cmbSite.Enabled = (nCase == 0);

            // chkRelieve의 경우 "Sd", "Se" 지반에서만 Enable

            int nSite = cmbSite.SelectedIndex;
            bool bRelieveEnable = false;
            if (nCase == 0)     // 설계기준 Case일때만 Enable...
            {
                if (nSite == 3 || nSite == 4) bRelieveEnable = true;
            }
            chkRelieve.Enabled = bRelieveEnable;
            // Clearing the box when it is disabled keeps MakeSpectrumData from applying a relieve
            // choice the user can no longer change.
            if (!bRelieveEnable) chkRelieve.Checked = false;
        }
    }
}
