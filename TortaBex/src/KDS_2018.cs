using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using GTS2D_adp;

namespace TortaBex
{
    /// <summary>
    /// Also implements ObserverLanguage, so label texts can be reapplied through LangUpdate while
    /// the control is attached.
    /// </summary>
    public class KDS_2018 : UserControl, ObserverLanguage
    {
        /// <summary>
        /// Owns the three UnitText boxes, which are constructed with this container, so disposing
        /// it releases them.
        /// </summary>
        private IContainer components;
        private GroupBox grpAcc;
        private Label lblFV;
        private Label lblFA;
        /// <summary>
        /// Fa and Fv boxes are hidden for site index 0, editable for index 5, and read-only for
        /// indices 1 to 4 after the site combo changes.
        /// </summary>
        private UnitText edtFV;
        private UnitText edtFA;
        private Label lblSite;
        private Label lblI;
        private Label lblZone;
        private ComboBox cmbSite;
        private ComboBox cmbI;
        private ComboBox cmbZone;
        private Label lblMaxPeriod;
        private UnitText edtMaxPeriod;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.grpAcc = new System.Windows.Forms.GroupBox();
            this.lblFV = new System.Windows.Forms.Label();
            this.lblFA = new System.Windows.Forms.Label();
            this.edtFV = new GTS2D_adp.UnitText(this.components);
            this.edtFA = new GTS2D_adp.UnitText(this.components);
            this.lblSite = new System.Windows.Forms.Label();
            this.lblI = new System.Windows.Forms.Label();
            this.lblZone = new System.Windows.Forms.Label();
            this.cmbSite = new System.Windows.Forms.ComboBox();
            this.cmbI = new System.Windows.Forms.ComboBox();
            this.cmbZone = new System.Windows.Forms.ComboBox();
            this.lblMaxPeriod = new System.Windows.Forms.Label();
            this.edtMaxPeriod = new GTS2D_adp.UnitText(this.components);
            this.grpAcc.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpAcc
            // 
            this.grpAcc.Controls.Add(this.lblFV);
            this.grpAcc.Controls.Add(this.lblFA);
            this.grpAcc.Controls.Add(this.edtFV);
            this.grpAcc.Controls.Add(this.edtFA);
            this.grpAcc.Controls.Add(this.lblSite);
            this.grpAcc.Controls.Add(this.lblI);
            this.grpAcc.Controls.Add(this.lblZone);
            this.grpAcc.Controls.Add(this.cmbSite);
            this.grpAcc.Controls.Add(this.cmbI);
            this.grpAcc.Controls.Add(this.cmbZone);
            this.grpAcc.Location = new System.Drawing.Point(5, 3);
            this.grpAcc.Name = "grpAcc";
            this.grpAcc.Size = new System.Drawing.Size(279, 158);
            this.grpAcc.TabIndex = 0;
            this.grpAcc.TabStop = false;
            this.grpAcc.Text = "Design Spectral Response Acceleration";
            // 
            // lblFV
            // 
            this.lblFV.AutoSize = true;
            this.lblFV.Location = new System.Drawing.Point(11, 132);
            this.lblFV.Name = "lblFV";
            this.lblFV.Size = new System.Drawing.Size(137, 12);
            this.lblFV.TabIndex = 8;
            this.lblFV.Text = "Seismic Coefficient(Fv)";
            // 
            // lblFA
            // 
            this.lblFA.AutoSize = true;
            this.lblFA.Location = new System.Drawing.Point(11, 106);
            this.lblFA.Name = "lblFA";
            this.lblFA.Size = new System.Drawing.Size(138, 12);
            this.lblFA.TabIndex = 6;
            this.lblFA.Text = "Seismic Coefficient(Fa)";
            // 
            // edtFV
            // 
            this.edtFV.Location = new System.Drawing.Point(152, 128);
            this.edtFV.Name = "edtFV";
            this.edtFV.Size = new System.Drawing.Size(121, 21);
            this.edtFV.TabIndex = 9;
            this.edtFV.Text = "1.96";
            this.edtFV.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edtFV.TransValue = true;
            this.edtFV.UnitType = 0;
            this.edtFV.UnitValue = 1.96;
            this.edtFV.valueTypeDouble = true;
            // 
            // edtFA
            // 
            this.edtFA.Location = new System.Drawing.Point(152, 101);
            this.edtFA.Name = "edtFA";
            this.edtFA.Size = new System.Drawing.Size(121, 21);
            this.edtFA.TabIndex = 7;
            this.edtFA.Text = "1.36";
            this.edtFA.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edtFA.TransValue = true;
            this.edtFA.UnitType = 0;
            this.edtFA.UnitValue = 1.36;
            this.edtFA.valueTypeDouble = true;
            // 
            // lblSite
            // 
            this.lblSite.AutoSize = true;
            this.lblSite.Location = new System.Drawing.Point(11, 78);
            this.lblSite.Name = "lblSite";
            this.lblSite.Size = new System.Drawing.Size(63, 12);
            this.lblSite.TabIndex = 4;
            this.lblSite.Text = "Site Class";
            // 
            // lblI
            // 
            this.lblI.AutoSize = true;
            this.lblI.Location = new System.Drawing.Point(11, 51);
            this.lblI.Name = "lblI";
            this.lblI.Size = new System.Drawing.Size(131, 12);
            this.lblI.TabIndex = 2;
            this.lblI.Text = "Seismic Risk Factor(I)";
            // 
            // lblZone
            // 
            this.lblZone.AutoSize = true;
            this.lblZone.Location = new System.Drawing.Point(11, 23);
            this.lblZone.Name = "lblZone";
            this.lblZone.Size = new System.Drawing.Size(84, 12);
            this.lblZone.TabIndex = 0;
            this.lblZone.Text = "Seismic Zone";
            // 
            // cmbSite
            // 
            this.cmbSite.DropDownHeight = 200;
            this.cmbSite.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSite.FormattingEnabled = true;
            this.cmbSite.IntegralHeight = false;
            this.cmbSite.Location = new System.Drawing.Point(152, 75);
            this.cmbSite.Name = "cmbSite";
            this.cmbSite.Size = new System.Drawing.Size(121, 20);
            this.cmbSite.TabIndex = 5;
            this.cmbSite.SelectedIndexChanged += new System.EventHandler(this.OnSelchangeSiteCmb);
            // 
            // cmbI
            // 
            this.cmbI.DropDownHeight = 200;
            this.cmbI.FormattingEnabled = true;
            this.cmbI.IntegralHeight = false;
            this.cmbI.Location = new System.Drawing.Point(152, 48);
            this.cmbI.Name = "cmbI";
            this.cmbI.Size = new System.Drawing.Size(121, 20);
            this.cmbI.TabIndex = 3;
            this.cmbI.SelectedIndexChanged += new System.EventHandler(this.OnSelchangeRiskFactorCmb);
            this.cmbI.TextChanged += new System.EventHandler(this.OnTextChangedRiskFactor);
            // 
            // cmbZone
            // 
            this.cmbZone.DropDownHeight = 200;
            this.cmbZone.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbZone.FormattingEnabled = true;
            this.cmbZone.IntegralHeight = false;
            this.cmbZone.Location = new System.Drawing.Point(152, 20);
            this.cmbZone.Name = "cmbZone";
            this.cmbZone.Size = new System.Drawing.Size(121, 20);
            this.cmbZone.TabIndex = 1;
            this.cmbZone.SelectedIndexChanged += new System.EventHandler(this.OnSelchangeZoneCmb);
            // 
            // lblMaxPeriod
            // 
            this.lblMaxPeriod.AutoSize = true;
            this.lblMaxPeriod.Location = new System.Drawing.Point(11, 173);
            this.lblMaxPeriod.Name = "lblMaxPeriod";
            this.lblMaxPeriod.Size = new System.Drawing.Size(137, 12);
            this.lblMaxPeriod.TabIndex = 1;
            this.lblMaxPeriod.Text = "Maximum Period (sec)";
            // 
            // edtMaxPeriod
            // 
            this.edtMaxPeriod.Location = new System.Drawing.Point(177, 168);
            this.edtMaxPeriod.Name = "edtMaxPeriod";
            this.edtMaxPeriod.Size = new System.Drawing.Size(100, 21);
            this.edtMaxPeriod.TabIndex = 2;
            this.edtMaxPeriod.Text = "10";
            this.edtMaxPeriod.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edtMaxPeriod.TransValue = true;
            this.edtMaxPeriod.UnitType = 0;
            this.edtMaxPeriod.UnitValue = 10;
            this.edtMaxPeriod.valueTypeDouble = true;
            // 
            // KDS_2018
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.lblMaxPeriod);
            this.Controls.Add(this.edtMaxPeriod);
            this.Controls.Add(this.grpAcc);
            this.Name = "KDS_2018";
            this.Size = new System.Drawing.Size(290, 199);
            this.Load += new System.EventHandler(this.OnLoadForm);
            this.grpAcc.ResumeLayout(false);
            this.grpAcc.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// True while the combos are being filled and defaulted in OnLoadForm; every change handler
        /// returns early while it is set, so SetFaFv does not run on half-filled controls.
        /// </summary>
        private bool _bInit = true;

