/*
 * Builds a period–acceleration spectrum from the choices made on this user control: seismic zone,
 * soil class, damping, maximum period, and three factors that are picked or typed into combo
 * boxes. OnLoadForm fills the combos and preselects an item in each. MakeSpectrumData then reads
 * the controls, samples 101 evenly spaced periods from zero to the maximum, and asks
 * GetTaiwan86SpectralAcc for each acceleration. That method combines a shape value from
 * GetTaiwan86CFactor, scaled by damping, with a divisor from GetTaiwan86FuFactor; both are
 * piecewise in period, with breakpoints that depend on the soil class. GetTaiwan86SpectralAcc
 * reads cmbR's selected index directly, so the combos must have been set up before a spectrum is
 * built.
 */
using GTS2D_adp;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;

namespace TortaBex {
    public partial class TWN_1989BH : UserControl {
        public TWN_1989BH() {
            InitializeComponent();
        }

        /// <summary>
        /// Damping and maximum period are unit-free, so their edits get no unit system. Each list
        /// is cleared before it is filled, so calling this again does not duplicate items. The
        /// order of cmbR's items matters: GetTaiwan86SpectralAcc maps selected index 0, 1 and 2 to
        /// caps of 1.2, 1.1 and 1.0.
        /// </summary>
        private void InitCtrls() {
            edtDamp.SetUnitType(gdbAdapter.D_UNITSYS._NONE);
            edtMaxPeriod.SetUnitType(gdbAdapter.D_UNITSYS._NONE);

            cmbIF.Items.Clear();
            cmbIF.Items.AddRange(new object[] {
                "1.0",
                "1.2",
            });

            cmbAY.Items.Clear();
            cmbAY.Items.AddRange(new object[] {
                "1.65",
                "1.70",
                "1.90",
            });

            cmbR.Items.Clear();
            cmbR.Items.AddRange(new object[] {
                "2.0",
                "3.0",
                "5.0",
            });
        }

        private bool SetValue() {

            return true;
        }

