using System;
using System.Collections.Generic;
using System.Linq;

namespace gdbAdapter
{
    /// <summary>Dynamic-analysis tables called by TortaBex: spectra, time-history functions and load cases, ground motion, dynamic loads, result functions.</summary>
    public partial class CDynaAdapter
    {
        #region named tables

        /// <summary>Adds under a new key; refused when the name is empty or taken.</summary>
        private bool AddNamed<T>(T data, string name) where T : class, new()
        {
            if (data == null || string.IsNullOrEmpty(name) || Tbl<T>().FindByName(name) != 0) return false;
            return Tbl<T>().Add(data) != 0;
        }

        /// <summary>Replaces the record of <paramref name="key"/>; refused when the new name is empty or used by another key.</summary>
        private bool ModifyNamed<T>(uint key, T data, string name) where T : class, new()
        {
            if (data == null || string.IsNullOrEmpty(name)) return false;
            uint other = Tbl<T>().FindByName(name);
            if (other != 0 && other != key) return false;
            return Tbl<T>().Modify(key, data);
        }

        public bool GetSpfc(uint key, T_SPFC_CS data) => Tbl<T_SPFC_CS>().Get(key, data);
        public uint GetSpfcKey(string name) => Tbl<T_SPFC_CS>().FindByName(name);
        public int GetSpfcKeyList(out uint[] keys) => Tbl<T_SPFC_CS>().KeyList(out keys);
        public bool AddSpfc(T_SPFC_CS data) => AddNamed(data, data?.strName);
        public bool ModifySpfc(uint key, T_SPFC_CS data) => ModifyNamed(key, data, data?.strName);
        public bool DelSpfc(uint[] keys) => Tbl<T_SPFC_CS>().Del(keys);

        public bool GetSplc(uint key, T_SPLC_CS data) => Tbl<T_SPLC_CS>().Get(key, data);
        public uint GetSplcKey(string name) => Tbl<T_SPLC_CS>().FindByName(name);
        public int GetSplcKeyList(out uint[] keys) => Tbl<T_SPLC_CS>().KeyList(out keys);
        public bool AddSplc(T_SPLC_CS data) => AddNamed(data, data?.strName);
        public bool ModifySplc(uint key, T_SPLC_CS data) => ModifyNamed(key, data, data?.strName);
        public bool DelSplc(uint[] keys) => Tbl<T_SPLC_CS>().Del(keys);

        public bool GetThfc(uint key, T_THFC_CS data) => Tbl<T_THFC_CS>().Get(key, data);
        public uint GetThfcKey(string name) => Tbl<T_THFC_CS>().FindByName(name);
        public int GetThfcKeyList(out uint[] keys) => Tbl<T_THFC_CS>().KeyList(out keys);
        public bool AddThfc(T_THFC_CS data) => AddNamed(data, data?.strName);
        public bool ModifyThfc(uint key, T_THFC_CS data) => ModifyNamed(key, data, data?.strName);
        public bool DelThfc(uint[] keys) => Tbl<T_THFC_CS>().Del(keys);

        public bool GetThlc(uint key, T_THLC_CS data) => Tbl<T_THLC_CS>().Get(key, data);
        public uint GetThlcKey(string name) => Tbl<T_THLC_CS>().FindByName(name);
        public int GetThlcKeyList(out uint[] keys) => Tbl<T_THLC_CS>().KeyList(out keys);
        public bool AddThlc(T_THLC_CS data) => AddNamed(data, data?.strName);
        public bool ModifyThlc(uint key, T_THLC_CS data) => ModifyNamed(key, data, data?.strName);

        /// <summary>Deletes the load cases with their ground accelerations (keyed by the load case).</summary>
        public bool DelThlc(uint[] keys)
        {
            Tbl<T_THGA_CS>().Del(keys.Where(k => Tbl<T_THGA_CS>().Exist(k)));
            return Tbl<T_THLC_CS>().Del(keys);
        }

