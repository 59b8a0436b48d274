using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace gdbAdapter
{
    /// <summary>
    /// Text data files of the dynamic dialogs. One point per line, two numbers separated by blanks, tabs or a
    /// comma (period and value for a spectrum, time and value for a time history). Lines starting with ';', '#',
    /// '*' or '$' are comments; header lines KEY=VALUE give NAME, DESC, TYPE (time history: 1 or 2 normalized
    /// acceleration, 3 force, as THFunctionForm takes them) and DT (for records holding one value per line, time = i * DT).
    /// </summary>
    public partial class CDynaAdapter
    {
        /// <summary>Asks for the file to read, given an open-file filter; returns null when cancelled. Replaceable (tests).</summary>
        public static Func<string, string> PickFile = filter =>
        {
            using (var dlg = new OpenFileDialog { Filter = filter, CheckFileExists = true })
                return dlg.ShowDialog() == DialogResult.OK ? dlg.FileName : null;
        };

        private const string SpectrumFilter = "Spectrum Data (*.spd;*.txt)|*.spd;*.txt|All Files (*.*)|*.*";
        private const string HistoryFilter = "Time History Data (*.thd;*.txt)|*.thd;*.txt|All Files (*.*)|*.*";

        /// <summary>Reads the points and headers of a data file; false when it cannot be read.</summary>
        private static bool ReadDataFile(string path, List<double> x, List<double> y, Dictionary<string, string> head)
        {
            if (string.IsNullOrEmpty(path) || !File.Exists(path)) return false;
            var single = new List<double>();
            foreach (string raw in File.ReadAllLines(path))
            {
                string line = raw.Trim();
                if (line.Length == 0 || ";#*$".IndexOf(line[0]) >= 0) continue;
                int eq = line.IndexOf('=');
                if (eq > 0)
                {
                    head[line.Substring(0, eq).Trim().ToUpperInvariant()] = line.Substring(eq + 1).Trim();
                    continue;
                }
                string[] parts = line.Split(new[] { ' ', '\t', ',' }, StringSplitOptions.RemoveEmptyEntries);
                double a, b;
                if (parts.Length >= 2 && double.TryParse(parts[0], NumberStyles.Float, CultureInfo.InvariantCulture, out a)
                    && double.TryParse(parts[1], NumberStyles.Float, CultureInfo.InvariantCulture, out b))
                {
                    x.Add(a);
                    y.Add(b);
                }
                else if (parts.Length == 1 && double.TryParse(parts[0], NumberStyles.Float, CultureInfo.InvariantCulture, out a))
                    single.Add(a);
            }
            string sdt;
            double dt;
            if (x.Count == 0 && single.Count > 0 && head.TryGetValue("DT", out sdt)
                && double.TryParse(sdt, NumberStyles.Float, CultureInfo.InvariantCulture, out dt) && dt > 0)
            {
                for (int i = 0; i < single.Count; i++)
                {
                    x.Add(i * dt);
                    y.Add(single[i]);
                }
            }
            return x.Count > 0;
        }

        /// <summary>
        /// Imports a response spectrum (period, value) from a file: the file <paramref name="fName"/> when given,
        /// otherwise one the user picks. On success the lists hold the points, <paramref name="fName"/> the
        /// function name (NAME header, else the file name) and the count is returned; 0 otherwise.
        /// </summary>
        public static int ImportRSPDData(ref string fName, List<double> aPeriod, List<double> aValue)
        {
            string path = string.IsNullOrEmpty(fName) ? PickFile(SpectrumFilter) : fName;
            var x = new List<double>();
            var y = new List<double>();
            var head = new Dictionary<string, string>();
            if (!ReadDataFile(path, x, y, head)) return 0;
            aPeriod.Clear();
            aPeriod.AddRange(x);
            aValue.Clear();
            aValue.AddRange(y);
            string name;
            fName = head.TryGetValue("NAME", out name) ? name : Path.GetFileNameWithoutExtension(path);
            return aPeriod.Count;
        }

        /// <summary>
        /// Imports a time-history function from a file the user picks. Fills the lists, the name and description;
        /// returns the data type of the TYPE header (1 or 2 normalized acceleration, 3 force; 1 when
        /// absent), or 0 when nothing was read.
        /// </summary>
        public static int ImportTHPDData(ref string sName, ref string sDesc, List<double> aTime, List<double> aValue)
        {
            string path = PickFile(HistoryFilter);
            var x = new List<double>();
            var y = new List<double>();
            var head = new Dictionary<string, string>();
            if (!ReadDataFile(path, x, y, head)) return 0;
            int type = 1;
            string s;
            if (head.TryGetValue("TYPE", out s) && (!int.TryParse(s, out type) || type < 1 || type > 3)) return 0;
            aTime.Clear();
            aTime.AddRange(x);
            aValue.Clear();
            aValue.AddRange(y);
            sName = head.TryGetValue("NAME", out s) ? s : Path.GetFileNameWithoutExtension(path);
            sDesc = head.TryGetValue("DESC", out s) ? s : path;
            return type;
        }

        /// <summary>
        /// Reads an earthquake record into the lists: values multiplied by <paramref name="dScale"/>, then, when
        /// <paramref name="dAmpli"/> is above 0, scaled so that the peak absolute value is <paramref name="dAmpli"/>.
        /// Returns the number of points (0 when the file cannot be read).
        /// </summary>
        public static int ReadTHEQData(string path, double dScale, double dAmpli, List<double> aTime, List<double> aValue)
        {
            var x = new List<double>();
            var y = new List<double>();
            if (!ReadDataFile(path, x, y, new Dictionary<string, string>())) return 0;
            double peak = 0;
            for (int i = 0; i < y.Count; i++)
            {
                y[i] *= dScale;
                peak = Math.Max(peak, Math.Abs(y[i]));
            }
            if (dAmpli > 0 && peak > 0)
                for (int i = 0; i < y.Count; i++) y[i] *= dAmpli / peak;
            aTime.Clear();
            aTime.AddRange(x);
            aValue.Clear();
            aValue.AddRange(y);
            return aTime.Count;
        }
    }
}