        /// <summary>
        /// Fills period/accel with the spectrum and funcDesc with a one-line summary of the inputs.
        /// It returns false only when the maximum period is not positive or a typed factor is not a
        /// number. funcName is set before those checks.
        /// </summary>
        public bool MakeSpectrumData(ref string funcName, ref string funcDesc, ref List<double> period, ref List<double> accel) {
            funcName = @"TaiwanBrg(89)H";
            SetValue();

            // The caller's lists are emptied first and then filled in place, so they must not be
            // null. On every false return below they are left empty.
            period.Clear();
            accel.Clear();

            double crtMinPeriod = 0;
            double crtMaxPeriod = edtMaxPeriod.GetValue();
            if (crtMaxPeriod <= 0) {
                MessageBox.Show(string.Format("{0} > 0", lblMaxPeriod.Text), DBAdapter.GetProductName());
                return false;
            }
            // The range from zero to the maximum period is cut into 100 steps, which gives 101
            // samples including both ends. margin is a hundredth of a step and stops a breakpoint
            // that falls on or next to a grid point from being added. Example: a maximum of 3.0
            // gives steps of 0.03 and a margin of 0.0003.
            int incCount = 100;
            double incPeriod = (crtMaxPeriod - crtMinPeriod) / incCount;
            double margin = incPeriod / incCount;
            // The soil class index (0 to 3) follows the four radio buttons. If none is checked it
            // stays 0, while the soil text in the description stays empty.
            int nSoilType = 0;
            if (rdoI.Checked) {
                nSoilType = 0;
            } else if (rdoII.Checked) {
                nSoilType = 1;
            } else if (rdoIII.Checked) {
                nSoilType = 2;
            } else if (rdoT.Checked) {
                nSoilType = 3;
            }
            double dDamping = edtDamp.GetValue();
            // The zone factor is 0.33 when rdoS1 is checked and 0.23 otherwise.
            double dZ = rdoS1.Checked ? 0.33 : 0.23;
            // cmbIF and cmbAY accept typed text; text that is not an invariant-culture number ends
            // the run with a message. cmbR is a drop-down list, so its text is always one of its
            // items.
            double I, R = double.Parse(cmbR.Text, CultureInfo.InvariantCulture);
            if (!double.TryParse(cmbIF.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out I)) {
                MessageBox.Show(lblIF.Text, DBAdapter.GetProductName());
                return false;
            }
            // The value passed on as dR is R divided by 1.2, so R 3.0 gives 2.5.
            // GetTaiwan86FuFactor works from this value, not from R itself.
            double Fu = R / 1.2;
            double ay;
            if (!double.TryParse(cmbAY.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out ay)) {
                MessageBox.Show(lblAY.Text, DBAdapter.GetProductName());
                return false;
            }
            double accTemp = 0;
            // Each pass appends its grid sample last, and any breakpoint lying just below it is
            // appended first. This keeps both lists in ascending period order, with period[k]
            // always matching accel[k].
            for (int i = 0; i <= incCount; i++) {
                double ptxtPeriod = crtMinPeriod + incPeriod * i;
                // The grid sample's acceleration is computed here but added only after this step's
                // breakpoints.
                double dSpectAcc = GetTaiwan86SpectralAcc(nSoilType, dZ, dDamping, I, Fu, ay, ptxtPeriod);

                // Most extra samples per soil class sit at periods where the C or Fu curves below
                // change form. A breakpoint is added at the first grid point lying strictly inside
                // (corner + margin, corner + step − margin). Example with a maximum of 3.0: 0.242
                // is added just before grid point 0.27, while 0.03 lands on grid point 0.03 and is
                // not added again. Breakpoints beyond the maximum period are never reached.
                switch (nSoilType) {
                    case 0:
                        if (ptxtPeriod > 0.03 + margin && ptxtPeriod < 0.03 + incPeriod - margin) {
                            period.Add(0.03);
                            accTemp = GetTaiwan86SpectralAcc(nSoilType, dZ, dDamping, I, Fu, ay, 0.03);
                            accel.Add(accTemp);
                        }
                        if (ptxtPeriod > 0.15 + margin && ptxtPeriod < 0.15 + incPeriod - margin) {
                            period.Add(0.15);
                            accTemp = GetTaiwan86SpectralAcc(nSoilType, dZ, dDamping, I, Fu, ay, 0.15);
                            accel.Add(accTemp);
                        }
                        if (ptxtPeriod > 0.242 + margin && ptxtPeriod < 0.242 + incPeriod - margin) {
                            period.Add(0.242);
                            accTemp = GetTaiwan86SpectralAcc(nSoilType, dZ, dDamping, I, Fu, ay, 0.242);
                            accel.Add(accTemp);
                        }
                        if (ptxtPeriod > 0.333 + margin && ptxtPeriod < 0.333 + incPeriod - margin) {
                            period.Add(0.333);
                            accTemp = GetTaiwan86SpectralAcc(nSoilType, dZ, dDamping, I, Fu, ay, 0.333);
                            accel.Add(accTemp);
                        }
                        if (ptxtPeriod > 1.315 + margin && ptxtPeriod < 1.315 + incPeriod - margin) {
                            period.Add(1.315);
                            accTemp = GetTaiwan86SpectralAcc(nSoilType, dZ, dDamping, I, Fu, ay, 1.315);
                            accel.Add(accTemp);
                        }
                        break;

                    case 1:
                        if (ptxtPeriod > 0.03 + margin && ptxtPeriod < 0.03 + incPeriod - margin) {
                            period.Add(0.03);
                            accTemp = GetTaiwan86SpectralAcc(nSoilType, dZ, dDamping, I, Fu, ay, 0.03);
                            accel.Add(accTemp);
                        }
                        if (ptxtPeriod > 0.15 + margin && ptxtPeriod < 0.15 + incPeriod - margin) {
                            period.Add(0.15);
                            accTemp = GetTaiwan86SpectralAcc(nSoilType, dZ, dDamping, I, Fu, ay, 0.15);
                            accel.Add(accTemp);
                        }
                        if (ptxtPeriod > 0.308 + margin && ptxtPeriod < 0.308 + incPeriod - margin) {
                            period.Add(0.308);
                            accTemp = GetTaiwan86SpectralAcc(nSoilType, dZ, dDamping, I, Fu, ay, 0.308);
                            accel.Add(accTemp);
                        }
                        if (ptxtPeriod > 0.465 + margin && ptxtPeriod < 0.465 + incPeriod - margin) {
                            period.Add(0.465);
                            accTemp = GetTaiwan86SpectralAcc(nSoilType, dZ, dDamping, I, Fu, ay, 0.465);
                            accel.Add(accTemp);
                        }
                        if (ptxtPeriod > 1.837 + margin && ptxtPeriod < 1.837 + incPeriod - margin) {
                            period.Add(1.837);
                            accTemp = GetTaiwan86SpectralAcc(nSoilType, dZ, dDamping, I, Fu, ay, 1.837);
                            accel.Add(accTemp);
                        }
                        break;

                    case 2:
                        if (ptxtPeriod > 0.03 + margin && ptxtPeriod < 0.03 + incPeriod - margin) {
                            period.Add(0.03);
                            accTemp = GetTaiwan86SpectralAcc(nSoilType, dZ, dDamping, I, Fu, ay, 0.03);
                            accel.Add(accTemp);
                        }
                        if (ptxtPeriod > 0.2 + margin && ptxtPeriod < 0.2 + incPeriod - margin) {
                            period.Add(0.2);
                            accTemp = GetTaiwan86SpectralAcc(nSoilType, dZ, dDamping, I, Fu, ay, 0.2);
                            accel.Add(accTemp);
                        }
                        if (ptxtPeriod > 0.406 + margin && ptxtPeriod < 0.406 + incPeriod - margin) {
                            period.Add(0.406);
                            accTemp = GetTaiwan86SpectralAcc(nSoilType, dZ, dDamping, I, Fu, ay, 0.406);
                            accel.Add(accTemp);
                        }
                        if (ptxtPeriod > 0.611 + margin && ptxtPeriod < 0.611 + incPeriod - margin) {
                            period.Add(0.611);
                            accTemp = GetTaiwan86SpectralAcc(nSoilType, dZ, dDamping, I, Fu, ay, 0.611);
                            accel.Add(accTemp);
                        }
                        if (ptxtPeriod > 2.415 + margin && ptxtPeriod < 2.415 + incPeriod - margin) {
                            period.Add(2.415);
                            accTemp = GetTaiwan86SpectralAcc(nSoilType, dZ, dDamping, I, Fu, ay, 2.415);
                            accel.Add(accTemp);
                        }
                        break;

                    case 3:
                        if (ptxtPeriod > 0.03 + margin && ptxtPeriod < 0.03 + incPeriod - margin) {
                            period.Add(0.03);
                            accTemp = GetTaiwan86SpectralAcc(nSoilType, dZ, dDamping, I, Fu, ay, 0.03);
                            accel.Add(accTemp);
                        }
                        if (ptxtPeriod > 0.2 + margin && ptxtPeriod < 0.2 + incPeriod - margin) {
                            period.Add(0.2);
                            accTemp = GetTaiwan86SpectralAcc(nSoilType, dZ, dDamping, I, Fu, ay, 0.2);
                            accel.Add(accTemp);
                        }
                        if (ptxtPeriod > 0.76 + margin && ptxtPeriod < 0.76 + incPeriod - margin) {
                            period.Add(0.76);
                            accTemp = GetTaiwan86SpectralAcc(nSoilType, dZ, dDamping, I, Fu, ay, 0.76);
                            accel.Add(accTemp);
                        }
                        if (ptxtPeriod > 1.32 + margin && ptxtPeriod < 1.32 + incPeriod - margin) {
                            period.Add(1.32);
                            accTemp = GetTaiwan86SpectralAcc(nSoilType, dZ, dDamping, I, Fu, ay, 1.32);
                            accel.Add(accTemp);
                        }
                        if (ptxtPeriod > 1.4 + margin && ptxtPeriod < 1.4 + incPeriod - margin) {
                            period.Add(1.4);
                            accTemp = GetTaiwan86SpectralAcc(nSoilType, dZ, dDamping, I, Fu, ay, 1.4);
                            accel.Add(accTemp);
                        }
                        if (ptxtPeriod > 3.3 + margin && ptxtPeriod < 3.3 + incPeriod - margin) {
                            period.Add(3.3);
                            accTemp = GetTaiwan86SpectralAcc(nSoilType, dZ, dDamping, I, Fu, ay, 3.3);
                            accel.Add(accTemp);
                        }
                        break;

                    default:
                        break;
                }
                period.Add(ptxtPeriod);
                accel.Add(dSpectAcc);
            }

            // The description uses the radio buttons' own captions. It formats I, A, R and damping
            // with two decimals in a field at least four characters wide, for example I=1.00.
            string SeismicZone = rdoS1.Checked ? rdoS1.Text : rdoS2.Text;
            string SoilType = string.Empty;
            if (rdoI.Checked) {
                SoilType = rdoI.Text;
            } else if (rdoII.Checked) {
                SoilType = rdoII.Text;
            } else if (rdoIII.Checked) {
                SoilType = rdoIII.Text;
            } else if (rdoT.Checked) {
                SoilType = rdoT.Text;
            }
            funcDesc = string.Format("Z={0}, S={1}, I={2,4:F2}, A={3,4:F2}, R={4,4:F2}, Damp={5,4:F2}", SeismicZone, SoilType, I, ay, R, dDamping);

            return true;
        }