        public bool GetFtfc(uint key, T_FTFC_CS data) => Tbl<T_FTFC_CS>().Get(key, data);
        public uint GetFtfcKey(string name) => Tbl<T_FTFC_CS>().FindByName(name);
        public int GetFtfcKeyList(out uint[] keys) => Tbl<T_FTFC_CS>().KeyList(out keys);
        public bool AddFtfc(T_FTFC_CS data) => AddNamed(data, data?.strName);
        public bool ModifyFtfc(uint key, T_FTFC_CS data) => ModifyNamed(key, data, data?.strName);
        public bool DelFtfc(uint[] keys) => Tbl<T_FTFC_CS>().Del(keys);

        #endregion

        #region ground acceleration

        /// <summary>Ground acceleration of the time-history load case <paramref name="key"/>.</summary>
        public bool GetThga(uint key, T_THGA_CS data) => Tbl<T_THGA_CS>().Get(key, data);
        public int GetThgaKeyList(out uint[] keys) => Tbl<T_THGA_CS>().KeyList(out keys);

        /// <summary>Adds the ground acceleration of load case <paramref name="thlcKey"/>; refused when the case does not exist or already has one.</summary>
        public bool AddThga(uint thlcKey, T_THGA_CS data) => Tbl<T_THLC_CS>().Exist(thlcKey) && Tbl<T_THGA_CS>().Add(thlcKey, data);

        /// <summary>Replaces the ground acceleration of <paramref name="oldKey"/>, moving it to load case <paramref name="newKey"/>.</summary>
        public bool ModifyThga(uint oldKey, uint newKey, T_THGA_CS data) => Tbl<T_THLC_CS>().Exist(newKey) && Tbl<T_THGA_CS>().Modify(oldKey, newKey, data);
        public bool DelThga(uint[] keys) => Tbl<T_THGA_CS>().Del(keys);

        /// <summary>
        /// FLIP/LIQCA ground acceleration. It is keyed by its time-history load case, whose name is the name the
        /// dialogs show and pass beside the record.
        /// </summary>
        public bool GetFtga(uint key, ref string name, T_FTGA_CS data)
        {
            var thlc = new T_THLC_CS();
            if (!Tbl<T_FTGA_CS>().Get(key, data)) return false;
            name = GetThlc(key, thlc) ? thlc.strName : data.strName;
            return true;
        }

        public int GetFtgaKeyList(out uint[] keys) => Tbl<T_FTGA_CS>().KeyList(out keys);

        /// <summary>Adds the ground acceleration of the load case named <paramref name="name"/> (made when missing); refused when the name is empty or the case has one.</summary>
        public bool AddFtga(string name, T_FTGA_CS data)
        {
            if (data == null || string.IsNullOrEmpty(name)) return false;
            uint key = GetThlcKey(name);
            if (key != 0 && Tbl<T_FTGA_CS>().Exist(key)) return false;
            if (key == 0) key = Tbl<T_THLC_CS>().Add(new T_THLC_CS { strName = name });
            data.strName = name;
            return Tbl<T_FTGA_CS>().Add(key, data);
        }

        /// <summary>Replaces the ground acceleration of load case <paramref name="key"/>, renaming the case to <paramref name="name"/>.</summary>
        public bool ModifyFtga(uint key, string name, T_FTGA_CS data)
        {
            var thlc = new T_THLC_CS();
            if (data == null || string.IsNullOrEmpty(name) || !Tbl<T_FTGA_CS>().Exist(key)) return false;
            uint other = GetThlcKey(name);
            if (other != 0 && other != key) return false;
            if (GetThlc(key, thlc) && thlc.strName != name)
            {
                thlc.strName = name;
                Tbl<T_THLC_CS>().Modify(key, thlc);
            }
            data.strName = name;
            return Tbl<T_FTGA_CS>().Modify(key, data);
        }

        public bool DelFtga(uint[] keys) => Tbl<T_FTGA_CS>().Del(keys);

        #endregion

        #region dynamic nodal / surface loads

        private IEnumerable<uint> ThnlOn(T_THNL_CS data, List<uint> objKeys) =>
            Tbl<T_THNL_CS>().Items.Where(p => p.Value.ThlcK == data.ThlcK && p.Value.nObjectType == data.nObjectType
                && p.Value.nDirection == data.nDirection && objKeys.Contains(p.Value.nGeomID)).Select(p => p.Key).ToList();

