/*
 * Builds an IBC 2000 design acceleration spectrum from the site class, Ss, S1 and maximum period
 * chosen on the control. MakeSpectrumData first calls SetValue, which checks the inputs, looks up
 * and interpolates site coefficients through GetFAFV, and stores the design values in the shared
 * fields. It then samples periods from those fields into the caller's lists. OnLoadForm must have
 * run first, since it fills the combo lists that SetValue parses.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using GTS2D_adp;

namespace TortaBex
{
	/// <summary>
	/// IBC 2000(ASCE7)
	/// </summary>
	public partial class IBC_2000 : UserControl
	{
		public IBC_2000()
		{
			InitializeComponent();
		}

		#region 컨트롤 데이터 기억
		/// <summary>
		/// SetValue writes these and MakeSpectrumData reads them right after, so they hold data
		/// only after a successful SetValue. For example, site D with Ss 0.6 and S1 0.25 gives SDS
		/// 0.528, SD1 0.3167, Ts 0.6 and T0 0.12.
		/// </summary>
		double	_sds = 0;
		double	_sd1 = 0;
		double	_ts = 0;
		double	_t0 = 0;
		#endregion

		#region 컨트롤 초기화
		private void InitCtrls()
		{
			this.edtMaxPeriod.SetUnitType(gdbAdapter.D_UNITSYS._NONE);
			cmbSs.Items.Clear();
			cmbSs.Items.AddRange(new object[] { "0.25", "0.5", "0.75", "1.0", "1.25" });
			cmbS1.Items.Clear();
			cmbS1.Items.AddRange(new object[] { "0.1", "0.2", "0.3", "0.4", "0.5" });
		}
		#endregion

		#region 컨트롤 데이터 기억
		/// <summary>
		/// Returns false after a message when Ss is not a positive number or S1 does not parse. An
		/// S1 of zero or below is accepted and takes the first table column.
		/// </summary>
		private bool SetValue()
		{
			double Ss;//소주기 1차 스펙트럼 가속
			if( !double.TryParse(cmbSs.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out Ss) || Ss <= 0.0 )
			{
				MessageBox.Show( string.Format("{0} > 0",lblSs.Text), DBAdapter.GetProductName() );
				return false;
			}
			double S1;//장주기 1차 스펙트럼 가속
			if( !double.TryParse(cmbS1.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out S1) )
			{
				MessageBox.Show( string.Format("S1 = {0}",cmbS1.Text), DBAdapter.GetProductName() );
				return false;
			}

			// With no button checked the index stays 0, the same as A.
			int Site = 0;//지진구역
			if(rdoA.Checked)		Site = 0;
			else if(rdoB.Checked)	Site = 1;
			else if(rdoC.Checked)	Site = 2;
			else if(rdoD.Checked)	Site = 3;
			else if(rdoE.Checked)	Site = 4;

			double Fa		= 0;
			double Fv		= 0;
			double Fa1	= 0;
			double Fa2	= 0;
			double Fv1	= 0;
			double Fv2	= 0;
			double FaTmp	= 0;

			if( Ss <= 0.25)
			{
				GetFAFV(Site, 0, ref Fa, ref		Fv);
			}
			else if( Ss >= 1.25)
			{
				GetFAFV(Site, 4, ref Fa, ref		Fv);
			}
			else
			{
				// Fa is interpolated between table columns at Ss = 0.25, 0.5, 0.75, 1.0 and 1.25.
				// Site D with Ss = 0.6 gives 1.4 - 0.2·0.4 = 1.32. At an exact column value two
				// passes match, and both give the same result.
				for(int i=0; i < 4; ++i)
				{
					double Lo = 0.25*(i+1);
					double Hi = 0.25*(i+2);
					if( Ss >= Lo && Ss <= Hi )
					{
						GetFAFV(Site, i,	ref Fa1,	ref Fv);
						GetFAFV(Site, i+1,ref Fa2,	ref Fv);
						Fa = Fa1 + (Fa2-Fa1)*(Ss-Lo)/(Hi-Lo);
					}
				}
			}

			// Fv comes from this S1 branch and replaces whatever the Ss branch wrote. Site D with
			// S1 0.25 lies between 0.2 and 0.3, giving 2.0 - 0.2·0.5 = 1.9.
			if(S1 <= 0.1)
			{
				GetFAFV(Site, 0, ref FaTmp, ref		Fv);
			}
			else if( S1 >= 0.5)
			{
				GetFAFV(Site, 4, ref FaTmp, ref		Fv);
			}
			else
			{
				for(int i=0; i < 4; ++i)
				{
					double Lo = 0.1*(i+1);
					double Hi = 0.1*(i+2);
					if( S1 >= Lo && S1 <= Hi )
					{
						GetFAFV(Site, i,	ref FaTmp,		ref Fv1);
						GetFAFV(Site, i+1,ref FaTmp,		ref Fv2);
						Fv = Fv1 + (Fv2-Fv1)*(S1-Lo)/(Hi-Lo);
					}
				}
			}

			double SMs = Fa*Ss;
			double SM1 = Fv*S1;
			_sds = (2.0/3.0)*SMs;
			_sd1 = (2.0/3.0)*SM1;
			_ts = _sd1/_sds;
			_t0 = 0.2*_ts;
			return true;
		}
		#endregion

		/// <summary>
		/// SC is the site index and n the table column, each 0 to 4. Any index outside that range
		/// leaves both outputs at zero.
		/// </summary>
		private void GetFAFV(int SC, int n, ref double rfa, ref double rfv)
		{
			rfa = 0;
			rfv = 0;

			switch(n)
			{
			case 0://Ss 0.25, S1 0.1
				switch(SC)
				{
				case 0 :  rfa=0.8;	rfv=0.8;	break;
				case 1 :  rfa=1.0;	rfv=1.0;	break;
				case 2 :  rfa=1.2;	rfv=1.7;	break;
				case 3 :  rfa=1.6;	rfv=2.4;	break;
				case 4 :  rfa=2.5;	rfv=3.5;	break;
				}
				break;
			case 1://Ss 0.5, S1 0.2
				switch(SC)
				{
				case 0 :  rfa=0.8;	rfv=0.8;	break;
				case 1 :  rfa=1.0;	rfv=1.0;	break;
				case 2 :  rfa=1.2;	rfv=1.6;	break;
				case 3 :  rfa=1.4;	rfv=2.0;	break;
				case 4 :  rfa=1.7;	rfv=3.2;	break;
				}
				break;
			case 2://Ss 0.75, S1 0.3
				switch(SC)
				{
				case 0 :  rfa=0.8;	rfv=0.8;	break;
				case 1 :  rfa=1.0;	rfv=1.0;	break;
				case 2 :  rfa=1.1;	rfv=1.5;	break;
				case 3 :  rfa=1.2;	rfv=1.8;	break;
				case 4 :  rfa=1.2;	rfv=2.8;	break;
				}
				break;
			case 3://Ss 1.0, S1 0.4
				switch(SC)
				{
				case 0 :  rfa=0.8;	rfv=0.8;	break;
				case 1 :  rfa=1.0;	rfv=1.0;	break;
				case 2 :  rfa=1.0;	rfv=1.4;	break;
				case 3 :  rfa=1.1;	rfv=1.6;	break;
				case 4 :  rfa=0.9;	rfv=2.4;	break;
				}
				break;
			case 4://Ss 1.25, S1 0.5
				switch(SC)
				{
				case 0 :	rfa=0.8;	rfv=0.8;	break;
				case 1 :	rfa=1.0;	rfv=1.0;	break;
				case 2 :	rfa=1.0;	rfv=1.3;	break;
				case 3 :	rfa=1.0;	rfv=1.5;	break;
				case 4 :	rfa=9.9;	rfv=9.9;	break;
				}
				break;
			}
		}

		#region IBC2000 가속도 스펙트럼
		/// <summary>
		/// funcName is set before validation, so callers get it even on failure. The lists are
		/// cleared only after SetValue succeeds, so if SetValue fails they keep their earlier
		/// contents.
		/// </summary>
		public bool MakeSpectrumData(ref string funcName, ref string funcDesc, 
			ref List<double> period, ref List<double> accel)
		{

			funcName = "IBC2000(ASCE7-98)";

			if(!SetValue())
			{
				return false;
			}

			period.Clear();
			accel.Clear();

			double min_period = 0.0;
			double max_period = edtMaxPeriod.GetValue();
			if( max_period <= 0.0 )
			{
				MessageBox.Show( string.Format("{0} > 0",lblMaxPeriod.Text), DBAdapter.GetProductName() );
				return false;
			}
			int nDivision = 100;//divsion개 분만
			double R = 1.0;	// 격규공식에는 없음
			double Ie = 1.0;
			// This parse cannot throw, because SetValue already checked the same text with the
			// same style and culture.
			double Ss = double.Parse(cmbSs.Text, NumberStyles.Float, CultureInfo.InvariantCulture);
			if( Ss <= 0.0 )
			{
				MessageBox.Show( string.Format("{0} > 0",lblSs.Text), DBAdapter.GetProductName() );
				return false;
			}
			double S1 = double.Parse(cmbS1.Text, NumberStyles.Float, CultureInfo.InvariantCulture);

			// Returns false with no message, after the lists have been cleared.
			if(rdoE.Checked)
			{
				if(Ss > 1.0 || S1 > 0.4)
				{
					return false;
				}
			}

			double division_width = (max_period-min_period)/nDivision;	// 주기 나눌 폭
			double division_half = division_width/nDivision;				// 주기 나눌 폭*0.01

			double val = 0.0;

			// period != 0	
			for(int ix = 0; ix <= nDivision; ++ix)
			{
				// There are 101 samples from 0 to max_period. Values rise linearly from 0.4·SDS at
				// T=0 to SDS at T0, stay at SDS up to Ts, then follow SD1/T capped at SDS.
				double T2 = min_period + division_width*ix;

				if (T2 >= 0 && T2 <= _t0)
				{
					val = (0.6*(_sds/_t0)*T2 + 0.4*_sds)*R/Ie;
				}
				else if (T2 > _t0 && T2 <= _ts)
				{
					val = _sds*R/Ie;
				}
				else if (T2 > _ts)
				{
					val = Math.Min((_sd1/T2)*(R/Ie), _sds*R/Ie);
				}

				//추가주기(전 주기와 검사하는 주기 사이와 검사주기 사이)
				if( T2 > _t0+division_half && T2 < _t0+division_width - division_half)
				{
					// T0 is added just before the first sample past it, unless it lies within
					// division_half of a sample, which keeps the periods in rising order. With T0
					// 0.12 and step 0.1 it goes before 0.2.
					period.Add(_t0);
					accel.Add(_sds*R/Ie);
				}
				// Ts falls on a sample with Ts 0.6 and step 0.1, so nothing extra is added.
				if( T2 > _ts+division_half && T2 < _ts+division_width - division_half)
				{
					period.Add(_ts);
					accel.Add(_sds*R/Ie);
				}

				period.Add(T2);
				accel.Add(val);
			}

			string site = string.Empty;
			if(rdoA.Checked)	site = "A";
			else if(rdoB.Checked)	site = "B";
			else if(rdoC.Checked)	site = "C";
			else if(rdoD.Checked)	site = "D";
			else if(rdoE.Checked)	site = "E";

			funcDesc = string.Format("Site Class = {0}, Ss = {1:0.000}, S1 = {2:0.000}", site, Ss, S1);

			return true;
		}
		#endregion

		#region 이벤트 핸들러
		/// <summary>
		/// Selecting index 0 puts 0.25 and 0.1 into the combo text that SetValue parses.
		/// </summary>
		private void OnLoadForm(object sender, EventArgs e)
		{
			this.InitCtrls();
			cmbSs.SelectedIndex = 0;
			cmbS1.SelectedIndex = 0;
		}
		#endregion
	}
}