        /// <summary>
        /// The result is max(Z·I/(1.2·α), Z·I·Fu/(3·α)) × min(cap, C/Fu), where C comes from
        /// GetTaiwan86CFactor and Fu from GetTaiwan86FuFactor. The cap comes from cmbR's selected
        /// index, not from the R value; with no selection the cap is 0. Worked example: Z 0.33, I
        /// 1.0, α 1.65, R 3.0 (cap 1.1, dR 2.5), soil class 0, damping 0.05 and T 0.5 give C ≈
        /// 1.905, Fu 2.0, C/Fu ≈ 0.952 and a first term of ≈ 0.167, so the result is ≈ 0.159.
        /// </summary>
        private double GetTaiwan86SpectralAcc(int nSoil, double dZ, double dDamping, double dI, double dR, double dAlpha, double dT) {
            double dC = GetTaiwan86CFactor(nSoil, dDamping, dT);
            double dFu = GetTaiwan86FuFactor(nSoil, dR, dT);
            double _Fu = 0;
            if (cmbR.SelectedIndex == 0) {
                _Fu = 1.2;
            } else if (cmbR.SelectedIndex == 1) {
                _Fu = 1.1;
            } else if (cmbR.SelectedIndex == 2) {
                _Fu = 1.0;
            }
            double dfCF = Math.Min(_Fu, dC / dFu);
            double dTempEq1 = dZ * dI / (1.2 * dAlpha);
            double dTempEq2 = dZ * dI * dFu / (3 * dAlpha);
            double dTempEq = Math.Max(dTempEq1, dTempEq2);
            double dSpectAcc = dTempEq * dfCF;

            return dSpectAcc;
        }