        /// <summary>Adds the load <paramref name="data"/> on each node (or element) of <paramref name="objKeys"/>.</summary>
        public bool AddThnl(T_THNL_CS data, List<uint> objKeys)
        {
            if (data == null || objKeys == null || objKeys.Count == 0 || !Tbl<T_THLC_CS>().Exist(data.ThlcK)) return false;
            var one = RecordCopy.Clone(data);
            foreach (uint k in objKeys.Distinct())
            {
                one.nGeomID = k;
                Tbl<T_THNL_CS>().Add(one);
            }
            return true;
        }

        /// <summary>Replaces the loads of the same load case and direction on the objects by <paramref name="data"/>.</summary>
        public bool ReplaceThnl(T_THNL_CS data, List<uint> objKeys)
        {
            if (data == null || objKeys == null) return false;
            Tbl<T_THNL_CS>().Del(ThnlOn(data, objKeys));
            return AddThnl(data, objKeys);
        }

        /// <summary>Deletes the loads of the same load case and direction on the objects.</summary>
        public bool DelThnl(T_THNL_CS data, List<uint> objKeys)
        {
            if (data == null || objKeys == null) return false;
            var keys = ThnlOn(data, objKeys).ToList();
            return keys.Count > 0 && Tbl<T_THNL_CS>().Del(keys);
        }

        private IEnumerable<uint> ThsfOn(T_THSF_CS data, List<uint> elemKeys) =>
            Tbl<T_THSF_CS>().Items.Where(p => p.Value.ThlcK == data.ThlcK && p.Value.nObjectType == data.nObjectType
                && elemKeys.Contains(p.Value.nGeomID)).Select(p => p.Key).ToList();

        /// <summary>Adds the surface load on side <paramref name="sides"/>[i] of element <paramref name="elemKeys"/>[i].</summary>
        public bool AddThsf(T_THSF_CS data, List<uint> elemKeys, List<int> sides)
        {
            if (data == null || elemKeys == null || sides == null || elemKeys.Count == 0 || elemKeys.Count != sides.Count
                || !Tbl<T_THLC_CS>().Exist(data.ThlcK)) return false;
            var one = RecordCopy.Clone(data);
            for (int i = 0; i < elemKeys.Count; i++)
            {
                one.nGeomID = elemKeys[i];
                one.nSide = sides[i];
                Tbl<T_THSF_CS>().Add(one);
            }
            return true;
        }

        public bool ReplaceThsf(T_THSF_CS data, List<uint> elemKeys, List<int> sides)
        {
            if (data == null || elemKeys == null) return false;
            Tbl<T_THSF_CS>().Del(ThsfOn(data, elemKeys));
            return AddThsf(data, elemKeys, sides);
        }

        public bool DelThsf(T_THSF_CS data, List<uint> elemKeys)
        {
            if (data == null || elemKeys == null) return false;
            var keys = ThsfOn(data, elemKeys).ToList();
            return keys.Count > 0 && Tbl<T_THSF_CS>().Del(keys);
        }

        #endregion

        #region time-history result functions

        public bool GetThrd(uint key, T_THRD_CS data) => Tbl<T_THRD_CS>().Get(key, data);
        public int GetThrdKeyList(out uint[] keys) => Tbl<T_THRD_CS>().KeyList(out keys);
        public bool GetTset(uint key, T_TSET_CS data) => Tbl<T_TSET_CS>().Get(key, data);
        public int GetTsetKeyList(out uint[] keys) => Tbl<T_TSET_CS>().KeyList(out keys);

        /// <summary>Fills <paramref name="thrdKeys"/> with the result functions of set <paramref name="tsetK"/>; returns their count.</summary>
        public int GetKeyListByTsetThrd(uint tsetK, List<uint> thrdKeys)
        {
            thrdKeys.Clear();
            thrdKeys.AddRange(Tbl<T_THRD_CS>().Items.Where(p => p.Value.TsetK == tsetK).Select(p => p.Key));
            return thrdKeys.Count;
        }

