/*
 * Builds a KS-Bridge acceleration spectrum from the soil factor, zone coefficient, I, R and
 * maximum period chosen on the control. MakeSpectrumData reads the controls directly and validates
 * I, R and the period. It then samples 101 periods into the caller's lists, adding the period
 * where the capped plateau ends. The control attaches to TM.INSTANCE when its handle is created
 * and detaches when the handle is destroyed. ApplyLanguage resets label texts at construction and
 * again on LangUpdate.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GTS2D_adp;

namespace TortaBex
{
	public partial class KOR_BRDG : UserControl, ObserverLanguage
	{
		public KOR_BRDG()
		{
			InitializeComponent();
			ApplyLanguage();
		}

		protected void ApplyLanguage()
		{
			lblMaxPeriod.Text = TM._LS("최대주기 (sec)", "IDS_DYNA_SPECTRUM_MAXPERIOD");
			lblR.Text			= TM._LS("응답수정계수 (R)", "IDS_DYNA_SPECTRUM_R");
			lblI.Text			= TM._LS("위험도계수 (I)", "IDS_DYNA_SPECTRUM_I");
			grpEarth.Text		= TM._LS("지진구역", "IDS_DYNA_SPECTRUM_EARTH");
			rdoArea2.Text		= TM._LS("구역 2 (0.07)", "IDS_DYNA_SPECTRUM_AREA2_007");
			rdoArea1.Text		= TM._LS("구역 1 (0.11)", "IDS_DYNA_SPECTRUM_AREA1_011");
			grpSoil.Text		= TM._LS("지반프로파일 종류", "IDS_DYNA_SPECTRUM_PROFILE");
		}

		#region 컨트롤 초기화
		private void InitCtrls()
		{
			this.edtMaxPeriod.SetUnitType(gdbAdapter.D_UNITSYS._NONE);
			cmbI.Items.Clear();
			cmbI.Items.AddRange(new object[] { "1.0", "1.4", "2.0" });
			cmbR.Items.Clear();
			cmbR.Items.AddRange(new object[] { "0.8", "1.0", "2.0", "3.0", "5.0" });
		}
		#endregion

		#region 컨트롤 데이터 기억
		private bool SetValue()
		{
			return true;
		}
		#endregion

		#region KS-Bridge 가속도 스펙트럼
		public bool MakeSpectrumData(ref string funcName, ref string funcDesc, 
			ref List<double> period, ref List<double> accel)
		{
			funcName = "KS-Bridge";

			SetValue();
			period.Clear();
			accel.Clear();

			double min_period = 0.0;
			double max_period = edtMaxPeriod.GetValue();
			if( max_period <= 0.0 )
			{
				MessageBox.Show( string.Format("{0} > 0",lblMaxPeriod.Text), DBAdapter.GetProductName() );
				return false;
			}
			int nDivision = 100;
			double division_width = (max_period-min_period)/nDivision;
			double division_half = division_width/nDivision;
			double F = 0;
			if(rdoS1.Checked) F = 1;
			else if(rdoS2.Checked) F = 1.2;
			else if(rdoS3.Checked) F = 1.5;
			else if(rdoS4.Checked) F = 2.0;

			double A = rdoArea1.Checked? 0.11:0.07;
			double I, R;
			// TryParse uses the current culture and leaves 0 on failure, so text that does not
			// parse is caught by the checks below.
			double.TryParse(cmbI.Text, out I);
			double.TryParse(cmbR.Text, out R);
			if( I <= 0.0 )
			{
				MessageBox.Show( string.Format("{0} > 0",lblI.Text), DBAdapter.GetProductName() );
				return false;
			}
			if( R <= 0.0 )
			{
				MessageBox.Show( string.Format("{0} > 0",lblR.Text), DBAdapter.GetProductName() );
				return false;
			}

			double val = 0.0;
			double temp = 0;
			double T2;

			for(int ix = 0; ix <= nDivision; ++ix)
			{
				T2 = min_period + division_width*ix;

				if(T2 <= 4)
				{
					val = (1.2*A*I*F)/(R*Math.Pow(T2,0.6666666666666666));
					if(val > 2.5*A*I) val = 2.5*A*I;

					temp = Math.Pow((1.2*F/(2.5*R)), (1.0/(2.0/3.0)));
					if(T2 > temp+division_half && T2-division_width < temp-division_half)
					{
						period.Add(temp);
						accel.Add((1.2*A*I*F)/(R*Math.Pow(temp,0.6666666666666666)));
					}
				}
				else
				{
					val = (3.0*A*I*F)/(R*Math.Pow(T2,1.3333333333333333));
				}

				period.Add(T2);
				accel.Add(val);
			}

			funcDesc = string.Format("Soil = {0:0.00}, Area = {1:0.000}, I = {2:0.000}, R = {3:0.000}",
											F, A, I, R);
			return true;
		}
		#endregion

		#region 이벤트 핸들러
		private void OnLoadForm(object sender, EventArgs e)
		{
			this.InitCtrls();
			
			cmbI.SelectedIndex = 0;
			cmbR.SelectedIndex = 1;
		}
		#endregion

		#region Language
		protected override void OnHandleCreated(EventArgs e)
		{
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
		#endregion
	}
}