        /// <summary>
        /// Returns the shape value C for the period multiplied by a damping factor. The factor is
        /// 1.5/(40ξ+1)+0.5, so ξ 0.05 gives 1.0 and ξ 0.02 gives about 1.33. Below 0.03 the factor
        /// is forced to 1.0, and it ramps linearly up to its full value by 0.15 (classes 0 and 1)
        /// or 0.20 (classes 2 and 3).
        /// </summary>
        private double GetTaiwan86CFactor(int nSoil, double dDamping, double dT) {
            double dC = 0;
            double dfDamping = 1.5 / (40 * dDamping + 1) + 0.5;
            if (dT < 0.03) {
                dfDamping = 1.0;
            }

            switch (nSoil) {
                case 0:
                case 1:
                    if (dT >= 0.03 && dT < 0.15) {
                        dfDamping = 1.0 + (dfDamping - 1.0) * (dT - 0.03) / (0.15 - 0.03);
                    }
                    break;

                case 2:
                case 3:
                    if (dT >= 0.03 && dT < 0.20) {
                        dfDamping = 1.0 + (dfDamping - 1.0) * (dT - 0.03) / (0.20 - 0.03);
                    }
                    break;

                default:
                    break;
            }

            // Each class's C curve is 1.0 up to 0.03, rises linearly to a plateau of 2.5, then
            // decays to 1.0 and stays there. The pieces meet at the corners; for class 0,
            // 12.5·0.15+0.625 = 2.5 and 1.2/1.315^(2/3) ≈ 1.0. An unmatched class leaves C at 0.
            switch (nSoil) {
                case 0:	// "I"	
                    {
                        if (dT <= 0.03) {
                            dC = 1.0;
                        } else if (dT >= 0.03 && dT < 0.15) {
                            dC = 12.5 * dT + 0.625;
                        } else if (dT >= 0.15 && dT < 0.333) {
                            dC = 2.5;
                        } else if (dT >= 0.333 && dT < 1.315) {
                            dC = 1.2 / Math.Pow(dT, 2 / 3.0);
                        } else {
                            dC = 1.0;
                        }
                    }
                    break;

                case 1:	// "II"
                    {
                        if (dT <= 0.03) {
                            dC = 1.0;
                        } else if (dT >= 0.03 && dT < 0.15) {
                            dC = 12.5 * dT + 0.625;
                        } else if (dT >= 0.15 && dT < 0.465) {
                            dC = 2.5;
                        } else if (dT >= 0.465 && dT < 1.837) {
                            dC = 1.5 / Math.Pow(dT, 2 / 3.0);
                        } else {
                            dC = 1.0;
                        }
                    }
                    break;

                case 2:	// "III"
                    {
                        if (dT <= 0.03) {
                            dC = 1.0;
                        } else if (dT >= 0.03 && dT < 0.20) {
                            dC = 8.824 * dT + 0.7352;
                        } else if (dT >= 0.20 && dT < 0.611) {
                            dC = 2.5;
                        } else if (dT >= 0.611 && dT < 2.415) {
                            dC = 1.8 / Math.Pow(dT, 2 / 3.0);
                        } else {
                            dC = 1.0;
                        }
                    }
                    break;

                // This class decays as 3.3/T rather than with a power, giving 2.5 at 1.32 and 1.0
                // at 3.3.
                case 3:	// "Taipei Basin"
                    {
                        if (dT <= 0.03) {
                            dC = 1.0;
                        } else if (dT >= 0.03 && dT < 0.20) {
                            dC = 8.824 * dT + 0.7352;
                        } else if (dT >= 0.20 && dT < 1.32) {
                            dC = 2.5;
                        } else if (dT >= 1.32 && dT < 3.3) {
                            dC = 3.3 / dT;
                        } else {
                            dC = 1.0;
                        }
                    }
                    break;

                default:
                    break;
            }

            return dC * dfDamping;
        }