        /// <summary>Fills <paramref name="nodeKeys"/> with the nodes/elements of set <paramref name="tsetK"/>; returns their count.</summary>
        public int GetNodeKListByTset(uint tsetK, List<uint> nodeKeys)
        {
            nodeKeys.Clear();
            nodeKeys.AddRange(Tbl<T_THRD_CS>().Items.Where(p => p.Value.TsetK == tsetK).Select(p => p.Value.SelKey));
            return nodeKeys.Count;
        }

        /// <summary>Adds one result function per node into the set named <paramref name="tsetName"/> (made when missing), each with its own graph style.</summary>
        public bool AddThrd(List<uint> nodeKeys, T_THRD_CS data, string tsetName)
        {
            if (data == null || nodeKeys == null || nodeKeys.Count == 0 || string.IsNullOrEmpty(tsetName)) return false;
            uint tsetK = Tbl<T_TSET_CS>().FindByName(tsetName);
            if (tsetK == 0) tsetK = Tbl<T_TSET_CS>().Add(new T_TSET_CS { strName = tsetName });
            var one = RecordCopy.Clone(data);
            one.TsetK = tsetK;
            foreach (uint node in nodeKeys.Distinct())
            {
                one.SelKey = node;
                one.ThgoK = Tbl<T_THGO_CS>().Add(new T_THGO_CS());
                Tbl<T_THRD_CS>().Add(one);
            }
            return true;
        }

        /// <summary>Replaces the functions of set <paramref name="tsetK"/> by one per node of <paramref name="nodeKeys"/>, renaming the set.</summary>
        public bool ModifyThrd(uint tsetK, List<uint> nodeKeys, T_THRD_CS data, string tsetName)
        {
            var tset = new T_TSET_CS();
            if (data == null || nodeKeys == null || nodeKeys.Count == 0 || string.IsNullOrEmpty(tsetName) || !GetTset(tsetK, tset)) return false;
            uint other = Tbl<T_TSET_CS>().FindByName(tsetName);
            if (other != 0 && other != tsetK) return false;
            DelThrdOf(tsetK);
            tset.strName = tsetName;
            Tbl<T_TSET_CS>().Modify(tsetK, tset);
            var one = RecordCopy.Clone(data);
            one.TsetK = tsetK;
            foreach (uint node in nodeKeys.Distinct())
            {
                one.SelKey = node;
                one.ThgoK = Tbl<T_THGO_CS>().Add(new T_THGO_CS());
                Tbl<T_THRD_CS>().Add(one);
            }
            return true;
        }

        private void DelThrdOf(uint tsetK)
        {
            var thrd = Tbl<T_THRD_CS>().Items.Where(p => p.Value.TsetK == tsetK).ToList();
            Tbl<T_THGO_CS>().Del(thrd.Select(p => p.Value.ThgoK).Where(k => Tbl<T_THGO_CS>().Exist(k)));
            Tbl<T_THRD_CS>().Del(thrd.Select(p => p.Key));
        }

        /// <summary>Deletes the sets with their result functions and graph styles.</summary>
        public bool DelTset(uint[] keys)
        {
            foreach (uint k in keys) DelThrdOf(k);
            return Tbl<T_TSET_CS>().Del(keys);
        }

        /// <summary>True when the function's type is <paramref name="funcType"/> (a D_THRD_TYPE); a negative type takes all.</summary>
        public bool CheckThrdByFuncType(int funcType, T_THRD_CS data) => data != null && (funcType < 0 || data.nFunctionType == funcType);

        /// <summary>Name of the result type of function <paramref name="thrdK"/>.</summary>
        public string GetResultTypeName(uint thrdK)
        {
            var d = new T_THRD_CS();
            if (!GetThrd(thrdK, d)) return string.Empty;
            switch ((D_THRD_TYPE)d.nFunctionType)
            {
                case D_THRD_TYPE.DISP: return "Displacement";
                case D_THRD_TYPE.TRUSS: return "Truss";
                case D_THRD_TYPE.BEAM: return "Beam";
                case D_THRD_TYPE.GND: return "Ground";
                case D_THRD_TYPE.HIGH_GND: return "High Ground";
                case D_THRD_TYPE.RS: return "Response Spectrum";
                case D_THRD_TYPE.FOURIER: return "Fourier Amplitude";
            }
            return string.Empty;
        }

