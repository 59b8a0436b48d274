/*
 * Provides a WinForms panel where the user picks seismic zone, zone factor, site class, importance
 * factor and response coefficient, and turns them into a sampled design acceleration spectrum.
 * Selection and edit handlers keep the Fa, Fv, Sds and Sd1 boxes in step: a zone, zone factor or
 * site change looks up Fa and Fv from per-site tables by linear interpolation on the zone factor,
 * then derives Sds and Sd1. The _bInit flag mutes these handlers while OnLoadForm fills the lists
 * and defaults. A caller then invokes MakeSpectrumData, which validates the inputs through
 * CheckValid before building the period and acceleration lists. Label texts follow a language
 * observer that the control joins while its window handle exists.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace TortaBex
{
    /// <summary>
    /// Implements ObserverLanguage so TM can push language changes through LangUpdate.
    /// </summary>
    public class KDS_2019 : UserControl, GTS2D_adp.ObserverLanguage
    {
        /// <summary>
        /// Owns the UnitText edits created in InitializeComponent and is disposed in Dispose.
        /// </summary>
        private IContainer components;
        private GroupBox grpAcc;
        private Label lblSd1;
        private Label lblSds;
        private Label lblFV;
        private Label lblFA;
        private GTS2D_adp.UnitText edtSd1;
        private GTS2D_adp.UnitText edtSds;
        private GTS2D_adp.UnitText edtFV;
        private GTS2D_adp.UnitText edtFA;
        private Label lblSite;
        private Label lblZF;
        private Label lblZone;
        private ComboBox cmbSite;
        private ComboBox cmbZF;
        private ComboBox cmbZone;
        private ComboBox cmbIe;
        private Label lblIe;
        private ComboBox cmbR;
        private Label lblR;
        private Label lblMaxPeriod;
        private GTS2D_adp.UnitText edtMaxPeriod;
        /// <summary>
        /// Starts true so handlers raised while InitializeComponent and OnLoadForm fill the
        /// controls do nothing; OnLoadForm clears it only after all defaults are set.
        /// </summary>
        private bool _bInit = true;

        public KDS_2019()
        {
            InitializeComponent();

            // Runs after InitializeComponent so the localized strings replace the designer's
            // English label texts.
            ApplyLanguage();
        }

        protected void ApplyLanguage()
        {
            grpAcc.Text = GTS2D_adp.TM._LS("IDS_DYNA_SPECTRUM_ACCL");
            lblZone.Text = GTS2D_adp.TM._LS("IDS_DYNA_SPECTRUM_EARTH");
            lblZF.Text = GTS2D_adp.TM._LS("IDS_DYNA_SPECTRUM_ZF");
            lblSite.Text = GTS2D_adp.TM._LS("IDS_DYNA_SPECTRUM_SITE");
            lblIe.Text = GTS2D_adp.TM._LS("IDS_DYNA_SPECTRUM_IE");
            lblR.Text = GTS2D_adp.TM._LS("IDS_DYNA_SPECTRUM_R");
            lblMaxPeriod.Text = GTS2D_adp.TM._LS("IDS_DYNA_SPECTRUM_MAXPERIOD");
        }

        private void InitCtrls()
        {
            edtFA.SetUnitType(gdbAdapter.D_UNITSYS._NONE);
            edtFV.SetUnitType(gdbAdapter.D_UNITSYS._NONE);
            edtSds.SetUnitType(gdbAdapter.D_UNITSYS._NONE);
            edtSd1.SetUnitType(gdbAdapter.D_UNITSYS._NONE);
            edtMaxPeriod.SetUnitType(gdbAdapter.D_UNITSYS._NONE);

            // Code reads these lists by SelectedIndex, so item order matters: zone index 0 makes
            // SetComboValue pick zone factor index 1, "0.22".
            cmbZone.Items.Clear();
            cmbZone.Items.AddRange(new object[]
            {
                "1",
                "2"
            });

            cmbZF.Items.Clear();
            cmbZF.Items.AddRange(new object[] {
            "0.14",
            "0.22",
            });


            // Site indexes 0 to 4 match the five tables in CalcFa and CalcFv; index 5 ("S6") has
            // none, so SetFaFvSdsSd1 writes 0 for it and the Fa and Fv handlers stop early.
            cmbSite.Items.Clear();
            cmbSite.Items.AddRange(new object[]
            {
                "S1",
                "S2",
                "S3",
                "S4",
                "S5",
                "S6",
            });

            cmbIe.Items.Clear();
            cmbIe.Items.AddRange(new object[]
            {
                "1.0",
                "1.2",
                "1.5"
            });

            // OnLoadForm selects index 6 here, which is "4.0".
            cmbR.Items.Clear();
            cmbR.Items.AddRange(new object[]
            {
                "1.25",
                "1.5",
                "2.5",
                "3.0",
                "3.25",
                "3.5",
                "4.0",
                "4.5",
                "5.0",
                "5.5",
                "6.0",
                "6.5",
                "7.0",
                "7.5",
                "8.0"
            });
        }

        /// <summary>
        /// Checks run in a fixed order and only the first failure is shown. A true result means the
        /// zone factor, Ie and R texts all parse and Ie, R, Sds, Sd1 and max period are positive,
        /// which MakeSpectrumData relies on for its double.Parse calls and divisions.
        /// </summary>
        private bool CheckValid()
        {
            double Sds = edtSds.GetValue();
            double Sd1 = edtSd1.GetValue();
            // cmbIe and cmbR accept typed text, so their values are parsed from Text and not taken
            // by index; text that is not a number becomes 0 and fails the checks below.
            double Ie, R, ZF;
            if (!double.TryParse(cmbIe.Text, out Ie)) Ie = 0.0;
            if (!double.TryParse(cmbR.Text, out R)) R = 0.0;
            // An unparsable zone factor shows only the label text as the message.
            if (!double.TryParse(cmbZF.Text, out ZF))
            {
                MessageBox.Show(lblZF.Text, GTS2D_adp.DBAdapter.GetProductName());
                return false;
            }

            if (Sds <= 0)
            {
                MessageBox.Show($"{lblSds.Text} > 0", GTS2D_adp.DBAdapter.GetProductName());
                return false;
            }
            if (Sd1 <= 0)
            {
                MessageBox.Show($"{lblSd1.Text} > 0", GTS2D_adp.DBAdapter.GetProductName());
                return false;
            }
            if (Ie <= 0)
            {
                MessageBox.Show($"{lblIe.Text} > 0", GTS2D_adp.DBAdapter.GetProductName());
                return false;
            }
            if (R <= 0)
            {
                MessageBox.Show($"{lblR.Text} > 0", GTS2D_adp.DBAdapter.GetProductName());
                return false;
            }
            double maxPeriod = edtMaxPeriod.GetValue();
            if (maxPeriod <= 0)
            {
                MessageBox.Show($"{lblMaxPeriod.Text} > 0", GTS2D_adp.DBAdapter.GetProductName());
                return false;
            }

            return true;
        }

        /// <summary>
        /// The four ref lists must be non-null; period and accel are cleared and refilled, and
        /// nothing is written if validation fails.
        /// </summary>
        public bool MakeSpectrumData(ref string funcName, ref string funcDesc, ref List<double> period, ref List<double> accel)
        {
            if (!CheckValid())
                return false;

            funcName = "KDS(41-17-00:2019)";
            period.Clear();
            accel.Clear();

            int nZone = cmbZone.SelectedIndex;
            double dZoneFactor = double.Parse(cmbZF.Text);
            int nSiteCls = cmbSite.SelectedIndex;
            double dFa = edtFA.GetValue();
            double dFv = edtFV.GetValue();
            double dSDs = edtSds.GetValue();
            double dSD1 = edtSd1.GetValue();
            // With the default inputs Sds 0.506 and Sd1 0.2024, Ts = 0.4 and T0 = 0.08.
            double dTs = dSD1 / dSDs;
            double dT0 = 0.2 * dTs;
            double dIe = double.Parse(cmbIe.Text);
            double dR = double.Parse(cmbR.Text);
            int nDiv = 100;
            double minPeriod = 0.0;
            double maxPeriod = edtMaxPeriod.GetValue();
            // Divides the range into 100 steps, giving 101 samples from 0 to maxPeriod; max period
            // 10 gives a step of 0.1.
            double delaPeriod = (maxPeriod - minPeriod) / nDiv;

            // A margin one hundredth of a step (0.001 for a step of 0.1) that decides whether a
            // corner period lies clearly between two samples.
            double dT = delaPeriod / nDiv;

            double dAccel = 0.0;
            double dPeriod = 0.0;
            for (int i = 0; i <= nDiv; i++)
            {
                dPeriod = minPeriod + delaPeriod * i;
                // Four branches: linear from 0.4·Sds at T=0 up to Sds at T0, flat to Ts, Sd1/T up
                // to 5 s, then Sd1·5/T² beyond, all scaled by Ie/R. With Sds 0.506, Sd1 0.2024, Ie
                // 1.2 and R 4: T=0 gives 0.06072, the plateau 0.1518, T=1 gives 0.06072 and T=10
                // gives 0.003036.
                if (dPeriod >= 0 && dPeriod <= dT0)
                {
                    dAccel = (0.6 * dSDs / dT0 * dPeriod + 0.4 * dSDs) * dIe / dR;
                }
                else if (dPeriod > dT0 && dPeriod <= dTs)
                {
                    dAccel = dSDs * dIe / dR;
                }
                else if (dPeriod > dTs && dPeriod <= 5)
                {
                    dAccel = dSD1 / dPeriod * dIe / dR;
                }
                else if (dPeriod > 5)
                {
                    dAccel = dSD1 * 5 / dPeriod / dPeriod * dIe / dR;
                }

                // Inserts a corner point just before the first sample past it, keeping periods
                // ascending. T0 = 0.08 lies in (0.081, 0.179) only for the sample 0.1, so (0.08,
                // plateau) goes in before it; Ts = 0.4 lands on a sample and is not added again.
                if (dPeriod > dT0 + dT && dPeriod < dT0 + delaPeriod - dT)
                {
                    period.Add(dT0);
                    accel.Add(dSDs * dIe / dR);
                }
                if (dPeriod > dTs + dT && dPeriod < dTs + delaPeriod - dT)
                {
                    period.Add(dTs);
                    accel.Add(dSDs * dIe / dR);
                }

                period.Add(dPeriod);
                accel.Add(dAccel);
            }

            // The zone is shown as index plus one, matching the "1"/"2" items.
            funcDesc = string.Format("Zone={0}, S={1:0.00}, Site={2}, Fa={3:0.00}, Fv={4:0.00}, Sds={5:0.00}, Sd1={6:0.00}, Ie={7:0.0}, R={8:0.0}",
                                        cmbZone.SelectedIndex + 1, dZoneFactor, cmbSite.Text, dFa, dFv, dSDs, dSD1, dIe, dR);

            return true;
        }

        /// <summary>
        /// Leaves all four edits untouched when the zone factor text does not parse. Defaults trace
        /// as zone factor 0.22, site S2: Fa 1.38, Fv 1.38, Sds 0.506, Sd1 0.2024, the same values
        /// OnLoadForm sets directly.
        /// </summary>
        private void SetFaFvSdsSd1()
        {
            int nSCls = cmbSite.SelectedIndex;
            double dZF;
            if (!double.TryParse(cmbZF.Text, out dZF)) return;
            double dFa = 0.0;
            double dFv = 0.0;
            double dSds = 0.0;
            double dSd1 = 0.0;

            if (nSCls >= 0 && nSCls <= 4)
            {
                if (!CalcFa(dZF, nSCls, ref dFa)) return;
                if (!CalcFv(dZF, nSCls, ref dFv)) return;
                if (!CalcSds(dZF, dFa, ref dSds)) return;
                if (!CalcSd1(dZF, dFv, ref dSd1)) return;
            }
            edtFA.SetValue(dFa);
            edtFV.SetValue(dFv);
            edtSds.SetValue(dSds);
            edtSd1.SetValue(dSd1);
        }

        /// <summary>
        /// Holds Fa for the site at zone factors 0.10, 0.20 and 0.30. A factor at or below 0.10
        /// (within 1e-10) takes the first value, otherwise GetLineInterPValue interpolates and
        /// holds the last value from 0.30 up. Site S3 at 0.14 gives 1.70 − 0.2·0.04/0.1 = 1.62.
        /// </summary>
        private bool CalcFa(double dZoneFactor, int nSiteClass, ref double dFa)
        {
            if (nSiteClass < 0 || nSiteClass > 4) return false;
            double dTargetValue = dZoneFactor;
            double[] aStdCond = new double[] { 0.10, 0.20, 0.30 };
            double[] aStdValue = new double[3];
            if (nSiteClass == 0)
            {
                aStdValue[0] = 1.12;
                aStdValue[1] = 1.12;
                aStdValue[2] = 1.12;
            }
            else if (nSiteClass == 1)
            {
                aStdValue[0] = 1.40;
                aStdValue[1] = 1.40;
                aStdValue[2] = 1.30;
            }
            else if (nSiteClass == 2)
            {
                aStdValue[0] = 1.70;
                aStdValue[1] = 1.50;
                aStdValue[2] = 1.30;
            }
            else if (nSiteClass == 3)
            {
                aStdValue[0] = 1.60;
                aStdValue[1] = 1.40;
                aStdValue[2] = 1.20;
            }
            else if (nSiteClass == 4)
            {
                aStdValue[0] = 1.80;
                aStdValue[1] = 1.30;
                aStdValue[2] = 1.30;
            }
            if (CompReal(dTargetValue, aStdCond[0]) < 1)
                dFa = aStdValue[0];
            else
                GetLineInterPValue(ref aStdCond, ref aStdValue, ref dTargetValue, ref dFa);
            return true;
        }

        /// <summary>
        /// Same lookup as CalcFa with the Fv table; site S2 at 0.22 gives 1.40 − 0.1·0.02/0.1 =
        /// 1.38.
        /// </summary>
        private bool CalcFv(double dZoneFactor, int nSiteClass, ref double dFv)
        {
            if (nSiteClass < 0 || nSiteClass > 4) return false;
            double dTargetValue = dZoneFactor;
            double[] aStdCond = new double[] { 0.10, 0.20, 0.30 };
            double[] aStdValue = new double[3];
            if (nSiteClass == 0)
            {
                aStdValue[0] = 0.84;
                aStdValue[1] = 0.84;
                aStdValue[2] = 0.84;
            }
            else if (nSiteClass == 1)
            {
                aStdValue[0] = 1.50;
                aStdValue[1] = 1.40;
                aStdValue[2] = 1.30;
            }
            else if (nSiteClass == 2)
            {
                aStdValue[0] = 1.70;
                aStdValue[1] = 1.60;
                aStdValue[2] = 1.50;
            }
            else if (nSiteClass == 3)
            {
                aStdValue[0] = 2.20;
                aStdValue[1] = 2.00;
                aStdValue[2] = 1.80;
            }
            else if (nSiteClass == 4)
            {
                aStdValue[0] = 3.00;
                aStdValue[1] = 2.70;
                aStdValue[2] = 2.40;
            }
            if (CompReal(dTargetValue, aStdCond[0]) < 1)
                dFv = aStdValue[0];
            else
                GetLineInterPValue(ref aStdCond, ref aStdValue, ref dTargetValue, ref dFv);
            return true;
        }

        /// <summary>
        /// Sds = 2/3 · S · 2.5 · Fa; S 0.22 and Fa 1.38 give 0.506.
        /// </summary>
        private bool CalcSds(double dZoneFactor, double dFa, ref double dSds)
        {
            const double dDampFact = 2.0 / 3.0;
            dSds = dDampFact * dZoneFactor * 2.5 * dFa;
            return true;
        }

        /// <summary>
        /// Sd1 = 2/3 · S · Fv; S 0.22 and Fv 1.38 give 0.2024.
        /// </summary>
        private bool CalcSd1(double dZoneFactor, double dFv, ref double dSd1)
        {
            const double dDampFact = 2.0 / 3.0;
            dSd1 = dDampFact * dZoneFactor * dFv;
            return true;
        }

        /// <summary>
        /// Zone index 0 selects zone factor "0.22", any other zone "0.14"; changing the index
        /// raises cmbZF's handlers, which recompute unless _bInit is set.
        /// </summary>
        private void SetComboValue()
        {
            int nZone = cmbZone.SelectedIndex;
            int nSiteCls = cmbSite.SelectedIndex;

            if (nZone == 0)
            {
                cmbZF.SelectedIndex = 1;
                return;
            }

            cmbZF.SelectedIndex = 0;

        }

        /// <summary>
        /// Needs aStdCond ascending and aStdValue of the same length. Inputs below the first point
        /// or at and above the last are clamped, so a one-element table always returns before the
        /// loop; otherwise the loop stops at the first segment [previous, current) holding the
        /// input.
        /// </summary>
        private bool GetLineInterPValue(ref double[] aStdCond, ref double[] aStdValue, ref double dInValue, ref double dOutValue)
        {
            int nCount = aStdCond.Length;
            if (nCount < 1) return false;
            if (CompReal(dInValue, aStdCond[0]) == -1)
            {
                dOutValue = aStdValue[0];
                return true;
            }
            if (CompReal(dInValue, aStdCond[nCount - 1]) > -1)
            {
                dOutValue = aStdValue[nCount - 1];
                return true;
            }

            int i = 0;
            double dValue = aStdCond[0];
            double dPreValue = dValue;
            for (i = 1; i < nCount; i++)
            {
                dValue = aStdCond[i];
                if (CompReal(dInValue, dPreValue) > -1 && CompReal(dInValue, dValue) == -1) break;
                dPreValue = dValue;
            }
            // Keeps i within the array if no segment matched, so aStdCond[i] and aStdCond[i − 1]
            // stay valid.
            if (i == nCount) i--;

            double ddX1 = aStdCond[i] - aStdCond[i - 1];
            double ddX2 = dInValue - aStdCond[i - 1];
            double ddX3 = aStdValue[i] - aStdValue[i - 1];

            // Straight-line value on the segment; input 0.22 on (0.20, 0.30) with values 1.40 and
            // 1.30 gives −0.1·0.02/0.1 + 1.40 = 1.38.
            dOutValue = ddX3 * ddX2 / ddX1 + aStdValue[i - 1];
            return true;
        }

        /// <summary>
        /// Treats values within 1e-10 as equal so table points such as 0.1, 0.2 and 0.3 match typed
        /// or computed factors despite rounding.
        /// </summary>
        private int CompReal(double v1, double v2)
        {
            if (Math.Abs(v1 - v2) < 1.0e-10) return 0;
            if (v1 > v2) return 1;
            return -1;
        }
        private void OnLoadForm(object sender, EventArgs e)
        {
            _bInit = true;

            InitCtrls();

            cmbZone.SelectedIndex = 0;
            cmbZF.SelectedIndex = 1;
            cmbSite.SelectedIndex = 1;
            cmbIe.SelectedIndex = 1;
            cmbR.SelectedIndex = 6;
            edtFA.SetValue(1.38);
            edtFV.SetValue(1.38);
            edtSds.SetValue(0.506);
            edtSd1.SetValue(0.2024);

            _bInit = false;

            // Runs once _bInit is false so the edits hold table-derived values for the chosen zone
            // factor and site.
            SetFaFvSdsSd1();
        }

        private void OnSelchangeZoneCmb(object sender, EventArgs e)
        {
            if (_bInit) return;
            SetComboValue();

            int nSiteCls = cmbSite.SelectedIndex;
            // Site S6 has no tables, so the user's Fa to Sd1 entries are kept.
            if (nSiteCls == 5) return;
            SetFaFvSdsSd1();
        }

        private void OnSelchangeZoneFactorCmb(object sender, EventArgs e)
        {
            if (_bInit) return;

            int nSiteCls = cmbSite.SelectedIndex;
            if (nSiteCls == 5) return;
            SetFaFvSdsSd1();
        }

        /// <summary>
        /// Has no S6 guard, so choosing S6 sets Fa, Fv, Sds and Sd1 to 0.
        /// </summary>
        private void OnSelchangeSiteCmb(object sender, EventArgs e)
        {
            if (_bInit) return;

            SetFaFvSdsSd1();
        }

        /// <summary>
        /// Lets a typed zone factor recompute the four edits; text that does not yet parse leaves
        /// them as they are.
        /// </summary>
        private void OnTextChangedZoneFactor(object sender, EventArgs e)
        {
            if (_bInit) return;
            SetFaFvSdsSd1();

        }

        /// <summary>
        /// Recomputes only Sds from the typed Fa and current zone factor; Fa itself is kept.
        /// </summary>
        private void OnChangeFa(object sender, EventArgs e)
        {
            if (_bInit) return;

            int nSiteCls = cmbSite.SelectedIndex;
            if (nSiteCls == 5) return;
            double dZF;
            if (!double.TryParse(cmbZF.Text, out dZF)) return;
            double dFa = edtFA.GetValue();
            double dSds = 0.0;
            CalcSds(dZF, dFa, ref dSds);
            edtSds.SetValue(dSds);
        }

        private void OnChangeFv(object sender, EventArgs e)
        {
            if (_bInit) return;

            int nSiteCls = cmbSite.SelectedIndex;
            if (nSiteCls == 5) return;
            double dZF;
            if (!double.TryParse(cmbZF.Text, out dZF)) return;
            double dFv = edtFV.GetValue();
            double dSd1 = 0.0;
            if (!CalcSd1(dZF, dFv, ref dSd1)) return;
            edtSd1.SetValue(dSd1);
        }

        /// <summary>
        /// Typed Sds and Sd1 values change no other field and go to MakeSpectrumData as entered.
        /// </summary>
        private void OnChangeSds(object sender, EventArgs e)
        {
            if (_bInit) return;
        }

        private void OnChangeSd1(object sender, EventArgs e)
        {
            if (_bInit) return;
        }

        /// <summary>
        /// Joins the language observer each time a handle is made, so a recreated handle attaches
        /// again.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            GTS2D_adp.TM.INSTANCE.LangAttach(this);
            base.OnHandleCreated(e);
        }
        /// <summary>
        /// Pairs with the attach in OnHandleCreated.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            GTS2D_adp.TM.INSTANCE.LangDetach(this);

            base.OnHandleDestroyed(e);
        }
        void GTS2D_adp.ObserverLanguage.LangUpdate()
        {
            ApplyLanguage();
        }

        /// <summary>
        /// Disposing components also frees the UnitText edits registered with it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Places the zone, zone factor, site, Fa, Fv, Sds and Sd1 inputs inside grpAcc and Ie, R
        /// and max period directly on the control, and wires the handlers; the designer's initial
        /// edit texts are replaced in OnLoadForm.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            grpAcc = new GroupBox();
            lblSd1 = new Label();
            lblSds = new Label();
            lblFV = new Label();
            lblFA = new Label();
            edtSd1 = new GTS2D_adp.UnitText(components);
            edtSds = new GTS2D_adp.UnitText(components);
            edtFV = new GTS2D_adp.UnitText(components);
            edtFA = new GTS2D_adp.UnitText(components);
            lblSite = new Label();
            lblZF = new Label();
            lblZone = new Label();
            cmbSite = new ComboBox();
            cmbZF = new ComboBox();
            cmbZone = new ComboBox();
            cmbIe = new ComboBox();
            lblIe = new Label();
            cmbR = new ComboBox();
            lblR = new Label();
            lblMaxPeriod = new Label();
            edtMaxPeriod = new GTS2D_adp.UnitText(components);
            grpAcc.SuspendLayout();
            SuspendLayout();
            // 
            // grpAcc
            // 
            grpAcc.Controls.Add(lblSd1);
            grpAcc.Controls.Add(lblSds);
            grpAcc.Controls.Add(lblFV);
            grpAcc.Controls.Add(lblFA);
            grpAcc.Controls.Add(edtSd1);
            grpAcc.Controls.Add(edtSds);
            grpAcc.Controls.Add(edtFV);
            grpAcc.Controls.Add(edtFA);
            grpAcc.Controls.Add(lblSite);
            grpAcc.Controls.Add(lblZF);
            grpAcc.Controls.Add(lblZone);
            grpAcc.Controls.Add(cmbSite);
            grpAcc.Controls.Add(cmbZF);
            grpAcc.Controls.Add(cmbZone);
            grpAcc.Location = new System.Drawing.Point(5, 3);
            grpAcc.Name = "grpAcc";
            grpAcc.Size = new System.Drawing.Size(279, 158);
            grpAcc.TabIndex = 0;
            grpAcc.TabStop = false;
            grpAcc.Text = "Design Spectral Response Acceleration";
            // 
            // lblSd1
            // 
            lblSd1.AutoSize = true;
            lblSd1.Location = new System.Drawing.Point(155, 131);
            lblSd1.Name = "lblSd1";
            lblSd1.Size = new System.Drawing.Size(26, 12);
            lblSd1.TabIndex = 12;
            lblSd1.Text = "Sd1";
            // 
            // lblSds
            // 
            lblSds.AutoSize = true;
            lblSds.Location = new System.Drawing.Point(155, 106);
            lblSds.Name = "lblSds";
            lblSds.Size = new System.Drawing.Size(27, 12);
            lblSds.TabIndex = 10;
            lblSds.Text = "Sds";
            // 
            // lblFV
            // 
            lblFV.AutoSize = true;
            lblFV.Location = new System.Drawing.Point(11, 132);
            lblFV.Name = "lblFV";
            lblFV.Size = new System.Drawing.Size(18, 12);
            lblFV.TabIndex = 8;
            lblFV.Text = "Fv";
            // 
            // lblFA
            // 
            lblFA.AutoSize = true;
            lblFA.Location = new System.Drawing.Point(11, 106);
            lblFA.Name = "lblFA";
            lblFA.Size = new System.Drawing.Size(19, 12);
            lblFA.TabIndex = 6;
            lblFA.Text = "Fa";
            // 
            // edtSd1
            // 
            edtSd1.Location = new System.Drawing.Point(188, 128);
            edtSd1.Name = "edtSd1";
            edtSd1.TextAlign = HorizontalAlignment.Right;
            edtSd1.Size = new System.Drawing.Size(85, 21);
            edtSd1.TabIndex = 13;
            edtSd1.Text = "0.33649";
            edtSd1.TransValue = true;
            edtSd1.UnitType = 0;
            edtSd1.UnitValue = 0.33649;
            edtSd1.valueTypeDouble = true;
            edtSd1.TextChanged += OnChangeSd1;
            // 
            // edtSds
            // 
            edtSds.Location = new System.Drawing.Point(188, 101);
            edtSds.Name = "edtSds";
            edtSds.TextAlign = HorizontalAlignment.Right;
            edtSds.Size = new System.Drawing.Size(85, 21);
            edtSds.TabIndex = 11;
            edtSds.Text = "0.52668";
            edtSds.TransValue = true;
            edtSds.UnitType = 0;
            edtSds.UnitValue = 0.52668;
            edtSds.valueTypeDouble = true;
            edtSds.TextChanged += OnChangeSds;
            // 
            // edtFV
            // 
            edtFV.Location = new System.Drawing.Point(41, 128);
            edtFV.Name = "edtFV";
            edtFV.TextAlign = HorizontalAlignment.Right;
            edtFV.Size = new System.Drawing.Size(85, 21);
            edtFV.TabIndex = 9;
            edtFV.Text = "1.96";
            edtFV.TransValue = true;
            edtFV.UnitType = 0;
            edtFV.UnitValue = 1.96;
            edtFV.valueTypeDouble = true;
            edtFV.TextChanged += OnChangeFv;
            // 
            // edtFA
            // 
            edtFA.Location = new System.Drawing.Point(41, 101);
            edtFA.Name = "edtFA";
            edtFA.TextAlign = HorizontalAlignment.Right;
            edtFA.Size = new System.Drawing.Size(85, 21);
            edtFA.TabIndex = 7;
            edtFA.Text = "1.36";
            edtFA.TransValue = true;
            edtFA.UnitType = 0;
            edtFA.UnitValue = 1.36;
            edtFA.valueTypeDouble = true;
            edtFA.TextChanged += OnChangeFa;
            // 
            // lblSite
            // 
            lblSite.AutoSize = true;
            lblSite.Location = new System.Drawing.Point(11, 78);
            lblSite.Name = "lblSite";
            lblSite.Size = new System.Drawing.Size(63, 12);
            lblSite.TabIndex = 4;
            lblSite.Text = "Site Class";
            // 
            // lblZF
            // 
            lblZF.AutoSize = true;
            lblZF.Location = new System.Drawing.Point(11, 51);
            lblZF.Name = "lblZF";
            lblZF.Size = new System.Drawing.Size(95, 12);
            lblZF.TabIndex = 2;
            lblZF.Text = "Zone Factor (S)";
            // 
            // lblZone
            // 
            lblZone.AutoSize = true;
            lblZone.Location = new System.Drawing.Point(11, 23);
            lblZone.Name = "lblZone";
            lblZone.Size = new System.Drawing.Size(84, 12);
            lblZone.TabIndex = 0;
            lblZone.Text = "Seismic Zone";
            // 
            // cmbSite
            // 
            cmbSite.DropDownHeight = 200;
            cmbSite.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbSite.FormattingEnabled = true;
            cmbSite.IntegralHeight = false;
            cmbSite.Location = new System.Drawing.Point(152, 75);
            cmbSite.Name = "cmbSite";
            cmbSite.Size = new System.Drawing.Size(121, 20);
            cmbSite.TabIndex = 5;
            cmbSite.SelectedIndexChanged += OnSelchangeSiteCmb;
            // 
            // cmbZF
            // 
            cmbZF.DropDownHeight = 200;
            cmbZF.FormattingEnabled = true;
            cmbZF.IntegralHeight = false;
            cmbZF.Location = new System.Drawing.Point(152, 48);
            cmbZF.Name = "cmbZF";
            cmbZF.Size = new System.Drawing.Size(121, 20);
            cmbZF.TabIndex = 3;
            cmbZF.SelectedIndexChanged += OnSelchangeZoneFactorCmb;
            cmbZF.TextChanged += OnTextChangedZoneFactor;
            // 
            // cmbZone
            // 
            cmbZone.DropDownHeight = 200;
            cmbZone.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbZone.FormattingEnabled = true;
            cmbZone.IntegralHeight = false;
            cmbZone.Location = new System.Drawing.Point(152, 20);
            cmbZone.Name = "cmbZone";
            cmbZone.Size = new System.Drawing.Size(121, 20);
            cmbZone.TabIndex = 1;
            cmbZone.SelectedIndexChanged += OnSelchangeZoneCmb;
            // 
            // cmbIe
            // 
            cmbIe.DropDownHeight = 200;
            cmbIe.FormattingEnabled = true;
            cmbIe.IntegralHeight = false;
            cmbIe.Location = new System.Drawing.Point(177, 168);
            cmbIe.Name = "cmbIe";
            cmbIe.Size = new System.Drawing.Size(100, 20);
            cmbIe.TabIndex = 2;
            // 
            // lblIe
            // 
            lblIe.AutoSize = true;
            lblIe.Location = new System.Drawing.Point(11, 172);
            lblIe.Name = "lblIe";
            lblIe.Size = new System.Drawing.Size(131, 12);
            lblIe.TabIndex = 1;
            lblIe.Text = "Importance Factor (Ie)";
            // 
            // cmbR
            // 
            cmbR.DropDownHeight = 200;
            cmbR.FormattingEnabled = true;
            cmbR.IntegralHeight = false;
            cmbR.Location = new System.Drawing.Point(177, 195);
            cmbR.Name = "cmbR";
            cmbR.Size = new System.Drawing.Size(100, 20);
            cmbR.TabIndex = 4;
            // 
            // lblR
            // 
            lblR.Location = new System.Drawing.Point(11, 192);
            lblR.Name = "lblR";
            lblR.Size = new System.Drawing.Size(139, 30);
            lblR.TabIndex = 3;
            lblR.Text = "Response Modification Coef. (R)";
            // 
            // lblMaxPeriod
            // 
            lblMaxPeriod.AutoSize = true;
            lblMaxPeriod.Location = new System.Drawing.Point(11, 226);
            lblMaxPeriod.Name = "lblMaxPeriod";
            lblMaxPeriod.Size = new System.Drawing.Size(137, 12);
            lblMaxPeriod.TabIndex = 5;
            lblMaxPeriod.Text = "Maximum Period (sec)";
            // 
            // edtMaxPeriod
            // 
            edtMaxPeriod.Location = new System.Drawing.Point(177, 221);
            edtMaxPeriod.Name = "edtMaxPeriod";
            edtMaxPeriod.Size = new System.Drawing.Size(100, 21);
            edtMaxPeriod.TabIndex = 6;
            edtMaxPeriod.Text = "10";
            edtMaxPeriod.TextAlign = HorizontalAlignment.Right;
            edtMaxPeriod.TransValue = true;
            edtMaxPeriod.UnitType = 0;
            edtMaxPeriod.UnitValue = 10D;
            edtMaxPeriod.valueTypeDouble = true;
            // 
            // KBC_2009
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7f, 12f);
            AutoScaleMode = AutoScaleMode.None;
            Controls.Add(lblMaxPeriod);
            Controls.Add(edtMaxPeriod);
            Controls.Add(lblR);
            Controls.Add(cmbR);
            Controls.Add(lblIe);
            Controls.Add(cmbIe);
            Controls.Add(grpAcc);
            Name = "KBC_2009";
            Size = new System.Drawing.Size(290, 254);
            Load += OnLoadForm;
            grpAcc.ResumeLayout(false);
            grpAcc.PerformLayout();
            ResumeLayout(false);
            PerformLayout();

        }
    }
}
