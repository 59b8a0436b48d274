/*
 * Drives TortaBex's dynamic-analysis dialogs on a new document. The tests find controls by name,
 * reach private handlers and fields through reflection, and check the records the dialogs write
 * through dynaAdapter and stagAdapter. Spectrum pages build design spectra that are checked at
 * sampled periods against the code formulas. Other tests read earthquake records, swap the static
 * CDynaAdapter.PickFile so imports read a temporary file, drive nested modal dialogs for export
 * and import, and check command gating by project and module. The constructor ensures the program
 * folder exists and Dispose closes the document opened by NewDoc.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using gdbAdapter;
using GTS2D_adp;
using TortaBex;
using Xunit;

namespace SWX.Tests
{
    /// <summary>Jobs of TortaBex (dynamic analysis input) driven through their dialogs on a new document.</summary>
    [Collection("WinForms")]
    public class DynaTests : IDisposable
    {
        public DynaTests()
        {
            ProgramFolder.Ensure();
        }

        public void Dispose() => DBAdapter.GetDocPoint().OnCloseDocument();

        /// <summary>
        /// Opens a new document with the given project and module numbers and fails the test if
        /// that does not succeed.
        /// </summary>
        private static DBAdapter NewDoc(uint project = 32, uint module = 0)
        {
            DBAdapter db = DBAdapter.GetDocPoint();
            Assert.True(db.OnNewDocument(project, module));
            return db;
        }

        /// <summary>
        /// Searches the whole control tree by name; Single throws unless exactly one control
        /// matches.
        /// </summary>
        private static T Ctl<T>(Control owner, string name) where T : Control => (T)owner.Controls.Find(name, true).Single();

        /// <summary>
        /// Reaches private handlers too; a missing name makes GetMethod return null, so Invoke then
        /// throws NullReferenceException. Handlers are called with a null sender.
        /// </summary>
        private static object Call(object o, string method, params object[] args) =>
            o.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(o, args);

        /// <summary>
        /// Reads an instance field of the object's own type, public or private, and casts it.
        /// </summary>
        private static T Field<T>(object o, string name) =>
            (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);

        private static string[] Names(ListView list) => list.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();

        /// <summary>The spectral value at the sampled period nearest <paramref name="x"/> (which must be sampled).</summary>
        private static double At(List<double> t, List<double> sa, double x)
        {
            // Finds the index of the sample with the smallest distance to x; OrderBy is stable, so
            // ties go to the earlier sample. The next assertion requires an exact hit, so the
            // period grid must contain x.
            int i = t.Select((v, k) => new { d = Math.Abs(v - x), k }).OrderBy(p => p.d).First().k;
            Assert.True(Math.Abs(t[i] - x) < 1e-9);
            return sa[i];
        }

        private static void Select(ListView list, string text)
        {
            // Sets every item's selection, so only rows with that text stay selected before Modify
            // or Delete acts on the selection.
            foreach (ListViewItem item in list.Items) item.Selected = item.Text == text;
        }

        [Fact]
        public void TimeHistoryFunction_AddModifyDelete_DatabaseAndListFollow()
        {
            DBAdapter db = NewDoc();
            var form = new THFunctionForm();
            form.Show();
            try
            {
                var list = Ctl<ListView>(form, "lstFunction");
                Ctl<TextBox>(form, "txtName").Text = "EQ-1";
                Ctl<Button>(form, "btnAdd").PerformClick();
                uint key = db.dynaAdapter.GetThfcKey("EQ-1");
                Assert.NotEqual(0u, key);
                Assert.Equal(new[] { "EQ-1" }, Names(list));

                Select(list, "EQ-1");
                Ctl<TextBox>(form, "txtName").Text = "EQ-2";
                // Modifying renames the record but keeps its key.
                Ctl<Button>(form, "btnModify").PerformClick();
                var data = new T_THFC_CS();
                Assert.True(db.dynaAdapter.GetThfc(key, data));
                Assert.Equal("EQ-2", data.strName);
                Assert.Equal(new[] { "EQ-2" }, Names(list));

                Select(list, "EQ-2");
                Ctl<Button>(form, "btnDelete").PerformClick();
                uint[] keys;
                // The count return of 0 shows the delete removed the last function.
                Assert.Equal(0, db.dynaAdapter.GetThfcKeyList(out keys));
                Assert.Empty(Names(list));
            }
            finally { form.Close(); }
        }

        [Fact]
        public void ResponseSpectrumLoadCase_EmptyName_IsRefused()
        {
            DBAdapter db = NewDoc();
            var form = new RSLoadSetForm();
            form.Show();
            try
            {
                Ctl<TextBox>(form, "txtName").Text = "";
                // With an empty name the add handler stores nothing; the same handler then adds a
                // load case once a name is given.
                Call(form, "OnClickAddBtn", null, EventArgs.Empty);
                uint[] keys;
                Assert.Equal(0, db.dynaAdapter.GetSplcKeyList(out keys));

                Ctl<TextBox>(form, "txtName").Text = "RS-X";
                Call(form, "OnClickAddBtn", null, EventArgs.Empty);
                Assert.NotEqual(0u, db.dynaAdapter.GetSplcKey("RS-X"));
            }
            finally { form.Close(); }
        }

        [Fact]
        public void ResponseSpectrumFunction_ImportFromFile_FillsNameAndPoints_ThenAdds()
        {
            DBAdapter db = NewDoc();
            string path = Path.Combine(Path.GetTempPath(), "dyna_rs_" + Guid.NewGuid().ToString("N") + ".spd");
            // A line starting with ";" is skipped and NAME= sets the function name. Points may be
            // separated by a comma or by whitespace, as the last line shows.
            File.WriteAllText(path, "; period, Sa\nNAME=Site-RS\n0.0, 0.4\n0.5, 1.0\n2.0 0.25\n");
            Func<string, string> pick = CDynaAdapter.PickFile;
            // PickFile is static and stands in for the file dialog, so it is restored in finally
            // to keep other tests unaffected.
            CDynaAdapter.PickFile = _ => path;
            var form = new RSFunctionForm();
            form.Show();
            try
            {
                Call(form, "OnBtnImport", null, EventArgs.Empty);
                Assert.Equal("Site-RS", Ctl<TextBox>(form, "txtName").Text);
                Call(form, "OnBtnAdd", null, EventArgs.Empty);
                var data = new T_SPFC_CS();
                Assert.True(db.dynaAdapter.GetSpfc(db.dynaAdapter.GetSpfcKey("Site-RS"), data));
                Assert.Equal(new[] { 0.0, 0.5, 2.0 }, data.aPeriod);
                Assert.Equal(new[] { 0.4, 1.0, 0.25 }, data.aValue);
            }
            finally
            {
                form.Close();
                CDynaAdapter.PickFile = pick;
                File.Delete(path);
            }
        }

        [Fact]
        public void TimeHistoryFunction_ImportType2_ShowsAsNormalizedAcceleration()
        {
            NewDoc();
            string path = Path.Combine(Path.GetTempPath(), "dyna_th_" + Guid.NewGuid().ToString("N") + ".thd");
            // TYPE=2 in the file makes the import switch the data type from Force to normalized
            // acceleration.
            File.WriteAllText(path, "TYPE=2\n0 0\n0.01 0.3\n");
            Func<string, string> pick = CDynaAdapter.PickFile;
            CDynaAdapter.PickFile = _ => path;
            var form = new THFunctionForm();
            form.Show();
            try
            {
                Ctl<RadioButton>(form, "rdoForce").Checked = true;
                Call(form, "OnClickBtnImport", null, EventArgs.Empty);
                Assert.True(Ctl<RadioButton>(form, "rdoNormalAccel").Checked);
            }
            finally
            {
                form.Close();
                CDynaAdapter.PickFile = pick;
                File.Delete(path);
            }
        }

        [Fact]
        public void DampingRatioCalculator_FollowsRayleighRatio()
        {
            NewDoc();
            // The 2.0 is taken as a frequency in Hz, so w = 2π·2 ≈ 12.566. The ratio is then
            // (0.5/12.566 + 0.01·12.566)/2 ≈ (0.0398 + 0.1257)/2 ≈ 0.0827.
            var form = new DampingRatioForm { _dRm = 0.5, _dRk = 0.01, _dFrequency = 2.0, _nFreqPeriod = 0 };
            form.Show();
            try
            {
                double w = 2 * Math.PI * 2.0;
                Assert.Equal((0.5 / w + 0.01 * w) / 2.0, Field<UnitText>(form, "edtRatio").GetValue(), 6);
            }
            finally { form.Close(); }
        }

        [Fact]
        public void DampingMassPage_RayleighCoefficientsFromTwoModes()
        {
            NewDoc();
            // nCoefDefine 1 has the page derive the Rayleigh coefficients from two modes at 1 Hz
            // and 10 Hz, each with 5 % damping.
            var data = new T_DAMP_MASS_CS { nCoefDefine = 1, nFreqPeriod = 0, dFreqOne = 1.0, dFreqTwo = 10.0, dDampingOne = 0.05, dDampingTwo = 0.05 };
            var page = new DampingMassPage(data);
            var host = new Form();
            host.Controls.Add(page);
            host.Show();
            try
            {
                // The page is filled explicitly after it is hosted and shown.
                page.Data2Dlg(data);
                // The two equations below have rm ≈ 0.571 and rk ≈ 0.00145 as their solution: at
                // w1 = 6.283 that gives 0.0455 + 0.0045 = 0.05.
                double w1 = 2 * Math.PI, w2 = 20 * Math.PI;
                double rm = Field<UnitText>(page, "edtDampMass").GetValue();
                double rk = Field<UnitText>(page, "edtDampStiff").GetValue();
                // both modes get their 5 % back
                Assert.Equal(0.05, rm / (2 * w1) + rk * w1 / 2, 4);
                Assert.Equal(0.05, rm / (2 * w2) + rk * w2 / 2, 4);
            }
            finally { host.Close(); }
        }

        [Fact]
        public void DesignSpectrum_Eurocode2004_ElasticPlateauAndDescendingBranch()
        {
            var page = new EC8_2004();
            var host = new Form();
            host.Controls.Add(page);
            host.Show();
            try
            {
                // The importance text "1.0" and the damping 5.0 (percent) leave both multipliers
                // at 1.
                Field<ComboBox>(page, "cmbSType").SelectedIndex = 0;
                Field<ComboBox>(page, "cmbI").Text = "1.0";
                Field<UnitText>(page, "edtAg").SetValue(0.2);
                Field<UnitText>(page, "edtSF").SetValue(1.2);
                Field<UnitText>(page, "edtTb").SetValue(0.15);
                Field<UnitText>(page, "edtTc").SetValue(0.5);
                Field<UnitText>(page, "edtTd").SetValue(2.0);
                Field<UnitText>(page, "edtDamp").SetValue(5.0);
                Field<UnitText>(page, "edtMaxPeriod").SetValue(4.0);
                string name = "", desc = "";
                var t = new List<double>();
                var sa = new List<double>();
                Assert.True(page.MakeSpectrumData(ref name, ref desc, ref t, ref sa));
                // plateau ag S eta 2.5 (eta = 1 at 5 %), then ag S eta 2.5 Tc / T
                Assert.Equal(0.2 * 1.2 * 2.5, At(t, sa, 0.4), 6);
                Assert.Equal(0.2 * 1.2 * 2.5 * 0.5 / 1.0, At(t, sa, 1.0), 6);
            }
            finally { host.Close(); }
        }

        [Fact]
        public void DesignSpectrum_Eurocode1996_DesignPlateauIsReducedByBehaviourFactor()
        {
            var page = new EC8_1996D();
            var host = new Form();
            host.Controls.Add(page);
            host.Show();
            try
            {
                Field<ComboBox>(page, "cmbSoil").SelectedIndex = 1; // B: S 1.0, TB 0.15, TC 0.6, TD 3.0
                Field<TextBox>(page, "txtAg").Text = "0.2";
                Field<TextBox>(page, "txtQ").Text = "2.5";
                string name = "", desc = "";
                var t = new List<double>();
                var sa = new List<double>();
                Assert.True(page.MakeSpectrumData(ref name, ref desc, ref t, ref sa));
                // On the plateau 2.5/q = 1, so Sa = 0.2. At 1.2 s the descending branch gives
                // 0.2·(0.5)^(2/3) ≈ 0.126.
                Assert.Equal(0.2 * 2.5 / 2.5, At(t, sa, 0.4), 6);
                Assert.Equal(0.2 * Math.Pow(0.6 / 1.2, 2.0 / 3.0), At(t, sa, 1.2), 6);
            }
            finally { host.Close(); }
        }

        [Fact]
        public void DesignSpectrum_KDS2018_SampleAfterTcFollowsDescendingBranch()
        {
            var page = new KDS_2018();
            var host = new Form();
            host.Controls.Add(page);
            host.Show();
            try
            {
                Field<UnitText>(page, "edtMaxPeriod").SetValue(10.0); // site S2, I 0.4, zone 1 (Z 0.044)
                string name = "", desc = "";
                var t = new List<double>();
                var sa = new List<double>();
                Assert.True(page.MakeSpectrumData(ref name, ref desc, ref t, ref sa));
                double fa = Field<UnitText>(page, "edtFA").GetValue(), fv = Field<UnitText>(page, "edtFV").GetValue();
                // Z = 0.11·0.4 = 0.044. At Tc the plateau 2.5·Fa·Z and the branch Fv·Z/T give the
                // same value, because Tc = Fv/(2.5·Fa).
                double z = 0.11 * 0.4, tc = fv / (2.5 * fa);
                Assert.Equal(2.5 * fa * z, At(t, sa, tc), 6);
                // The first sample past Tc must lie on the Fv·Z/T branch.
                int next = t.FindIndex(v => v > tc + 1e-9);
                Assert.Equal(fv * z / t[next], sa[next], 6);
            }
            finally { host.Close(); }
        }

        [Fact]
        public void DesignSpectrum_Taiwan1989_FivePercentDampingLeavesTheShortPeriodRampUnchanged()
        {
            // 5 % damping gives a damping factor of 1, so C keeps its ramp value at 0.06 s.
            Assert.Equal(12.5 * 0.06 + 0.625, (double)Call(new TWN_1989BH(), "GetTaiwan86CFactor", 0, 0.05, 0.06), 9);
            Assert.Equal(25 * 0.06 + 0.25, (double)Call(new TWN_1989BV(), "GetTaiwan86CFactor", 0, 0.05, 0.06), 9);
        }

        [Fact]
        public void DesignSpectrum_IBC2000_SiteA_KeepsFaAndFvAt0Point8()
        {
            var page = new IBC_2000();
            var host = new Form();
            host.Controls.Add(page);
            host.Show();
            try
            {
                Field<ComboBox>(page, "cmbSs").Text = "0.5";
                Field<ComboBox>(page, "cmbS1").Text = "0.3";
                string name = "", desc = "";
                var t = new List<double>();
                var sa = new List<double>();
                Assert.True(page.MakeSpectrumData(ref name, ref desc, ref t, ref sa));
                // site A: Fa = Fv = 0.8, so SDS = 2/3 0.8 0.5 on the plateau and SD1 / T = 2/3 0.8 0.3 / 2
                Assert.Equal(2.0 / 3.0 * 0.8 * 0.5, At(t, sa, 0.3), 9);
                Assert.Equal(2.0 / 3.0 * 0.8 * 0.3 / 2.0, At(t, sa, 2.0), 9);
            }
            finally { host.Close(); }
        }

        [Fact]
        public void DesignSpectrum_IBC2000_CommaCulture_SiteEWithListedValuesIsGenerated()
        {
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            var page = new IBC_2000();
            var host = new Form();
            host.Controls.Add(page);
            host.Show();
            try
            {
                // The comma culture is set after the page is built, so its listed values keep
                // their point form while MakeSpectrumData parses them under de-DE; the original
                // culture is restored in finally.
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
                Field<RadioButton>(page, "rdoE").Checked = true; // Ss "0.25" and S1 "0.1" are within site E's range
                string name = "", desc = "";
                var t = new List<double>();
                var sa = new List<double>();
                Assert.True(page.MakeSpectrumData(ref name, ref desc, ref t, ref sa));
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
                host.Close();
            }
        }

        [Fact]
        public void DesignSpectrum_ChinaGBJ11_Intensity8_DoublesTheSeismicCoefficient()
        {
            var page = new CHN_GBJ11();
            var host = new Form();
            host.Controls.Add(page);
            host.Show();
            try
            {
                Field<RadioButton>(page, "rdo8").Checked = true;
                string name = "", desc = "";
                var t = new List<double>();
                var sa = new List<double>();
                Assert.True(page.MakeSpectrumData(ref name, ref desc, ref t, ref sa));
                // plateau 2.25 Cz Kh with Cz 0.2 and Kh 0.2 for intensity 8
                Assert.Equal(2.25 * 0.2 * 0.2, At(t, sa, 0.1), 9);
            }
            finally { host.Close(); }
        }

        [Fact]
        public void DesignSpectrum_ChinaGB2006_DefaultFrequentIntensity6_UsesTheTableAlphaAndBridgeFactor()
        {
            var page = new CHN_GB_2006();
            var host = new Form();
            host.Controls.Add(page);
            host.Show();
            try
            {
                string name = "", desc = "";
                var t = new List<double>();
                var sa = new List<double>();
                // The same lists are reused for both calls, and the second result must carry the
                // new plateau 2.25·0.028 = 0.063 in place of 0.045.
                Assert.True(page.MakeSpectrumData(ref name, ref desc, ref t, ref sa));
                // plateau 2.25 alpha, alpha 0.02 for intensity 6 at the Frequent level
                Assert.Equal(2.25 * 0.02, At(t, sa, 0.1), 9);
                // an important bridge at that level: alpha 0.02 x 1.40
                Field<CheckBox>(page, "chkBridge").Checked = true;
                Assert.True(page.MakeSpectrumData(ref name, ref desc, ref t, ref sa));
                Assert.Equal(2.25 * 0.028, At(t, sa, 0.1), 9);
            }
            finally { host.Close(); }
        }

        [Fact]
        public void DesignSpectrum_ChinaJTG2008_VerticalOnSoil_CornersLieOnTheCurve()
        {
            var page = new CHN_JTG_2008();
            var host = new Form();
            host.Controls.Add(page);
            host.Show();
            try
            {
                Field<CheckBox>(page, "chkVertical").Checked = true;
                Field<RadioButton>(page, "rdoSoil").Checked = true;
                Field<RadioButton>(page, "rdo710").Checked = true;
                Field<UnitText>(page, "edtTg").SetValue(0.25);
                Field<UnitText>(page, "edtPeriod").SetValue(7.0);
                // Smax is computed by the page from the chosen options and read back rather than
                // assumed.
                double smax = Field<UnitText>(page, "edtSmax").GetValue();
                Assert.True(smax > 0);
                string name = "", desc = "";
                var t = new List<double>();
                var sa = new List<double>();
                Assert.True(page.MakeSpectrumData(ref name, ref desc, ref t, ref sa));
                // samples every 0.07 s, so Tg 0.25 and 0.3 are inserted corners
                Assert.Equal(smax * (1.0 - 2.5 * (0.25 - 0.1)), At(t, sa, 0.25), 9);
                Assert.Equal(smax * 0.25 / 0.3 * 0.5, At(t, sa, 0.3), 9);
            }
            finally { host.Close(); }
        }

        [Fact]
        public void DesignSpectrum_ChinaJTJ0489_CommaCulture_ReadsTheListedCoefficients()
        {
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            var page = new CHN_JTJ0489();
            var host = new Form();
            host.Controls.Add(page);
            host.Show();
            try
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
                string name = "", desc = "";
                var t = new List<double>();
                var sa = new List<double>();
                Assert.True(page.MakeSpectrumData(ref name, ref desc, ref t, ref sa));
                // plateau 2.25 Ci Cs Kh with the defaults Ci "1.0", Cs "0.20", Kh 0.1
                Assert.Equal(2.25 * 1.0 * 0.20 * 0.1, At(t, sa, 0.1), 9);
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
                host.Close();
            }
        }

        [Fact]
        public void Earthquake_ReadRecord_ScaledThenNormalizedToPeak()
        {
            string path = Path.Combine(Path.GetTempPath(), "dyna_eq_" + Guid.NewGuid().ToString("N") + ".thd");
            File.WriteAllText(path, "DT=0.01\n0.1\n-0.4\n0.2\n");
            try
            {
                var t = new List<double>();
                var a = new List<double>();
                // DT= gives the time step and each later line holds one value; the factor 2.0
                // scales 0.1, −0.4, 0.2 into 0.2, −0.8, 0.4, at times 0, 0.01 and 0.02.
                Assert.Equal(3, CDynaAdapter.ReadTHEQData(path, 2.0, 0.0, t, a));
                Assert.Equal(new[] { 0.2, -0.8, 0.4 }, a.Select(v => Math.Round(v, 9)));
                Assert.Equal(0.02, t[2], 9);
                // With 1.0 as the third argument, values are divided by the largest magnitude,
                // 0.8, so a[1] becomes −1. The same lists are passed again, so a[1] being −1 shows
                // they were refilled and not extended.
                CDynaAdapter.ReadTHEQData(path, 2.0, 1.0, t, a);
                Assert.Equal(-1.0, a[1], 9);
            }
            finally { File.Delete(path); }
        }

        [Fact]
        public void GroundAcceleration_AddForLoadCase_KeyedByTheCase()
        {
            DBAdapter db = NewDoc();
            Assert.True(db.dynaAdapter.AddThlc(new T_THLC_CS { strName = "TH-1" }));
            Assert.True(db.dynaAdapter.AddThfc(new T_THFC_CS { strName = "EQ", nThlcDataType = 1 }));
            uint thlc = db.dynaAdapter.GetThlcKey("TH-1"), thfc = db.dynaAdapter.GetThfcKey("EQ");
            var form = new GoundAccelerationForm();
            form.Show();
            try
            {
                Field<ThlcComboBox>(form, "cmbThlc").SetCurrentSelByKey(thlc);
                Field<CheckBox>(form, "chkXDir").Checked = true;
                Field<ThfcComboBox>(form, "cmbThfcX").SetCurrentSelByKey(thfc);
                Call(form, "OnClickBtnAdd", null, EventArgs.Empty);
                var data = new T_THGA_CS();
                // The ground-acceleration record is stored under the load case key, not a key of
                // its own.
                Assert.True(db.dynaAdapter.GetThga(thlc, data));
                Assert.True(data.bXDir);
                Assert.Equal(thfc, data.XThfcK);
            }
            finally { form.Close(); }
        }

        [Fact]
        public void GroundAcceleration_ModifiedToAnotherLoadCase_RowShowsTheNewCase()
        {
            DBAdapter db = NewDoc();
            Assert.True(db.dynaAdapter.AddThlc(new T_THLC_CS { strName = "TH-1" }));
            Assert.True(db.dynaAdapter.AddThlc(new T_THLC_CS { strName = "TH-2" }));
            Assert.True(db.dynaAdapter.AddThfc(new T_THFC_CS { strName = "EQ", nThlcDataType = 1 }));
            uint th1 = db.dynaAdapter.GetThlcKey("TH-1"), th2 = db.dynaAdapter.GetThlcKey("TH-2");
            var form = new GoundAccelerationForm();
            form.Show();
            try
            {
                var list = Ctl<ListView>(form, "lstThga");
                Field<ThlcComboBox>(form, "cmbThlc").SetCurrentSelByKey(th1);
                Field<CheckBox>(form, "chkXDir").Checked = true;
                Field<ThfcComboBox>(form, "cmbThfcX").SetCurrentSelByKey(db.dynaAdapter.GetThfcKey("EQ"));
                Call(form, "OnClickBtnAdd", null, EventArgs.Empty);
                Select(list, "TH-1");
                Field<ThlcComboBox>(form, "cmbThlc").SetCurrentSelByKey(th2);
                // After modifying, the record is found under TH-2, and the list shows only that
                // row, with no stale TH-1 row left behind.
                Call(form, "OnClickBtnModify", null, EventArgs.Empty);
                Assert.True(db.dynaAdapter.GetThga(th2, new T_THGA_CS()));
                Assert.Equal(new[] { "TH-2" }, Names(list));
            }
            finally { form.Close(); }
        }

        [Fact]
        public void NodeOutputSet_AddPickedNodes_GetsItsOwnGraphStyle()
        {
            // The node output set is kept through stagAdapter, and its ThgoK points to a
            // graph-style record in dynaAdapter.
            DBAdapter db = NewDoc(64, 1);
            var form = new NodeOutSetForm();
            form.Show();
            try
            {
                Field<TextBox>(form, "txtName").Text = "N-1";
                Field<SelectButton>(form, "btnSelectNode").SetSelectedKeyList(new List<uint> { 3, 5 });
                Call(form, "OnClickedBtnAdd", null, EventArgs.Empty);
                var data = new T_NOUT_CS();
                Assert.True(db.stagAdapter.GetNout(db.stagAdapter.GetNoutKey("N-1"), data));
                Assert.Equal(new uint[] { 3, 5 }, data.aNodeK);
                Assert.True(db.dynaAdapter.GetThgo(data.ThgoK, new T_THGO_CS()));
            }
            finally { form.Close(); }
        }

        [Fact]
        public void SeismicFunction_ExportedThenImported_GivesTheSamePointsNamedAfterTheFile()
        {
            DBAdapter db = NewDoc(64, 1);
            var time = new List<double> { 0, 0.01, 0.02, 0.03, 0.04, 0.05, 0.06 };
            var value = new List<double> { 0, 0.12, -0.3, 0.25, -0.05, 0.4, -0.2 };
            Assert.True(db.dynaAdapter.AddFtfc(new T_FTFC_CS { strName = "WAVE-A", aTime = time, aValue = value }));
            string name = "wave_" + Guid.NewGuid().ToString("N");
            string path = Path.Combine(Path.GetTempPath(), name + ".txt");
            var form = new FLIPTHFunctionForm();
            form.Show();
            try
            {
                Select(Ctl<ListView>(form, "lstFunction"), "WAVE-A");
                // WithModal clicks the button that opens the modal export dialog, then runs the
                // handler on it; the dialog must be closed there for the click to return.
                TableTests.WithModal<FLIPExportFTFCForm>(() => Ctl<Button>(form, "btnExport").PerformClick(),
                    dlg => { Assert.True((bool)Call(dlg, "ExportData", path)); dlg.Close(); });
                // Clearing the name shows that the import fills it from the file name without its
                // extension.
                Ctl<TextBox>(form, "txtName").Text = "";
                TableTests.WithModal<FLIPImportFTFCForm>(() => Ctl<Button>(form, "btnImport").PerformClick(),
                    dlg => { Ctl<TextBox>(dlg, "txtFilePath").Text = path; Ctl<Button>(dlg, "btnImport").PerformClick(); });
                Ctl<Button>(form, "btnAdd").PerformClick();
                var data = new T_FTFC_CS();
                Assert.True(db.dynaAdapter.GetFtfc(db.dynaAdapter.GetFtfcKey(name), data));
                // Times are rounded because reading them back can add floating error; values are
                // compared exactly.
                Assert.Equal(time, data.aTime.Select(t => Math.Round(t, 9)));
                Assert.Equal(value, data.aValue);
            }
            finally
            {
                form.Close();
                File.Delete(path);
            }
        }

        /// <summary>Exports WAVE-B (times 0, 60, 120) from the FLIP function dialog in user format 2 with FRM2 <paramref name="frm2"/>.</summary>
        private static bool ExportUserFormat2(string frm2, string path)
        {
            DBAdapter db = NewDoc(64, 1);
            Assert.True(db.dynaAdapter.AddFtfc(new T_FTFC_CS { strName = "WAVE-B", aTime = { 0, 60, 120 }, aValue = { 0, 0.12345, -0.3 } }));
            var form = new FLIPTHFunctionForm();
            form.Show();
            bool done = false;
            try
            {
                Select(Ctl<ListView>(form, "lstFunction"), "WAVE-B");
                TableTests.WithModal<FLIPExportFTFCForm>(() => Ctl<Button>(form, "btnExport").PerformClick(), dlg =>
                {
                    // Key 2 in the type combo selects user format 2, which takes its layout from
                    // the FRM2 box.
                    Ctl<MLib.MComboBoxStrNData>(dlg, "cmbType").SetCurrentSelByKey(2);
                    Ctl<TextBox>(dlg, "txtFRM2").Text = frm2;
                    done = (bool)Call(dlg, "ExportData", path);
                    dlg.Close();
                });
            }
            finally { form.Close(); }
            return done;
        }

        [Fact]
        public void SeismicFunction_ExportedInUserFormat2_WritesTheDecimalPlacesOfEachItem()
        {
            string path = Path.GetTempFileName();
            try
            {
                Assert.True(ExportUserFormat2("F7.2, 2X, F11.4", path));
                // F7.2 writes the time in 7 columns with 2 decimals, 2X adds two spaces, and F11.4
                // writes the value in 11 columns with 4 decimals. For example, 120 and −0.3 become
                // " 120.00" followed by six spaces and "-0.3000".
                Assert.Equal(new[] { "", "   0.00       0.0000", "  60.00       0.1235", " 120.00      -0.3000" }, File.ReadAllLines(path));
            }
            finally { File.Delete(path); }
        }

        [Fact]
        public void SeismicFunction_ExportWithAnIntegerTimeItem_ReportsTheBadFormat()
        {
            string path = Path.GetTempFileName();
            try
            {
                bool done = true;
                // done starts true, so the assertion proves the export returned false. The filter
                // waits for the form type declared inside MessageBox, which is the box reporting
                // the format.
                TableTests.WithModal<Form>(() => done = ExportUserFormat2("I7, 2X, F11.4", path), box => box.Close(),
                    which: f => f.GetType().DeclaringType == typeof(MessageBox));
                Assert.False(done);
            }
            finally { File.Delete(path); }
        }

        [Fact]
        public void ResultGraph_DynamicModule_ListsTheResultFunctionsAndDrawsTheCheckedOne()
        {
            NewDoc();
            GdbDocument doc = GdbDocument.Current;
            // Records go straight into the document tables: one set, one graph style, two result
            // definitions for nodes 3 and 5, and their kind-5 result curves linked through OutK.
            uint tset = doc.Table<T_TSET_CS>().Add(new T_TSET_CS { strName = "TH-1" });
            uint style = doc.Table<T_THGO_CS>().Add(new T_THGO_CS { nLineColor = 255, fLineWidth = 2 });
            uint a = doc.Table<T_THRD_CS>().Add(new T_THRD_CS { TsetK = tset, SelKey = 3, ThgoK = style });
            uint b = doc.Table<T_THRD_CS>().Add(new T_THRD_CS { TsetK = tset, SelKey = 5, ThgoK = style });
            doc.Table<T_FTHR_CS>().Add(new T_FTHR_CS { nKind = 5, OutK = a, aX = { 0, 0.1 }, aY = { 0, 0.9 } });
            doc.Table<T_FTHR_CS>().Add(new T_FTHR_CS { nKind = 5, OutK = b, aX = { 0, 0.1, 0.2 }, aY = { 0, 0.004, -0.002 } });
            TortaBex.EventHandler.OnCommand(null, "THRESULTGRAPH", null, null);
            // OnCommand opens the graph form, which is then found by its command name.
            var graph = Assert.IsType<THResultGraph>(MLib.MFormBase.FindFormByName("THRESULTGRAPH"));
            try
            {
                var tree = (THResultGraphTree)typeof(THResultGraph).GetField("_tree", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(graph);
                // Tree nodes are labelled "Node " followed by the SelKey of their result
                // definition.
                Assert.Equal("Node 3", tree.GetThrdNode(a).Text);
                tree.GetThrdNode(b).Checked = true;
                graph.btnApply_Click(null, EventArgs.Empty);
                // _mapSeries is private to FLIPTHResultGraph, so it is looked up on that type;
                // reflection does not return a base class's private field through the derived
                // type.
                var drawn = (System.Collections.IDictionary)typeof(FLIPTHResultGraph).GetField("_mapSeries", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(graph);
                var series = drawn.Values.Cast<Syncfusion.Windows.Forms.Chart.ChartSeries>().Single();
                // Checking only b and applying draws a single series, named after the set and
                // node, with b's points and the colour of the linked style.
                Assert.Equal("TH-1 Node 5", series.Text);
                Assert.Equal(new[] { 0, 0.004, -0.002 }, series.Points.Select(p => p.YValues[0]));
                Assert.Equal(System.Drawing.Color.FromArgb(255, 0, 0), series.Style.Interior.BackColor);
            }
            finally { graph.Close(); }
        }

        [Fact]
        public void BoundarySprings_OnAPickedMeshSet_GoOnItsSideAndBottomNodes()
        {
            DBAdapter db = NewDoc();
            GdbDocument doc = GdbDocument.Current;
            // Nodes get keys 1 to 9 in order, in a 3×3 grid: x = i % 3 and z = −(i / 3). So keys
            // 1–3 lie at z = 0, keys 4–6 at z = −1, and keys 7–9 at z = −2; the quads below rely
            // on that numbering.
            for (int i = 0; i < 9; i++) doc.Table<T_NODE_CS>().Add(new T_NODE_CS { x = i % 3, z = -(i / 3) });
            var quads = new[] { new uint[] { 4, 5, 2, 1 }, new uint[] { 5, 6, 3, 2 }, new uint[] { 7, 8, 5, 4 }, new uint[] { 8, 9, 6, 5 } };
            var soil = new T_MESH_CS { strName = "Soil" };
            foreach (uint[] q in quads) soil.aElemK.Add(doc.Table<T_ELEM_CS>().Add(new T_ELEM_CS { nType = T_ELEM_CS._D_ELEM_TYPE_2D, aNodeK = q.ToList() }));
            uint soilK = doc.Table<T_MESH_CS>().Add(soil);
            var form = new AutoBoundaryElemForm();
            form.Show();
            try
            {
                // The form is made the target of the pick that follows.
                SelectButton.OnForcibleActivateForm(form);
                Assert.True(new ViewBase().Pick(SelectType._MESH, soilK.ToString()));
                Field<MeshSetComboBox>(form, "cmbMeshSet").Text = "Boundary";
                Call(form, "OnClickBtnOK", null, EventArgs.Empty);
                var mesh = new T_MESH_CS();
                Assert.True(db.meshAdapter.GetMesh(db.meshAdapter.GetMeshKey("Boundary"), mesh));
                var elem = new T_ELEM_CS();
                // Each boundary element holds one node. Left side 1, 4, 7, right side 3, 6, 9 and
                // bottom 7, 8, 9 give the expected set, while 2 and 5 are left out.
                Assert.Equal(new uint[] { 1, 3, 4, 6, 7, 8, 9 }, mesh.aElemK.Select(k => { db.meshAdapter.GetElem(k, elem); return elem.aNodeK.Single(); }).OrderBy(k => k));
            }
            finally { form.Close(); }
        }

        [Fact]
        public void OnCommand_GateFollowsProjectAndModule()
        {
            NewDoc(64, 2);
            Assert.False(TortaBex.EventHandler.ExistCommandOnCurModule("THFUNCTION"));
            // A command that is not available for the module is refused without opening a dialog,
            // and DialogResult.None is returned.
            Assert.Equal(DialogResult.None, TortaBex.EventHandler.OnCommand(null, "THFUNCTION", null, null));
            NewDoc(64, 1);
            Assert.True(TortaBex.EventHandler.ExistCommandOnCurModule("SEISMICFUNCTION"));
            NewDoc(32, 0);
            // With these project and module numbers, even an unknown command name is reported as
            // available.
            Assert.True(TortaBex.EventHandler.ExistCommandOnCurModule("ANY"));
        }
    }
}