        /// <summary>The graph style of <paramref name="key"/>; a key that has none gives the default style.</summary>
        public bool GetThgo(uint key, T_THGO_CS data)
        {
            if (Tbl<T_THGO_CS>().Get(key, data)) return true;
            if (key == 0 || data == null) return false;
            RecordCopy.Copy(new T_THGO_CS(), data);
            return true;
        }

        /// <summary>Stores the graph style of <paramref name="key"/>, also for a key that had none.</summary>
        public bool ModifyThgo(uint key, T_THGO_CS data) =>
            Tbl<T_THGO_CS>().Exist(key) ? Tbl<T_THGO_CS>().Modify(key, data) : Tbl<T_THGO_CS>().Add(key, data);

        /// <summary>Puts the graph styles back to their defaults.</summary>
        public void ResetThgo(uint[] keys)
        {
            foreach (uint k in keys)
                if (Tbl<T_THGO_CS>().Exist(k)) Tbl<T_THGO_CS>().Modify(k, new T_THGO_CS());
        }

        #endregion

        #region design spectra, damping, FFT

        private static readonly (D_SPDB code, string name)[] DesignSpectra =
        {
            (D_SPDB.KOR_1992A, "Korea (1992)"), (D_SPDB.KOR_2000A, "Korea (2000)"), (D_SPDB.KOR_BRDG, "Korea Bridge"),
            (D_SPDB.KBC_2005, "KBC (2005)"), (D_SPDB.KBC_2009, "KBC (2009)"), (D_SPDB.KDS_2018, "KDS (2018)"),
            (D_SPDB.KDS_2019, "KDS (2019)"), (D_SPDB.EC8_1996D, "Korea Standard (1997)"), (D_SPDB.EC8_1996E, "Eurocode-8 (1996)"),
            (D_SPDB.EC8_2004, "Eurocode-8 (2004)"), (D_SPDB.UBC_1997, "UBC (1997)"), (D_SPDB.UBC_8894, "UBC (1988-1994)"),
            (D_SPDB.IBC_2000, "IBC (2000)"), (D_SPDB.NBC_1995, "NBC (1995)"), (D_SPDB.JPN_2000, "Japan (2000)"),
            (D_SPDB.JPN_2002B, "Japan Bridge (2002)"), (D_SPDB.TWN_1989BH, "Taiwan Bridge H (1989)"),
            (D_SPDB.TWN_1989BV, "Taiwan Bridge V (1989)"), (D_SPDB.TWN_2006, "Taiwan (2006)"), (D_SPDB.CHN_GBJ11, "China GBJ11-89"),
            (D_SPDB.CHN_GB50011, "China GB50011-2001"), (D_SPDB.CHN_GB_2006, "China GB (2006)"), (D_SPDB.CHN_DGJ08, "China DGJ08-9-2003"),
            (D_SPDB.CHN_JTJ0489, "China JTJ004-89"), (D_SPDB.CHN_JTG_2008, "China JTG/T B02-01-2008"),
        };

        /// <summary>Names and keys (D_SPDB) of the design spectra that can be generated; returns their count.</summary>
        public int GetDesignSpectrumList(List<string> names, List<uint> keys)
        {
            names.Clear();
            keys.Clear();
            foreach (var s in DesignSpectra)
            {
                names.Add(s.name);
                keys.Add((uint)s.code);
            }
            return keys.Count;
        }

