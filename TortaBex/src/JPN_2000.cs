/*
 * Builds a response spectrum from four inputs: the zone factor Z and the soil class, each chosen
 * with radio buttons, and Co and a maximum period, each typed into a unit text box.
 * MakeSpectrumData samples 101 periods from 0 to the maximum and evaluates a three-part curve at
 * each one. It also inserts the corner periods 0.16 and Rt so the edges of the flat part appear
 * exactly. ApplyLanguage fills the captions from TM._LS in the constructor and again on each
 * LangUpdate, while the control is attached to TM.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using GTS2D_adp;

namespace TortaBex
{
    public partial class JPN_2000 : UserControl , ObserverLanguage
    {
        protected void ApplyLanguage()
        {
            this.grpSeis.Text = TM._LS("Seismic Zone Factor (Z)", "IDS_DYNA_SPECTRUM_JPN_SEIS");
            this.grpSoil.Text = TM._LS("Soil Class", "IDS_DYNA_SPECTRUM_JPN_SOIL");
            this.lblCo.Text = TM._LS("Base Shear Factor (Co)", "IDS_DYNA_SPECTRUM_JPN_2000_CO");
            this.lblMaxPeriod.Text = TM._LS("IDS_DYNA_SPECTRUM_MAXPERIOD");
        }

        public JPN_2000()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because it writes to the controls that method
            // creates.
            ApplyLanguage();
        }

        private void InitCtrls()
        {
            this.edtCo.SetUnitType(gdbAdapter.D_UNITSYS._NONE);
            this.edtMaxPeriod.SetUnitType(gdbAdapter.D_UNITSYS._NONE);
        }
        private bool SetValue()
        {
            
            return true;
        }
        /// <summary>
        /// Clears period and accel first, then returns false with no data if the maximum period is
        /// not positive.
        /// </summary>
        public bool MakeSpectrumData(ref string funcName, ref string funcDesc, ref List<double> period, ref List<double> accel)
        {
            funcName = "JP2000";

            SetValue();

            period.Clear();
            accel.Clear();

            double sPeriod = 0.0;
            double ePeriod = this.edtMaxPeriod.GetValue();
            if(ePeriod <= 0.0)
            {
                MessageBox.Show(string.Format("{0} > 0", this.lblMaxPeriod.Text), DBAdapter.GetProductName());
                return false;
            }
            int division = 100;
            // With a maximum of 10, interval is 0.1 and minInterval is 0.001, giving the samples
            // 0, 0.1, ... 10.
            double interval = (ePeriod - sPeriod) / division;
            double minInterval = interval / division;

            double Z = 0;
            double Rt = 0;
            double BsFactor = 0;
            string sZ = string.Empty;
            string sSoil = string.Empty;
            if (this.rdo1.Checked)
            {
                Z = 1.0;
                sZ = "1(1.0)";
            }
            else if (this.rdo2.Checked)
            {
                Z = 0.9;
                sZ = "2(0.9)";
            }
            else if (this.rdo3.Checked)
            {
                Z = 0.8;
                sZ = "3(0.8)";
            }
            else if (this.rdo4.Checked)
            {
                Z = 0.7;
                sZ = "4(0.7)";
            }
            if(rdoI.Checked)
            {
                Rt = 0.576;
                // In every soil class BsFactor is 12 × Rt, so at T = Rt the falling branch
                // BsFactor / T equals the plateau value 12.
                BsFactor = 6.912;
                sSoil = "I";
            }
            else if(rdoII.Checked)
            {
                Rt = 0.864;
                BsFactor = 10.368;
                sSoil = "II";
            }
            else if(rdoIII.Checked)
            {
                Rt = 1.152;
                BsFactor = 13.824;
                sSoil = "III";
            }

            
            //-------------------
            //설계지반 가속도

            double Co = this.edtCo.GetValue();

            double accel_ = 0;

            //0 <= T <= 0.16
            for (int i = 0; i <= division; i++)
            {
                double value = sPeriod + interval * i;

                if (value >= 0.0 && value < 0.16)
                {
                    // At T = 0.16 this gives 4.8 + 7.2 = 12, so it meets the plateau.
                    accel_ = Z * Co * (4.8 + 45.0 * value) / 9.806;

                }

                // 0.16 <= T <= Rt
                else if (value >= 0.16 && value < Rt)
                {
                    accel_ = Z * Co * 12.0 / 9.806;

                }

                // Rt <= T
                else if (value >= Rt)
                {
                    accel_ = Z * Co * BsFactor / (value) / 9.806;

                }

                // Adds the corner just before the first sample past it. With interval 0.1, sample
                // 0.2 lies in (0.161, 0.259), so 0.16 is added ahead of it. A sample within
                // minInterval above the corner adds nothing.
                if (value > 0.16 + minInterval && value < 0.16 + interval - minInterval)
                {
                    period.Add(0.16);
                    accel.Add(Z * Co * 12.0 / 9.806);

                }
                if (value > Rt + minInterval && value < Rt + interval - minInterval)
                {
                    period.Add(Rt);
                    accel.Add(Z * Co * 12.0 / 9.806);

                }

                period.Add(value);
                accel.Add(accel_);

            }
            
            funcDesc = string.Format(TM._LS("IDS_DYNA_SPECTRUM_JPN_2000_FUNCDESC_"), sZ, sSoil, Co);
            //-------------------
            return true;
        }

        private void OnLoadForm(object sender, EventArgs e)
        {
            InitCtrls();
        }

        #region ObserverLanguage establish
        protected override void OnHandleCreated(EventArgs e)
        {
            // Pairs with LangDetach in OnHandleDestroyed.
            TM.INSTANCE.LangAttach(this);
            base.OnHandleCreated(e);
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            TM.INSTANCE.LangDetach(this);
            base.OnHandleDestroyed(e);
        }

        void ObserverLanguage.LangUpdate()
        {
            ApplyLanguage();
        }
        #endregion
    }
}