        /// <summary>
        /// Works from dR, which is already R/1.2, and clamps negative input to 0. _Fu = 1 + (dR −
        /// 1)/1.5 applies at long periods, and _Fuu = √(2·_Fu − 1) applies on the middle plateau.
        /// The two are blended linearly over each class's transition band. Example: R 3.0 gives dR
        /// 2.5, _Fu 2.0 and _Fuu ≈ 1.73; R 2.0 gives about 1.44 and 1.37. Periods below 0.03 use
        /// 1.0.
        /// </summary>
        private double GetTaiwan86FuFactor(int nSoil, double dR, double dT) {
            double dFu = 0;
            if (dR < 0) {
                dR = 0;
            }
            double _Fu = 1 + (dR - 1) / 1.5;
            double _Fuu = Math.Sqrt(2 * _Fu - 1);

            switch (nSoil) {
                case 0:	// "I"	
                    {
                        if (dT >= 0.333) {
                            dFu = _Fu;
                        } else if (dT >= 0.242 && dT < 0.333) {
                            dFu = _Fuu + (_Fu - _Fuu) * (dT - 0.242) / (0.333 - 0.242);
                        } else if (dT >= 0.15 && dT < 0.242) {
                            dFu = _Fuu;
                        } else if (dT >= 0.03 && dT < 0.15) {
                            // This short-period line equals _Fuu at T 0.15, so it meets the
                            // plateau that starts there. The other classes follow the same pattern
                            // at their own plateau start.
                            dFu = _Fuu + (_Fuu - 1) * (dT - 0.15) / (0.15 - 0.03);
                        } else {
                            dFu = 1.0;
                        }
                    }
                    break;

                case 1:	// "II"
                    {
                        if (dT >= 0.465) {
                            dFu = _Fu;
                        } else if (dT >= 0.308 && dT < 0.465) {
                            dFu = _Fuu + (_Fu - _Fuu) * (dT - 0.308) / (0.465 - 0.308);
                        } else if (dT >= 0.15 && dT < 0.308) {
                            dFu = _Fuu;
                        } else if (dT >= 0.03 && dT < 0.15) {
                            dFu = _Fuu + (_Fuu - 1) * (dT - 0.15) / (0.15 - 0.03);
                        } else {
                            dFu = 1.0;
                        }
                    }
                    break;

                case 2:	// "III"
                    {
                        if (dT >= 0.611) {
                            dFu = _Fu;
                        } else if (dT >= 0.406 && dT < 0.611) {
                            dFu = _Fuu + (_Fu - _Fuu) * (dT - 0.406) / (0.611 - 0.406);
                        } else if (dT >= 0.20 && dT < 0.406) {
                            dFu = _Fuu;
                        } else if (dT >= 0.03 && dT < 0.20) {
                            dFu = _Fuu + (_Fuu - 1) * (dT - 0.20) / (0.20 - 0.03);
                        } else {
                            dFu = 1.0;
                        }
                    }
                    break;

                case 3:	// "Taipei Basin"
                    {
                        if (dT >= 1.32) {
                            dFu = _Fu;
                        } else if (dT >= 0.76 && dT < 1.32) {
                            dFu = _Fuu + (_Fu - _Fuu) * (dT - 0.76) / (1.32 - 0.76);
                        } else if (dT >= 0.20 && dT < 0.76) {
                            dFu = _Fuu;
                        } else if (dT >= 0.03 && dT < 0.20) {
                            dFu = _Fuu + (_Fuu - 1) * (dT - 0.20) / (0.20 - 0.03);
                        } else {
                            dFu = 1.0;
                        }
                    }
                    break;

                default:
                    break;
            }
            return dFu;
        }

        /// <summary>
        /// Runs on the control's load event. It fills the lists, then selects the first item of
        /// each, so cmbIF shows 1.0, cmbAY shows 1.65, and cmbR shows 2.0 at index 0, which gives a
        /// cap of 1.2.
        /// </summary>
        private void OnLoadForm(object sender, EventArgs e) {
            InitCtrls();

            cmbIF.SelectedIndex = 0;
            cmbAY.SelectedIndex = 0;
            cmbR.SelectedIndex = 0;
        }
    }
}
