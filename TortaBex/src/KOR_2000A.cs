using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GTS2D_adp;

namespace TortaBex
{
    /// <summary>
    /// GUI for making KOR_2000A spectrum function
    /// </summary>
    public partial class KOR_2000A : UserControl, ObserverLanguage
    {
        public KOR_2000A()
        {
            InitializeComponent();
            ApplyLanguage();
        }

        /// <summary>
        /// Only labels, group titles and zone buttons are replaced; the soil buttons keep their
        /// designer text.
        /// </summary>
        protected void ApplyLanguage()
        {
            lblMaxPeriod.Text = TM._LS("최대주기 (sec)", "IDS_DYNA_SPECTRUM_MAXPERIOD");
            lblR.Text = TM._LS("응답수정계수 (R)", "IDS_DYNA_SPECTRUM_R");
            lblI.Text = TM._LS("위험도계수 (I)", "IDS_DYNA_SPECTRUM_I");
            grpEarth.Text = TM._LS("지진구역", "IDS_DYNA_SPECTRUM_EARTH");
            rdoArea2.Text = TM._LS("구역 2 (0.07)", "IDS_DYNA_SPECTRUM_AREA2_007");
            rdoArea1.Text = TM._LS("구역 1 (0.11)", "IDS_DYNA_SPECTRUM_AREA1_011");
            grpSoil.Text = TM._LS("지반프로파일 종류", "IDS_DYNA_SPECTRUM_PROFILE");
        }

        private void InitCtrls()
        {
            edtMaxPeriod.SetUnitType(gdbAdapter.D_UNITSYS._NONE);

            // The lists are cleared first, so a repeated Load does not duplicate the entries.
            cmbI.Items.Clear();
            cmbI.Items.AddRange(new object[] { "0.8", "1.0", "1.2", "1.5" });

            cmbR.Items.Clear();
            cmbR.Items.AddRange(new object[] { "1.5", "3.0", "3.5", "4.0", "4.5", "5.0", "5.5", "6.0" });
        }

        private bool SetValue()
        {
            return true;
        }

        public bool MakeSpectrumData(ref string funcName, ref string funcDesc, ref List<double> period, ref List<double> accel)
        {
            /* KBC 2000

                목표 스펙트럼 함수의 정의
                Target spectrum - Korea Building Code 2000
                - C = S / (1.2 x sqrt(T)) <= 1.75
                - Acc. = C x A x I / R

                1. A (Zone 1) = 0.11
                   A (Zone 2) = 0.07

                2. S
                   - 지반상황에 따라 1.00, 1.20, 1.50, 2.00을 선정함.

                3. I
                   - 0.80, 1.00, 1.20, 1.50을 선정함.

                4. R
                   - 1.50
                   - 3.00
                   - 3.50
                   - 4.00
                   - 4.50
                   - 5.00
                   - 5.50
                   - 6.00
                   KBC2000의 규정을 참조하여 선정함. 
            */

            funcName = "KS2000";                                  // 주함수 이름
            SetValue();

            period.Clear();
            accel.Clear();

            double mClockWise = 0;
            double max_period = edtMaxPeriod.GetValue();
            if (max_period <= 0)
            {
                MessageBox.Show(string.Format("{0} > 0", lblMaxPeriod.Text), DBAdapter.GetProductName());
                return false;
            }
            int samples = 100;                                // 데이터 구간 개수      

            // For a maximum period of 10, delt is 0.1 and delt2 is 0.001, giving samples at 0,
            // 0.1, …, 10.
            double delt = (max_period - mClockWise) / samples;       // 그래프의 간격
            double delt2 = delt / samples;

            double soil = 0;
            if (rdoS1.Checked)
                soil = 1.00;
            else if (rdoS2.Checked)
                soil = 1.20;
            else if (rdoS3.Checked)
                soil = 1.50;
            else if (rdoS4.Checked)
                soil = 2.0;

            double A = rdoArea1.Checked ? 0.11 : 0.07;
            double s = 0, Ts = 0;
            double I, R;
            // Text that does not parse becomes 0 and is then rejected by the checks below.
            if (!Double.TryParse(cmbI.Text, out I))
                I = 0;
            if (!Double.TryParse(cmbR.Text, out R))
                R = 0;
            if (I <= 0)
            {
                MessageBox.Show(string.Format("{0} > 0", lblI.Text), DBAdapter.GetProductName());
                return false;
            }
            if (R <= 0)
            {
                MessageBox.Show(string.Format("{0} > 0", lblR.Text), DBAdapter.GetProductName());
                return false;
            }

            for (int j = 0; j <= samples; j++)
            {
                double ti = mClockWise + delt * j;

                // Period 0 would divide by zero, so the plateau value 1.75 is used directly.
                if (ti <= 0)
                    s = 1.75;
                else
                    s = soil / (1.2 * Math.Sqrt(ti));

                if (s > 1.75)
                    s = 1.75;

                // Ts is the corner period where soil/(1.2·sqrt T) reaches 1.75, that is
                // (soil/2.1)²; for soil 1.0 it is about 0.2268.
                Ts = soil / 1.75 / 1.2 * (soil / 1.75 / 1.2);
                // Inserts Ts once, just before the first sample past it, unless some sample lies
                // within delt2 of Ts. With Ts 0.2268 and delt 0.1, it goes between 0.2 and 0.3.
                if ((ti > Ts + delt2) && (ti - delt < Ts - delt2))
                {
                    period.Add(Ts);
                    accel.Add(1.75 * A * I / R);
                }

                period.Add(ti);
                // For soil 1.0, zone 1, I 1.0 and R 1.5, the plateau value is 1.75·0.11·1.0/1.5 ≈
                // 0.1283.
                accel.Add(s * A * I / R);
            }

            funcDesc = string.Format("Soil = {0:0.00}, EPA = {1:0.000}, I ={2:0.000}, R = {3:0.000}",
                soil, A, I, R);

            return true;
        }

        private void OnLoadForm(object sender, EventArgs e)
        {
            InitCtrls();

            // Defaults are I = "1.0" and R = "1.5"; InitCtrls must run first so these indexes
            // exist.
            cmbI.SelectedIndex = 1;
            cmbR.SelectedIndex = 0;
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            // Paired with LangDetach in OnHandleDestroyed.
            GTS2D_adp.TM.INSTANCE.LangAttach(this);
            base.OnHandleCreated(e);
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            GTS2D_adp.TM.INSTANCE.LangDetach(this);
            base.OnHandleDestroyed(e);
        }

        public void LangUpdate()
        {
            ApplyLanguage();
        }
    }
}