        public KDS_2018()
        {
            InitializeComponent();

            // Runs here and again on each LangUpdate, so any text set in the designer is replaced.
            ApplyLanguage();
        }

        protected void ApplyLanguage()
        {
            grpAcc.Text = TM._LS("IDS_DYNA_SPECTRUM_ACCL");
            lblZone.Text = TM._LS("IDS_DYNA_SPECTRUM_EARTH");
            lblI.Text = TM._LS("IDS_DYNA_SPECTRUM_SEISMIC_I");
            lblSite.Text = TM._LS("IDS_DYNA_SPECTRUM_SITE");

            // One shared text for both coefficient labels, told apart only by the "(Fa)" or "(Fv)"
            // suffix.
            string sSeismicCoeff = TM._LS("IDS_DYNA_SPECTRUM_SEISMIC_COEFF");
            lblFA.Text = sSeismicCoeff + "(Fa)";
            lblFV.Text = sSeismicCoeff + "(Fv)";

            lblMaxPeriod.Text = TM._LS("IDS_DYNA_SPECTRUM_MAXPERIOD");
        }

        private void InitCtrls()
        {
            edtFA.SetUnitType(gdbAdapter.D_UNITSYS._NONE);
            edtFV.SetUnitType(gdbAdapter.D_UNITSYS._NONE);
            edtMaxPeriod.SetUnitType(gdbAdapter.D_UNITSYS._NONE);

            // Clearing first keeps the lists from doubling if the control is loaded again. The
            // order of items matters: zone index 0 maps to 0.11 in CalZonFactor, and site indices
            // 0 and 5 get special handling elsewhere.
            cmbZone.Items.Clear();
            cmbZone.Items.AddRange(new object[] { "Zone1(0.11)", "Zone2(0.07)" });

            cmbI.Items.Clear();
            cmbI.Items.AddRange(new object[] { "0.4", "0.57", "0.73", "1.0", "1.4", "2.0", "2.6" });

            cmbSite.Items.Clear();
            cmbSite.Items.AddRange(new object[] { "S1", "S2", "S3", "S4", "S5", "S6" });
        }

