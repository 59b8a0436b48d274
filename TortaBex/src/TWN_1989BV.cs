/*
 * Builds a seismic design response spectrum from the choices on this control: seismic zone, soil
 * class, importance factor, magnification factor, R, damping and maximum period. MakeSpectrumData
 * turns them into paired period and acceleration lists plus a name and a description string. It
 * gets each acceleration from GetTaiwan86SpectralAcc, which combines the soil- and
 * damping-dependent amplification from GetTaiwan86CFactor with the R-based reduction from
 * GetTaiwan86FuFactor. The Load handler must run before any spectrum is built, because it fills
 * the three combo boxes and selects their first items, and the acceleration code reads
 * cmbR.SelectedIndex directly.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using GTS2D_adp;

namespace TortaBex {
	/// <summary>
	/// TAIWAN BRIDGE 3.3.1.9 (1989V)
	/// </summary>
	public partial class TWN_1989BV : UserControl {
		/// <summary>
		/// Only builds the designer controls; the combo boxes stay empty until OnLoadForm runs
		/// InitCtrls.
		/// </summary>
		public TWN_1989BV() {
			InitializeComponent();
		}

		/// <summary>
		/// Clears each combo box before adding items, so a repeated call does not duplicate
		/// entries; the item strings use a period as decimal separator because MakeSpectrumData
		/// parses them with the invariant culture.
		/// </summary>
		void InitCtrls() {
			// 단위계 초기화
			edtDamp.SetUnitType(gdbAdapter.D_UNITSYS._NONE);
			edtMaxPeriod.SetUnitType(gdbAdapter.D_UNITSYS._NONE);

			// cmbIF
			this.cmbIF.Items.Clear();
			this.cmbIF.Items.AddRange(new object[] { "1.0", "1.2" });

			// cmbAY
			this.cmbAY.Items.Clear();
			this.cmbAY.Items.AddRange(new object[] { "1.65", "1.70", "1.90"});

			// cmbR
			this.cmbR.Items.Clear();
			this.cmbR.Items.AddRange(new object[] { "2.0", "3.0", "5.0" });
		}

		bool SetValue() {
			return true;
		}

		/// <summary>
		/// Fills the caller's lists with 101 evenly spaced periods from 0 to the maximum period,
		/// plus extra corner periods, and sets funcName and funcDesc. It returns false after a
		/// message box when the maximum period is not positive or a factor fails to parse; the
		/// lists are already cleared by then, so a false return leaves them empty.
		/// </summary>
		public bool MakeSpectrumData(ref string funcName, ref string funcDesc
									, ref List<double> period, ref List<double> accel) {
			funcName = "TaiwanBrg(89)V";

			// Update data
			this.SetValue();

			// Initialize
			period.Clear();
			accel.Clear();

			double T1 = 0;
			double T2 = edtMaxPeriod.GetValue();
			// A zero or negative maximum period would make the step dPt zero or negative, so it is
			// rejected before any point is produced.
			if(T2 <= 0) {
				MessageBox.Show(string.Format("{0} > 0", this.lblMaxPeriod.Text), GTS2D_adp.DBAdapter.GetProductName());
				return false;
			}

			// Example: maximum period 10 gives dPt = 0.1 and dMarg = 0.001, so the loop visits T =
			// 0, 0.1, ..., 10.
			int nPeriod = 100;
			double dPt = (T2 - T1) / nPeriod;
			double dMarg = dPt / nPeriod;

			// Soil index in the order I, II, III, Taibei Basin; the same index picks the branch in
			// the corner switch and in both factor methods, and stays 0 if no soil radio is
			// checked.
			int nSoil = 0;
			if(rdoI.Checked) { nSoil = 0; }
			else if(rdoII.Checked) { nSoil = 1; }
			else if(rdoIII.Checked) { nSoil = 2; }
			else if(rdoT.Checked) { nSoil = 3; }

			double dDamping = this.edtDamp.GetValue();
			double dZ = rdoS1.Checked ? 0.33 : 0.23;
			// Text that is not an invariant-culture number ends the run with a message. cmbIF and
			// cmbAY accept typed text, while cmbR is a drop-down list.
			double dI, dR;
			if(!double.TryParse(cmbIF.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out dI)
				|| !double.TryParse(cmbR.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out dR)) {
				MessageBox.Show(this.lblIF.Text, GTS2D_adp.DBAdapter.GetProductName());
				return false;
			}
			// R is divided by 1.2 before it reaches the Fu calculation, e.g. R = 3.0 becomes 2.5;
			// funcDesc still reports the undivided R.
			double dR2 = dR / 1.2;
			double dAlpha;
			if(!double.TryParse(cmbAY.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out dAlpha)) {
				MessageBox.Show(this.lblAY.Text, GTS2D_adp.DBAdapter.GetProductName());
				return false;
			}

			double dSa = 0;
			// A corner period c is added just before grid point T when T lies strictly between c +
			// dMarg and c + dPt - dMarg, that is, when T is the first grid point past c. With dPt
			// = 0.1, corner 0.15 goes in before T = 0.2, while 0.1 is skipped because it is a grid
			// point and fails T > c + dMarg. Corners are tested in ascending order, so the periods
			// stay sorted, and a corner above the maximum period never qualifies.
			for (int nPt = 0; nPt <= nPeriod; nPt++) {
				double T = T1 + dPt * nPt;
				double Sa = this.GetTaiwan86SpectralAcc(nSoil, dZ, dDamping, dI, dR2, dAlpha, T);

				// Corner
				switch(nSoil) {
					case 0:
						if(T > 0.03 + dMarg && T < 0.03 + dPt - dMarg) {
							period.Add(0.03);
							dSa = this.GetTaiwan86SpectralAcc(nSoil, dZ, dDamping, dI, dR2, dAlpha, 0.03);
							accel.Add(dSa);
						}
						if(T > 0.1 + dMarg && T < 0.1 + dPt - dMarg) {
							period.Add(0.1);
							dSa = this.GetTaiwan86SpectralAcc(nSoil, dZ, dDamping, dI, dR2, dAlpha, 0.1);
							accel.Add(dSa);
						}
						if(T > 0.15 + dMarg && T < 0.15 + dPt - dMarg) {
							period.Add(0.15);
							dSa = this.GetTaiwan86SpectralAcc(nSoil, dZ, dDamping, dI, dR2, dAlpha, 0.15);
							accel.Add(dSa);
						}
						if(T > 0.242 + dMarg && T < 0.242 + dPt - dMarg) {
							period.Add(0.242);
							dSa = this.GetTaiwan86SpectralAcc(nSoil, dZ, dDamping, dI, dR2, dAlpha, 0.242);
							accel.Add(dSa);
						}
						if(T > 0.288 + dMarg && T < 0.288 + dPt - dMarg) {
							period.Add(0.288);
							dSa = this.GetTaiwan86SpectralAcc(nSoil, dZ, dDamping, dI, dR2, dAlpha, 0.288);
							accel.Add(dSa);
						}
						if(T > 0.333 + dMarg && T < 0.333 + dPt - dMarg) {
							period.Add(0.333);
							dSa = this.GetTaiwan86SpectralAcc(nSoil, dZ, dDamping, dI, dR2, dAlpha, 0.333);
							accel.Add(dSa);
						}
						if(T > 1.139 + dMarg && T < 1.139 + dPt - dMarg) {
							period.Add(1.139);
							dSa = this.GetTaiwan86SpectralAcc(nSoil, dZ, dDamping, dI, dR2, dAlpha, 1.139);
							accel.Add(dSa);
						}
						if(T > 1.315 + dMarg && T < 1.315 + dPt - dMarg) {
							period.Add(1.315);
							dSa = this.GetTaiwan86SpectralAcc(nSoil, dZ, dDamping, dI, dR2, dAlpha, 1.315);
							accel.Add(dSa);
						}
						break;
					case 1:
						if(T > 0.03 + dMarg && T < 0.03 + dPt - dMarg) {
							period.Add(0.03);
							dSa = this.GetTaiwan86SpectralAcc(nSoil, dZ, dDamping, dI, dR2, dAlpha, 0.03);
							accel.Add(dSa);
						}
						if(T > 0.1 + dMarg && T < 0.1 + dPt - dMarg) {
							period.Add(0.1);
							dSa = this.GetTaiwan86SpectralAcc(nSoil, dZ, dDamping, dI, dR2, dAlpha, 0.1);
							accel.Add(dSa);
						}
						if(T > 0.15 + dMarg && T < 0.15 + dPt - dMarg) {
							period.Add(0.15);
							dSa = this.GetTaiwan86SpectralAcc(nSoil, dZ, dDamping, dI, dR2, dAlpha, 0.15);
							accel.Add(dSa);
						}
						if(T > 0.308 + dMarg && T < 0.308 + dPt - dMarg) {
							period.Add(0.308);
							dSa = this.GetTaiwan86SpectralAcc(nSoil, dZ, dDamping, dI, dR2, dAlpha, 0.308);
							accel.Add(dSa);
						}
						if(T > 0.403 + dMarg && T < 0.403 + dPt - dMarg) {
							period.Add(0.403);
							dSa = this.GetTaiwan86SpectralAcc(nSoil, dZ, dDamping, dI, dR2, dAlpha, 0.403);
							accel.Add(dSa);
						}
						if(T > 0.465 + dMarg && T < 0.465 + dPt - dMarg) {
							period.Add(0.465);
							dSa = this.GetTaiwan86SpectralAcc(nSoil, dZ, dDamping, dI, dR2, dAlpha, 0.465);
							accel.Add(dSa);
						}
						if(T > 1.592 + dMarg && T < 1.592 + dPt - dMarg) {
							period.Add(1.592);
							dSa = this.GetTaiwan86SpectralAcc(nSoil, dZ, dDamping, dI, dR2, dAlpha, 1.592);
							accel.Add(dSa);
						}
						break;
					case 2:
						if(T > 0.03 + dMarg && T < 0.03 + dPt - dMarg) {
							period.Add(0.03);
							dSa = this.GetTaiwan86SpectralAcc(nSoil, dZ, dDamping, dI, dR2, dAlpha, 0.03);
							accel.Add(dSa);
						}
						if(T > 0.1 + dMarg && T < 0.1 + dPt - dMarg) {
							period.Add(0.1);
							dSa = this.GetTaiwan86SpectralAcc(nSoil, dZ, dDamping, dI, dR2, dAlpha, 0.1);
							accel.Add(dSa);
						}
						if(T > 0.2 + dMarg && T < 0.2 + dPt - dMarg) {
							period.Add(0.2);
							dSa = this.GetTaiwan86SpectralAcc(nSoil, dZ, dDamping, dI, dR2, dAlpha, 0.2);
							accel.Add(dSa);
						}
						if(T > 0.406 + dMarg && T < 0.406 + dPt - dMarg) {
							period.Add(0.406);
							dSa = this.GetTaiwan86SpectralAcc(nSoil, dZ, dDamping, dI, dR2, dAlpha, 0.406);
							accel.Add(dSa);
						}
						if(T > 0.53 + dMarg && T < 0.53 + dPt - dMarg) {
							period.Add(0.53);
							dSa = this.GetTaiwan86SpectralAcc(nSoil, dZ, dDamping, dI, dR2, dAlpha, 0.53);
							accel.Add(dSa);
						}
						if(T > 0.611 + dMarg && T < 0.611 + dPt - dMarg) {
							period.Add(0.611);
							dSa = this.GetTaiwan86SpectralAcc(nSoil, dZ, dDamping, dI, dR2, dAlpha, 0.611);
							accel.Add(dSa);
						}
						if(T > 2.093 + dMarg && T < 2.093 + dPt - dMarg) {
							period.Add(2.093);
							dSa = this.GetTaiwan86SpectralAcc(nSoil, dZ, dDamping, dI, dR2, dAlpha, 2.093);
							accel.Add(dSa);
						}
						break;
					case 3:
						if(T > 0.03 + dMarg && T < 0.03 + dPt - dMarg) {
							period.Add(0.03);
							dSa = this.GetTaiwan86SpectralAcc(nSoil, dZ, dDamping, dI, dR2, dAlpha, 0.03);
							accel.Add(dSa);
						}
						if(T > 0.1 + dMarg && T < 0.1 + dPt - dMarg) {
							period.Add(0.1);
							dSa = this.GetTaiwan86SpectralAcc(nSoil, dZ, dDamping, dI, dR2, dAlpha, 0.1);
							accel.Add(dSa);
						}
						if(T > 0.2 + dMarg && T < 0.2 + dPt - dMarg) {
							period.Add(0.2);
							dSa = this.GetTaiwan86SpectralAcc(nSoil, dZ, dDamping, dI, dR2, dAlpha, 0.2);
							accel.Add(dSa);
						}
						if(T > 0.76 + dMarg && T < 0.76 + dPt - dMarg) {
							period.Add(0.76);
							dSa = this.GetTaiwan86SpectralAcc(nSoil, dZ, dDamping, dI, dR2, dAlpha, 0.76);
							accel.Add(dSa);
						}
						if(T > 1.32 + dMarg && T < 1.32 + dPt - dMarg) {
							period.Add(1.32);
							dSa = this.GetTaiwan86SpectralAcc(nSoil, dZ, dDamping, dI, dR2, dAlpha, 1.32);
							accel.Add(dSa);
						}
						if(T > 1.4 + dMarg && T < 1.4 + dPt - dMarg) {
							period.Add(1.4);
							dSa = this.GetTaiwan86SpectralAcc(nSoil, dZ, dDamping, dI, dR2, dAlpha, 1.4);
							accel.Add(dSa);
						}
						if(T > 3.3 + dMarg && T < 3.3 + dPt - dMarg) {
							period.Add(3.3);
							dSa = this.GetTaiwan86SpectralAcc(nSoil, dZ, dDamping, dI, dR2, dAlpha, 3.3);
							accel.Add(dSa);
						}
						break;
				}

				// The grid point is appended after any corners inserted for it, which keeps period
				// ascending.
				period.Add(T);
				accel.Add(Sa);
			}

			// dZ holds the unscaled value, while this text shows it times 2/3: 0.33 x 2/3 = 0.22
			// and 0.23 x 2/3 is about 0.153.
			string aZone = this.rdoS1.Checked ? "I(0.22g)" : "II(0.153g)";
			string aSoil = string.Empty;
			if(this.rdoI.Checked) { aSoil = this.rdoI.Text; }
			else if(this.rdoII.Checked) { aSoil = this.rdoII.Text; }
			else if(this.rdoIII.Checked) { aSoil = this.rdoIII.Text; }
			else if(this.rdoT.Checked) { aSoil = this.rdoT.Text; }

			funcDesc = string.Format("Z={0}, S={1}, I={2:0.00}, A={3:0.00},  R={4:0.00}, Damp={5:0.00}"
									, aZone, aSoil, dI, dAlpha, dR, dDamping);
			return true;
		}

		/// <summary>
		/// Taiwan86 AASHTO Guide Specifications for Seismic Isolation Design
		/// </summary>
		double GetTaiwan86SpectralAcc(int nSoil, double dZ, double dDamping, double dI, double dR, double dAlpha, double dT) {
			// Worked example: soil I, Z = 0.33, I = 1.0, alpha = 1.65, R = 2.0 (so dR here is
			// 1.667), damping 0.05, T = 0.5. Then C = 1.20 / 0.5^(2/3) is about 1.905, Fu = 1.444
			// and Fv = min(1.2, 1.319) = 1.2. The floor is max(0.1667, 0.0963) = 0.1667, so Sa =
			// 0.2.
			double dC = this.GetTaiwan86CFactor(nSoil, dDamping, dT);
			double dFu = this.GetTaiwan86FuFactor(nSoil, dR, dT);
			double dFumax = 0;
			// The ceiling on Fv follows the position in cmbR rather than dR: item 2.0 gives 1.2,
			// item 3.0 gives 1.1 and item 5.0 gives 1.
			if(cmbR.SelectedIndex == 0) { dFumax = 1.2; } else if(cmbR.SelectedIndex == 1) { dFumax = 1.1; }
			else if(cmbR.SelectedIndex == 2) { dFumax = 1; }
			double dFv = Math.Min(dFumax, dC / dFu);
			// The second term wins only when Fu > 2.5, since Fu / 3 > 1 / 1.2 exactly then.
			double dSamin = Math.Max(dZ * dI / (1.2 * dAlpha), dZ * dI * dFu / (3 * dAlpha));
			double dSa = dSamin * dFv;

			return dSa;
		}

		/// <summary>
		/// Taiwan86 AASHTO Guide Specifications for Seismic Isolation Design
		/// </summary>
		double GetTaiwan86CFactor(int nSoil, double dDamping, double dT) {
			double dC = 0;
			// With damping 0.05 this gives 1.5/3 + 0.5 = 1.0, so C is unchanged.
			double a = 1.5 / (40 * dDamping + 1) + 0.5;
			if(dT < 0.03) { a = 1; }
			switch(nSoil) {
				case 0:
				case 1:
					if(dT >= 0.03 && dT < 0.15) { a = 1 + (a - 1) * (dT - 0.03) / (0.15 - 0.03); }
					break;
				case 2:
				case 3:
					if(dT >= 0.03 && dT < 0.20) { a = 1 + (a - 1) * (dT - 0.03) / (0.20 - 0.03); }
					break;
			}
			switch(nSoil) {
				case 0: // I
					if(dT <= 0.03) { dC = 1; }
					else if(dT >= 0.03 && dT < 0.10) { dC = 25 * dT + 0.25; }
					else if(dT >= 0.1 && dT < 0.288) { dC = 2.75; }
					else if(dT >= 0.288 && dT < 1.139) { dC = 1.20 / Math.Pow(dT, 2.0 / 3.0); }
					else { dC = 1.1; }
					break;
				case 1: // II
					if(dT <= 0.03) { dC = 1; }
					else if(dT >= 0.03 && dT < 0.10) { dC = 25 * dT + 0.25; }
					else if(dT >= 0.1 && dT < 0.403) { dC = 2.75; }
					else if(dT >= 0.403 && dT < 1.592) { dC = 1.50 / Math.Pow(dT, 2.0 / 3.0); }
					else { dC = 1.1; }
					break;
				case 2: // III
					if(dT <= 0.03) { dC = 1; }
					else if(dT >= 0.03 && dT < 0.10) { dC = 25 * dT + 0.25; }
					else if(dT >= 0.1 && dT < 0.53) { dC = 2.75; }
					else if(dT >= 0.53 && dT < 2.093) { dC = 1.80 / Math.Pow(dT, 2.0 / 3.0); }
					else { dC = 1.1; }
					break;
				case 3: // 台北市
					if(dT <= 0.03) { dC = 1; }
					else if(dT >= 0.03 && dT < 0.10) { dC = 21.43 * dT + 0.357; }
					else if(dT >= 0.10 && dT < 1.32) { dC = 2.5; }
					else if(dT >= 1.32 && dT < 3.3) { dC = 3.3 / dT; }
					else { dC = 1; }
					break;
			}
			// The damping factor scales every branch, including the C = 1 region below 0.03 s,
			// where a is 1.
			return dC * a;
		}

		/// <summary>
		/// Taiwan86 AASHTO Guide Specifications for Seismic Isolation Design
		/// [table 3.3.19] Correction Factor Fu for Effect of Ductibility and Strain Energy Dissipation
		/// </summary>
		double GetTaiwan86FuFactor(int nSoil, double dR, double dT) {
			double dFu = 0.0;
			// Negative R is treated as 0 before the two Fu limits are formed.
			if(dR < 0) { dR = 0; }
			// Example: dR = 2.5 (R = 3.0) gives an upper value of 1 + 1.5 / 1.5 = 2.0 and a lower
			// value of sqrt(2 x 2.0 - 1), about 1.732.
			double dSquareFumax = 1.0 + (dR - 1.0) / 1.5;
			double dSquareFumin = Math.Sqrt(2 * dSquareFumax - 1);
			// For every soil, Fu is 1 below 0.03 s and rises linearly to the lower value by the
			// plateau start (0.15 s or 0.20 s); that branch gives exactly 1 at 0.03 s. Fu then
			// holds the lower value, ramps linearly to the upper value between two soil-specific
			// periods, and keeps the upper value beyond them.
			switch(nSoil) {
				case 0:
					if(dT >= 0.333) { dFu = dSquareFumax; }
					else if(dT >= 0.242 && dT < 0.333) { dFu = dSquareFumin + (dSquareFumax - dSquareFumin) * (dT - 0.242) / (0.333 - 0.242); }
					else if(dT >= 0.15 && dT < 0.242) { dFu = dSquareFumin; }
					else if(dT >= 0.03 && dT < 0.15) { dFu = dSquareFumin + (dSquareFumin - 1.0) * (dT - 0.15) / (0.15 - 0.03); }
					else { dFu = 1.0; }
					break;
				case 1:
					if(dT >= 0.465) { dFu = dSquareFumax; }
					else if(dT >= 0.308 && dT < 0.465) { dFu = dSquareFumin + (dSquareFumax - dSquareFumin) * (dT - 0.308) / (0.465 - 0.308); }
					else if(dT >= 0.15 && dT < 0.308) { dFu = dSquareFumin; }
					else if(dT >= 0.03 && dT < 0.15) { dFu = dSquareFumin + (dSquareFumin - 1.0) * (dT - 0.15) / (0.15 - 0.03); }
					else { dFu = 1.0; }
					break;
				case 2:
					if(dT >= 0.611) { dFu = dSquareFumax; }
					else if(dT >= 0.406 && dT < 0.611) { dFu = dSquareFumin + (dSquareFumax - dSquareFumin) * (dT - 0.406) / (0.611 - 0.406); }
					else if(dT >= 0.200 && dT < 0.406) { dFu = dSquareFumin; }
					else if(dT >= 0.03 && dT < 0.2) { dFu = dSquareFumin + (dSquareFumin - 1.0) * (dT - 0.2) / (0.2 - 0.03); }
					else { dFu = 1.0; }
					break;
				case 3:
					if(dT >= 1.32) { dFu = dSquareFumax; }
					else if(dT >= 0.76 && dT < 1.32) { dFu = dSquareFumin + (dSquareFumax - dSquareFumin) * (dT - 0.76) / (1.32 - 0.76); }
					else if(dT >= 0.20 && dT < 0.76) { dFu = dSquareFumin; }
					else if(dT >= 0.03 && dT < 0.2) { dFu = dSquareFumin + (dSquareFumin - 1.0) * (dT - 0.2) / (0.2 - 0.03); }
					else { dFu = 1.0; }
					break;
			}
			return dFu;
		}

		/// <summary>
		/// The items must exist before the SelectedIndex assignments, since setting an index on an
		/// empty list throws. Index 0 makes I = 1.0, alpha = 1.65 and R = 2.0 the defaults, and the
		/// R choice also sets the Fv ceiling to 1.2.
		/// </summary>
		void OnLoadForm(object sender, EventArgs e) {
			InitCtrls();

			this.cmbIF.SelectedIndex = 0;
			this.cmbAY.SelectedIndex = 0;
			this.cmbR.SelectedIndex = 0;
		}
	} // end class
} // end namespace