        /// <summary>
        /// Rayleigh coefficients C = Rm M + Rk K from the damping ratios of two modes, given by frequency (Hz) or period:
        /// ratio(w) = Rm / (2w) + Rk w / 2. With only one term checked, mode 1 alone gives it. False when the input is unusable.
        /// </summary>
        public bool CalcAutoDampCoef(T_DAMP_MASS_CS data, ref double dRm, ref double dRk)
        {
            if (data == null || (!data.bMassProp && !data.bStiffProp)) return false;
            double w1 = data.nFreqPeriod == 0 ? 2 * Math.PI * data.dFreqOne : (data.dPeriodOne > 0 ? 2 * Math.PI / data.dPeriodOne : 0);
            double w2 = data.nFreqPeriod == 0 ? 2 * Math.PI * data.dFreqTwo : (data.dPeriodTwo > 0 ? 2 * Math.PI / data.dPeriodTwo : 0);
            double h1 = data.dDampingOne, h2 = data.dDampingTwo;
            if (w1 <= 0) return false;
            if (data.bMassProp && data.bStiffProp)
            {
                if (w2 <= 0 || Math.Abs(w2 - w1) < 1e-12) return false;
                dRm = 2 * w1 * w2 * (h1 * w2 - h2 * w1) / (w2 * w2 - w1 * w1);
                dRk = 2 * (h2 * w2 - h1 * w1) / (w2 * w2 - w1 * w1);
            }
            else if (data.bMassProp)
            {
                dRm = 2 * h1 * w1;
                dRk = 0;
            }
            else
            {
                dRm = 0;
                dRk = 2 * h1 / w1;
            }
            return true;
        }

        /// <summary>
        /// Fourier amplitude spectrum of the first <paramref name="count"/> samples: on return <paramref name="x"/> holds
        /// the frequencies (Hz) and <paramref name="y"/> the amplitudes |F(f)| dt. The record is resampled at its mean
        /// time step and zero-padded to a power of two.
        /// </summary>
        public static void GetFFTData(List<double> x, List<double> y, int count)
        {
            count = Math.Min(count, Math.Min(x.Count, y.Count));
            if (count < 2)
            {
                x.Clear();
                y.Clear();
                return;
            }
            double t0 = x[0], dt = (x[count - 1] - x[0]) / (count - 1);
            if (dt <= 0)
            {
                x.Clear();
                y.Clear();
                return;
            }
            int n = 1;
            while (n < count) n <<= 1;
            var re = new double[n];
            var im = new double[n];
            int j = 0;
            for (int i = 0; i < count; i++)
            {
                double t = t0 + i * dt;
                while (j < count - 2 && x[j + 1] < t) j++;
                double span = x[j + 1] - x[j];
                double r = span > 0 ? (t - x[j]) / span : 0;
                re[i] = y[j] + (y[j + 1] - y[j]) * Math.Max(0, Math.Min(1, r));
            }
            Fft(re, im);
            x.Clear();
            y.Clear();
            for (int k = 0; k <= n / 2; k++)
            {
                x.Add(k / (n * dt));
                y.Add(Math.Sqrt(re[k] * re[k] + im[k] * im[k]) * dt);
            }
        }

        /// <summary>In-place radix-2 FFT (length a power of two).</summary>
        private static void Fft(double[] re, double[] im)
        {
            int n = re.Length;
            for (int i = 1, j = 0; i < n; i++)
            {
                int bit = n >> 1;
                for (; (j & bit) != 0; bit >>= 1) j ^= bit;
                j ^= bit;
                if (i < j)
                {
                    double tr = re[i]; re[i] = re[j]; re[j] = tr;
                    double ti = im[i]; im[i] = im[j]; im[j] = ti;
                }
            }
            for (int len = 2; len <= n; len <<= 1)
            {
                double ang = -2 * Math.PI / len;
                for (int i = 0; i < n; i += len)
                    for (int k = 0; k < len / 2; k++)
                    {
                        double wr = Math.Cos(ang * k), wi = Math.Sin(ang * k);
                        int a = i + k, b = a + len / 2;
                        double xr = re[b] * wr - im[b] * wi, xi = re[b] * wi + im[b] * wr;
                        re[b] = re[a] - xr; im[b] = im[a] - xi;
                        re[a] += xr; im[a] += xi;
                    }
            }
        }

        #endregion
    }
}
