/*
 * Builds a Eurocode 8 (1996) response spectrum page. The constructor lays out labelled boxes row
 * by row with defaults, and choosing a subsoil class copies its S, TB, TC and TD into them.
 * MakeSpectrumData reads every box, scales ag by the importance factor and samples Sa over a
 * sorted set of periods. The flag given to the protected constructor switches Sa and the output
 * names between the elastic spectrum and the design spectrum used by EC8_1996D.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using GTS2D_adp;

namespace TortaBex
{
    /// <summary>
    /// Design spectrum page of Eurocode 8 (ENV 1998-1-1, 1996): the elastic response spectrum, in g.
    /// Subsoil class A, B, C sets S, TB, TC, TD; beta0 = 2.5, k1 = 1, k2 = 2, eta = sqrt(7 / (2 + damping %)) >= 0.7:
    /// Se = ag S [1 + T/TB (eta beta0 - 1)] up to TB, ag S eta beta0 up to TC, times (TC/T)^k1 up to TD, and
    /// times (TC/TD)^k1 (TD/T)^k2 beyond. EC8_1996D adds the behaviour factor q of the design spectrum.
    /// </summary>
    public class EC8_1996E : UserControl
    {
        /// <summary>Subsoil classes: S, TB, TC, TD.</summary>
        private static readonly double[,] Soil = { { 1.0, 0.10, 0.40, 3.0 }, { 1.0, 0.15, 0.60, 3.0 }, { 0.9, 0.20, 0.80, 3.0 } };
        private const double Beta0 = 2.5;

        private readonly bool _design;
        /// <summary>
        /// Count of rows laid out so far; it places the next row and, after the last, sets the
        /// control height.
        /// </summary>
        private int _row;
        protected ComboBox cmbSoil;
        protected TextBox txtAg, txtS, txtTb, txtTc, txtTd, txtI, txtDamp, txtQ, txtMaxPeriod;

        public EC8_1996E() : this(false)
        {
        }

        protected EC8_1996E(bool design)
        {
            _design = design;
            SuspendLayout();
            cmbSoil = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Name = "cmbSoil" };
            cmbSoil.Items.AddRange(new object[] { "A", "B", "C" });
            AddRow("Subsoil class", cmbSoil);
            txtAg = AddBox("ag (g)", 0.154);
            txtI = AddBox("Importance factor", 1.0);
            txtS = AddBox("S", 1.0);
            txtTb = AddBox("TB (sec)", 0.10);
            txtTc = AddBox("TC (sec)", 0.40);
            txtTd = AddBox("TD (sec)", 3.0);
            txtDamp = AddBox("Damping ratio (%)", 5.0);
            txtQ = AddBox("Behaviour factor q", 1.0);
            // q only applies to the design spectrum, yet MakeSpectrumData still reads it and
            // requires q > 0 in both modes.
            txtQ.Enabled = design;
            txtMaxPeriod = AddBox("Max. period (sec)", 4.0);
            // Subscribed after every box exists and before SelectedIndex is set, so selecting
            // class A at once writes its table values into S, TB, TC and TD.
            cmbSoil.SelectedIndexChanged += OnSoilChanged;
            cmbSoil.SelectedIndex = 0;
            Name = GetType().Name;
            Size = new System.Drawing.Size(300, 30 + 26 * _row);
            ResumeLayout(false);
        }

        private void AddRow(string text, Control ctrl)
        {
            Controls.Add(new Label { Text = text, AutoSize = true, Location = new System.Drawing.Point(6, 10 + 26 * _row) });
            ctrl.Location = new System.Drawing.Point(150, 6 + 26 * _row);
            ctrl.Size = new System.Drawing.Size(130, 20);
            Controls.Add(ctrl);
            _row++;
        }

        private TextBox AddBox(string text, double value)
        {
            var box = new TextBox { Text = value.ToString(CultureInfo.InvariantCulture) };
            AddRow(text, box);
            return box;
        }

        private void OnSoilChanged(object sender, EventArgs e)
        {
            int i = cmbSoil.SelectedIndex;
            if (i < 0) return;
            txtS.Text = Soil[i, 0].ToString(CultureInfo.InvariantCulture);
            txtTb.Text = Soil[i, 1].ToString(CultureInfo.InvariantCulture);
            txtTc.Text = Soil[i, 2].ToString(CultureInfo.InvariantCulture);
            txtTd.Text = Soil[i, 3].ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Invariant culture matches the text written by AddBox and OnSoilChanged, so a comma
        /// decimal separator is not read as a number.
        /// </summary>
        private static bool Read(TextBox box, out double v) =>
            double.TryParse(box.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out v);

        /// <summary>Spectral acceleration (g) at period <paramref name="t"/>.</summary>
        private double Sa(double t, double ag, double s, double tb, double tc, double td, double eta, double q)
        {
            // Example with ag 0.154, S 1, eta 1, q 1: the plateau is 0.385 in both modes; at T =
            // 0.8 with TC 0.4 the elastic value is 0.385 * 0.5 = 0.1925 and the design value 0.385
            // * 0.5^(2/3) ≈ 0.243.
            double top = _design ? Beta0 / q : eta * Beta0;
            double k1 = _design ? 2.0 / 3.0 : 1.0, k2 = _design ? 5.0 / 3.0 : 2.0;
            double sa;
            if (t < tb) sa = ag * s * (1.0 + t / tb * (top - 1.0));
            else if (t < tc) sa = ag * s * top;
            else if (t < td) sa = ag * s * top * Math.Pow(tc / t, k1);
            else sa = ag * s * top * Math.Pow(tc / td, k1) * Math.Pow(td / t, k2);
            // The 0.20 ag floor holds only from TC on in the design spectrum, e.g. 0.0308 g for ag
            // 0.154.
            return _design && t >= tc ? Math.Max(sa, 0.20 * ag) : sa;
        }

        /// <summary>Builds the spectrum (101 periods from 0 to the maximum period, plus the corner periods); false on bad input.</summary>
        public bool MakeSpectrumData(ref string funcName, ref string funcDesc, ref List<double> period, ref List<double> accel)
        {
            funcName = _design ? "EURO1996 Design Spectrum" : "EURO1996 Elastic Spectrum";
            // The lists are emptied first, so on bad input they come back empty while funcDesc
            // keeps its old value.
            period.Clear();
            accel.Clear();
            double ag, imp, s, tb, tc, td, damp, q, maxT;
            if (!Read(txtAg, out ag) || !Read(txtI, out imp) || !Read(txtS, out s) || !Read(txtTb, out tb) || !Read(txtTc, out tc)
                || !Read(txtTd, out td) || !Read(txtDamp, out damp) || !Read(txtQ, out q) || !Read(txtMaxPeriod, out maxT)
                || tb <= 0 || tc < tb || td < tc || q <= 0 || maxT <= 0 || damp <= -2)
            {
                MessageBox.Show("TB > 0, TB <= TC <= TD, q > 0, Max. period > 0", DBAdapter.GetProductName());
                return false;
            }
            ag *= imp;
            // Example: 5 % damping gives eta 1, 10 % gives sqrt(7/12) ≈ 0.76, and 20 % gives 0.56,
            // raised to the 0.7 limit.
            double eta = Math.Max(Math.Sqrt(7.0 / (2.0 + damp)), 0.7);
            var ts = new SortedSet<double>();
            // With maxT 4 the grid is 0, 0.04, ..., 4; the SortedSet keeps the periods ascending
            // and stores a corner equal to a grid point once.
            for (int i = 0; i <= 100; i++) ts.Add(maxT * i / 100.0);
            foreach (double c in new[] { tb, tc, td })
                if (c < maxT) ts.Add(c);
            foreach (double t in ts)
            {
                period.Add(t);
                accel.Add(Sa(t, ag, s, tb, tc, td, eta, q));
            }
            // ag here already includes the importance factor; q is appended only for the design
            // spectrum.
            funcDesc = string.Format(CultureInfo.InvariantCulture, "Class={0}, S={1:0.00}, Tb={2:0.00}, Tc={3:0.00}, Td={4:0.00}, ag={5:0.000}g, Damping={6:0.0}%{7}",
                cmbSoil.Text, s, tb, tc, td, ag, damp, _design ? string.Format(CultureInfo.InvariantCulture, ", q={0:0.00}", q) : "");
            return true;
        }
    }
}