        private bool CheckValid()
        {
            double dMaxPeriod = edtMaxPeriod.GetValue();
            if (dMaxPeriod <= 0)
            {
                MessageBox.Show(string.Format("{0} > 0", lblMaxPeriod.Text), DBAdapter.GetProductName());
                return false;
            }

            int nSite = cmbSite.SelectedIndex;
            double dFa = edtFA.GetValue(),
                dFv = edtFV.GetValue(),
                dI;
            // cmbI is editable rather than a drop-down list, so its text may not parse; this is
            // the only check that catches free text.
            if (!double.TryParse(cmbI.Text, out dI))
            {
                MessageBox.Show(string.Format("{0} > 0", lblI.Text), DBAdapter.GetProductName());
                return false;
            }

            if (nSite == 5)
            {
                if (dFa <= 0)
                {
                    MessageBox.Show(string.Format("{0} > 0", lblFA.Text), DBAdapter.GetProductName());
                    return false;
                }
                if (dFv <= 0)
                {
                    MessageBox.Show(string.Format("{0} > 0", lblFV.Text), DBAdapter.GetProductName());
                    return false;
                }
            }
            else if (nSite != 0)
            {
                if (dFa < 0)
                {
                    MessageBox.Show(string.Format("{0} >= 0", lblFA.Text), DBAdapter.GetProductName());
                    return false;
                }
                if (dFv <= 0)
                {
                    MessageBox.Show(string.Format("{0} >= 0", lblFV.Text), DBAdapter.GetProductName());
                    return false;
                }
            }

            if (dI <= 0)
            {
                MessageBox.Show(string.Format("{0} > 0", lblI.Text), DBAdapter.GetProductName());
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns false and leaves every ref argument untouched when validation fails. On success
        /// both lists are cleared and refilled in ascending period order, and funcName and funcDesc
        /// are overwritten.
        /// </summary>
        public bool MakeSpectrumData(ref string funcName, ref string funcDesc, ref List<double> period, ref List<double> accel)
        {
            if (!CheckValid())
            {
                return false;
            }

            funcName = "KDS(17-10-00:2018)";
            period.Clear(); accel.Clear();

            double dMaxPeriod = edtMaxPeriod.GetValue();
            int nSite = cmbSite.SelectedIndex;
            double dFa = edtFA.GetValue(),
                dFv = edtFV.GetValue(),
                dI = double.Parse(cmbI.Text);

            double dT = 0.0;
            // Gives 101 samples from 0 to the maximum period; fDeltaT is a hundredth of the step
            // and is used as a tolerance below. Example: maximum period 10 gives a step of 0.1 and
            // a tolerance of 0.001.
            int IncreaseNumberMax = 100;
            double dD = 0.0;
            double dH = 0.0;
            double dSd = 0.0;

            dH = (dMaxPeriod - dT) / IncreaseNumberMax;
            double fDeltaT = dH / IncreaseNumberMax;

            double dZoneFactor = CalZonFactor(cmbZone.SelectedIndex, dI);
            double dTS = 0.0;
            double dTC = 0.0;
            double dTL = 3.0;

            // Site index 0 uses fixed corners TS 0.06 and TC 0.3. Other sites derive TC as
            // Fv/(2.5·Fa), with TS a fifth of it. Example: Fa 1.4 and Fv 1.49 give TC ≈ 0.4257 and
            // TS ≈ 0.0851.
            if (nSite == 0)
            {
                dTS = 0.06;
                dTC = 0.3;
            }
            else
            {
                dTC = dFa == 0.0 ? 0.0 : dFv / (2.5 * dFa);
                dTS = 0.2 * dTC;
            }

            for (int nCount = 0; nCount <= IncreaseNumberMax; nCount++)
            {
                dD = dT + dH * nCount;

                // Four bands: a rising ramp up to TS, a plateau up to TC, a 1/T fall up to TL, and
                // a 1/T² fall after it. The constants keep the curve continuous. For site 0,
                // Z(1+30·0.06) = 2.8Z = 0.84Z/0.3, and 0.84Z/3 = 2.52Z/9 = 0.28Z. For other sites,
                // Fv·Z/TC equals 2.5·Fa·Z.
                if (dD >= 0.0 && dD <= dTS)
                {
                    if (nSite == 0)
                    {
                        dSd = dZoneFactor * (1.0 + 30.0 * dD);
                    }
                    else
                    {
                        dSd = dFa * dZoneFactor * (1.0 + 1.5 * dD / dTS);
                    }
                }
                else if (dD > dTS && dD <= dTC)
                {
                    if (nSite == 0)
                    {
                        dSd = 2.8 * dZoneFactor;
                    }
                    else
                    {
                        dSd = dFa * 2.5 * dZoneFactor;
                    }
                }
                else if (dD > dTC && dD <= dTL)
                {
                    if (nSite == 0)
                    {
                        dSd = 0.84 * dZoneFactor / dD;
                    }
                    else
                    {
                        dSd = dFv * dZoneFactor / dD;
                    }
                }
                else if (dD > dTL)
                {
                    if (nSite == 0)
                    {
                        dSd = 2.52 * dZoneFactor / Math.Pow(dD, 2.0);
                    }
                    else
                    {
                        dSd = dFv * dZoneFactor * dTL / Math.Pow(dD, 2.0);
                    }
                }

                // When this sample is the first grid point past TS, by more than the tolerance and
                // less than one step, TS itself is added first with the plateau value, so the
                // corner appears in the list and order stays ascending. With the numbers above,
                // sample 0.1 lies in (0.0861, 0.1841), so TS is inserted before it. No point is
                // added when TS falls on a grid point.
                if (dD > dTS + fDeltaT && dD < dTS + dH - fDeltaT)
                {
                    double dSdTS;
                    if (nSite == 0)
                    {
                        dSdTS = 2.8 * dZoneFactor;
                    }
                    else
                    {
                        dSdTS = dFa * 2.5 * dZoneFactor;
                    }
                    period.Add(dTS);
                    accel.Add(dSdTS);
                }
                // Same insertion for TC, also at the plateau value, which both band formulas reach
                // at TC. In the example, sample 0.5 lies in (0.4267, 0.5247), so TC goes in just
                // before it.
                if (dD > dTC + fDeltaT && dD < dTC + dH - fDeltaT)
                {
                    double dSdTC;
                    if (nSite == 0)
                    {
                        dSdTC = 2.8 * dZoneFactor;
                    }
                    else
                    {
                        dSdTC = dFa * 2.5 * dZoneFactor;
                    }
                    period.Add(dTC);
                    accel.Add(dSdTC);
                }

                period.Add(dD);
                accel.Add(dSd);
            }

            // Zone is shown 1-based; Fa and Fv are left out for site index 0, where they are not
            // used.
            funcDesc = string.Format("Zone={0}, I={1:0.00}, Site={2}", cmbZone.SelectedIndex + 1, dI, cmbSite.Text);
            if (cmbSite.SelectedIndex != 0)
            {
                funcDesc = string.Format("{0}, Fa={1:0.00}, Fv={2:0.00}", funcDesc, dFa, dFv);
            }

            return true;
        }

        private void SetFaFv()
        {
            int nZone = cmbZone.SelectedIndex;
            double dI;
            if (!double.TryParse(cmbI.Text, out dI)) return;
            double dZoneFactor = CalZonFactor(nZone, dI);
            int nSiteClass = cmbSite.SelectedIndex;
            double dFa, dFv;

            if (nSiteClass == 0)
            {
                dFa = dFv = 0.0;
            }
            else if (nSiteClass == 5)
            {
                dFa = edtFA.GetValue();
                dFv = edtFV.GetValue();
            }
            else
            {
                if (!CalcFa(dZoneFactor, nSiteClass, out dFa)) return;
                if (!CalcFv(dZoneFactor, nSiteClass, out dFv)) return;
            }

            edtFA.SetValue(dFa);
            edtFV.SetValue(dFv);
        }

        /// <summary>
        /// Picks a three-point table for the site class and interpolates on Z at conditions 0.1,
        /// 0.2 and 0.3. Z at or below 0.1 takes the first value, because CompReal below 1 includes
        /// equality. Example: Z 0.11 on site index 1 lies between 1.4 and 1.4, so Fa is 1.4; the
        /// default load with Z 0.044 also gives 1.4.
        /// </summary>
        private bool CalcFa(double dZoneFactor, int nSiteClass, out double dFa)
        {
            if (nSiteClass < 0 || nSiteClass > 5)
            {
                dFa = 0;
                return false;
            }

            double dInValue = dZoneFactor; // input
            if (nSiteClass == 0)
            {
                dFa = 1.3;
            }
            else
            {
                double[] dStdCond = new double[] { 0.1, 0.2, 0.3 }; // 표준 조건
                double[] dStdValue = new double[3]; // 지지향 상수

                if (nSiteClass == 1) { dStdValue[0] = 1.4; dStdValue[1] = 1.4; dStdValue[2] = 1.3; }
                else if (nSiteClass == 2) { dStdValue[0] = 1.7; dStdValue[1] = 1.5; dStdValue[2] = 1.3; }
                else if (nSiteClass == 3) { dStdValue[0] = 1.6; dStdValue[1] = 1.4; dStdValue[2] = 1.2; }
                else if (nSiteClass == 4 || nSiteClass == 5) { dStdValue[0] = 1.8; dStdValue[1] = 1.3; dStdValue[2] = 1.3; }

                if (CompReal(dInValue, dStdCond[0]) < 1)
                {
                    dFa = dStdValue[0];
                }
                else
                {
                    GetLineInterPValue(ref dStdCond, ref dStdValue, ref dInValue, out dFa);
                }
            }

            return true;
        }

        /// <summary>
        /// Same scheme as CalcFa with Fv tables. Example: Z 0.11 on site index 1 gives 1.5 + (1.4 −
        /// 1.5) × 0.01/0.1 = 1.49.
        /// </summary>
        private bool CalcFv(double dZoneFactor, int nSiteClass, out double dFv)
        {
            if (nSiteClass < 0 || nSiteClass > 6)
            {
                dFv = 0;
                return false;
            }

            double dInValue = dZoneFactor; // input
            
            if (nSiteClass == 0)
            {
                dFv = 1.3;
            }
            else
            {
                double[] dStdCond = new double[] { 0.1, 0.2, 0.3 }; // 표준 조건
                double[] dStdValue = new double[3];                // 지지향 상수

                if (nSiteClass == 1) { dStdValue[0] = 1.5; dStdValue[1] = 1.4; dStdValue[2] = 1.3; }
                else if (nSiteClass == 2) { dStdValue[0] = 1.7; dStdValue[1] = 1.6; dStdValue[2] = 1.5; }
                else if (nSiteClass == 3) { dStdValue[0] = 2.2; dStdValue[1] = 2.0; dStdValue[2] = 1.8; }
                else if (nSiteClass == 4 || nSiteClass == 5) { dStdValue[0] = 3; dStdValue[1] = 2.7; dStdValue[2] = 2.4; }

                if (CompReal(dInValue, dStdCond[0]) < 1)
                {
                    dFv = dStdValue[0];
                }
                else
                {
                    GetLineInterPValue(ref dStdCond, ref dStdValue, ref dInValue, out dFv);
                }
            }

            return true;
        }

        /// <summary>
        /// Index 0 gives 0.11 and any other index gives 0.07, scaled by I. Example: zone 0 with I
        /// 1.0 gives Z 0.11.
        /// </summary>
        private double CalZonFactor(int nZone, double dI)
        {
            double dZoneFactor;

            //calculate zone factor
            dZoneFactor = nZone == 0 ? 0.11 : 0.07;

            double Z = dZoneFactor * dI;

            return Z;
        }

        /// <summary>
        /// Inputs below the first condition clamp to the first value, and inputs at or above the
        /// last clamp to the last. Otherwise the loop finds i with aStdCond[i−1] ≤ x &lt;
        /// aStdCond[i]. Example: x 0.25 gives i 2, halfway between the second and third values.
        /// </summary>
        private bool GetLineInterPValue(ref double[] aStdCond, ref double[] aStdValue, ref double dInValue, out double dOutValue)
        {
            int nArrayCnt = aStdCond.Length;

            if (nArrayCnt < 1)
            {
                dOutValue = 0;
                return false;
            }

            if (CompReal(dInValue, aStdCond[0]) == -1)
            {
                dOutValue = aStdValue[0];
                return true;
            }

            if (CompReal(dInValue, aStdCond[nArrayCnt - 1]) != -1)
            {
                dOutValue = aStdValue[nArrayCnt - 1];
                return true;
            }

            int i;
            double dFirstValue = aStdCond[0];
            double dSecondValue = dFirstValue;

            for (i = 1; i < nArrayCnt; i++)
            {
                dSecondValue = aStdCond[i];

                if (CompReal(dInValue, dFirstValue) != -1 && CompReal(dInValue, dSecondValue) == -1)
                {
                    break;
                }

                dFirstValue = dSecondValue;
            }

            // Keeps i inside the arrays if the loop ends without a break, so aStdCond[i] below
            // stays in range.
            if (i == nArrayCnt)
            {
                --i;
            }

            double dStdInterVal = aStdCond[i] - aStdCond[i - 1];
            double dInterVal = dInValue - aStdCond[i - 1];
            double dStdInterVal2 = aStdValue[i] - aStdValue[i - 1];
            dOutValue = dStdInterVal2 * dInterVal / dStdInterVal + aStdValue[i - 1];

            return true;
        }

        /// <summary>
        /// Treats values within 1e-10 as equal; otherwise returns 1 or −1 like a comparer.
        /// </summary>
        private int CompReal(double v1, double v2)
        {
            if (Math.Abs(v1 - v2) < 0.0000000001)
            {
                return 0;
            }

            return v1 > v2 ? 1 : -1;
        }

        private void OnLoadForm(object sender, EventArgs e)
        {
            _bInit = true;

            InitCtrls();

            // Setting SelectedIndex fires SelectedIndexChanged and, for cmbI, TextChanged; _bInit
            // makes those handlers return, and SetFaFv runs once after the flag is cleared.
            cmbI.SelectedIndex = 0;
            cmbZone.SelectedIndex = 0;
            cmbSite.SelectedIndex = 1;

            _bInit = false;

            SetFaFv();
        }

        private void OnSelchangeZoneCmb(object sender, EventArgs e)
        {
            if (_bInit) return;

            SetFaFv();
        }

        private void OnSelchangeRiskFactorCmb(object sender, EventArgs e)
        {
            if (_bInit) return;

            SetFaFv();
        }

        /// <summary>
        /// Recomputes before changing visibility, so boxes that reappear already hold values for
        /// the new site class.
        /// </summary>
        private void OnSelchangeSiteCmb(object sender, EventArgs e)
        {
            if (_bInit) return;

            SetFaFv();

            int nSiteClass = cmbSite.SelectedIndex;
            if (nSiteClass == 0)
            {
                lblFA.Hide(); edtFA.Hide();
                lblFV.Hide(); edtFV.Hide();
            }
            else
            {
                lblFA.Show(); edtFA.Show();
                lblFV.Show(); edtFV.Show();

                bool bReadOnly = nSiteClass != 5;
                edtFA.ReadOnly = bReadOnly;
                edtFV.ReadOnly = bReadOnly;
            }
        }

        /// <summary>
        /// Needed alongside the selection handler because cmbI accepts typed text; each keystroke
        /// recomputes, and text that does not parse is ignored by SetFaFv.
        /// </summary>
        private void OnTextChangedRiskFactor(object sender, EventArgs e)
        {
            if (_bInit) return;

            SetFaFv();
        }

        #region Language

        /// <summary>
        /// LangAttach here is paired with LangDetach in OnHandleDestroyed, so the control is
        /// attached only while it has a window handle.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            TM.INSTANCE.LangAttach(this);

            base.OnHandleCreated(e);
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            TM.INSTANCE.LangDetach(this);

            base.OnHandleDestroyed(e);
        }

        #region ObserverLanguage Members

        void ObserverLanguage.LangUpdate()
        {
            ApplyLanguage();
        }

        #endregion

        #endregion
    }
}
