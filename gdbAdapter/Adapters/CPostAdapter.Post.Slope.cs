using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace gdbAdapter
{
    /// <summary>
    /// Slope stability results called by GTS2D_post: search grids, grid points, slip circles and their
    /// slices, the Newmark sliding displacement and the Nexco seismic table, and the probabilistic and
    /// sensitivity results.
    /// </summary>
    public partial class CPostAdapter
    {
        /// <summary>Gravity acceleration used to turn the Newmark accelerations (in g) into m/s².</summary>
        public const double Gravity = 9.80665;

        public bool GetPBcgr(uint key, T_PBCGR_CS data) => Tbl<T_PBCGR_CS>().Get(key, data);
        public bool GetPGrpt(uint key, T_PGRPT_CS data) => Tbl<T_PGRPT_CS>().Get(key, data);
        public bool GetPCicl(uint key, T_PCICL_CS data) => Tbl<T_PCICL_CS>().Get(key, data);

        public int GetPBcgrKeyListByPLsifK(uint plsifK, out uint[] keys)
        {
            keys = Tbl<T_PBCGR_CS>().Items.Where(p => p.Value.PLsifK == plsifK).Select(p => p.Key).ToArray();
            return keys.Length;
        }

        public int GetPGrptKeyListByPBcgrK(uint pbcgrK, out uint[] keys)
        {
            keys = Tbl<T_PGRPT_CS>().Items.Where(p => p.Value.PBcgrK == pbcgrK).Select(p => p.Key).ToArray();
            return keys.Length;
        }

        public int GetPCiclKeyListByPGrptK(uint pgrptK, out uint[] keys)
        {
            keys = Tbl<T_PCICL_CS>().Items.Where(p => p.Value.PGrptK == pgrptK).Select(p => p.Key).ToArray();
            return keys.Length;
        }

        /// <summary>Factor of safety of a search grid of the step: the smallest of all its slip circles.</summary>
        public bool GetSafetyFactorByPLsifK(uint plsifK, uint pbcgrK, ref double safetyFactor)
        {
            T_PBCGR_CS grid = Tbl<T_PBCGR_CS>().Get(pbcgrK);
            if (grid == null || grid.PLsifK != plsifK) return false;
            var points = new HashSet<uint>(Tbl<T_PGRPT_CS>().Items.Where(p => p.Value.PBcgrK == pbcgrK).Select(p => p.Key));
            var fos = Tbl<T_PCICL_CS>().Items.Where(p => points.Contains(p.Value.PGrptK)).Select(p => p.Value.dSafetyFactor).ToList();
            if (fos.Count == 0) return false;
            safetyFactor = fos.Min();
            return true;
        }

        public bool IsIncludeHoriSeismicLoad(uint posifK)
        {
            T_POSIF_CS posif = Tbl<T_POSIF_CS>().Get(posifK);
            return posif != null && posif.bHoriSeismic;
        }

        private uint CurrentCircle()
        {
            uint circle = 0;
            using (var view = new CPostViewAdapter())
                view.GetCurrentGridCircle(ref circle);
            return circle;
        }

        private List<T_PSLIC_CS> Slices(uint pciclK) =>
            Tbl<T_PSLIC_CS>().Items.Select(p => p.Value).Where(s => s.PCiclK == pciclK).OrderBy(s => s.nIndex).ToList();

        /// <summary>Number of slices of the current slip circle of the post view.</summary>
        public int GetCurrentSliceCount() => Slices(CurrentCircle()).Count;

        /// <summary>Method (T_PBCGR_CS.Method) of the current search grid; -1 when there is none.</summary>
        public int GetCurrentMethod()
        {
            uint grid = 0;
            using (var view = new CPostViewAdapter())
                if (!view.GetCurrentGrid(ref grid)) return -1;
            T_PBCGR_CS g = Tbl<T_PBCGR_CS>().Get(grid);
            return g == null ? -1 : g.nMethod;
        }

        /// <summary>Corners, forces and table values of slice <paramref name="index"/> of the current slip circle.</summary>
        public bool GetCurrentSliceDataByIndex(int index, List<PointF> corners, List<double> forces, ref GridTableInfoCS info)
        {
            List<T_PSLIC_CS> slices = Slices(CurrentCircle());
            if (index < 0 || index >= slices.Count) return false;
            T_PSLIC_CS s = slices[index];
            corners.Clear();
            for (int i = 0; i < Math.Min(s.aCornerX.Count, s.aCornerZ.Count); i++)
                corners.Add(new PointF((float)s.aCornerX[i], (float)s.aCornerZ[i]));
            forces.Clear();
            forces.AddRange(s.aForce);
            if (info == null) info = new GridTableInfoCS();
            RecordCopy.Copy(s.info, info);
            return true;
        }

        /// <summary>Seismic input direction (T_ACTL_SNEW_CS.nEqDir) of the analysis case of a result set; 0 when unset.</summary>
        public int EarthquakeType(uint posifK, uint plsifK)
        {
            T_POSIF_CS posif = Tbl<T_POSIF_CS>().Get(posifK);
            T_PLSIF_CS step = Tbl<T_PLSIF_CS>().Get(plsifK);
            if (posif == null || step == null || step.POsifK != posifK) return 0;
            T_ACTL_SNEW_CS snew = Tbl<T_ACTL_SNEW_CS>().Get(posif.nAcasK);
            return snew == null ? 0 : snew.nEqDir;
        }

        /// <summary>
        /// Newmark rigid block on the slip surface: sliding starts when the input acceleration exceeds the yield
        /// coefficient and goes on while the relative velocity is positive; relative acceleration
        /// (a - ky)·g, velocity and displacement are integrated step by step (trapezoidal rule).
        /// </summary>
        private static void Newmark(List<double> time, List<double> accel, double ky, double sign,
            List<double> eq, List<double> yield, List<double> rel, List<double> vel, List<double> disp)
        {
            double v = 0, d = 0, aPrev = 0;
            for (int i = 0; i < time.Count; i++)
            {
                double a = sign * (i < accel.Count ? accel[i] : 0);
                double ar = (v > 0 || a > ky) ? (a - ky) * Gravity : 0;
                if (i > 0)
                {
                    double dt = time[i] - time[i - 1];
                    double vNew = v + 0.5 * (aPrev + ar) * dt;
                    if (vNew < 0)
                    {
                        vNew = 0;
                        ar = 0;
                    }
                    d += 0.5 * (v + vNew) * dt;
                    v = vNew;
                }
                aPrev = ar;
                eq?.Add(a);
                yield.Add(ky);
                rel.Add(ar);
                vel.Add(v);
                disp.Add(d);
            }
        }

        /// <summary>
        /// Newmark sliding of a search grid: lists 1 to 6 get time, input acceleration, yield coefficient, relative
        /// acceleration, velocity and displacement for the direction <paramref name="bNegative"/> (the input
        /// reversed, yield coefficient dYieldAccelNeg); lists 7 to 10 the yield coefficient, acceleration, velocity
        /// and displacement of the other direction when <paramref name="bBothDirections"/>, else of the same
        /// direction again. Returns the number of time steps.
        /// </summary>
        public int GetNewmarkData(uint pbcgrK, uint pnmrkK, bool bNegative, bool bBothDirections,
            ref List<double> time, ref List<double> eq, ref List<double> yield, ref List<double> accel, ref List<double> vel, ref List<double> disp,
            ref List<double> yield2, ref List<double> accel2, ref List<double> vel2, ref List<double> disp2)
        {
            foreach (List<double> l in new[] { time, eq, yield, accel, vel, disp, yield2, accel2, vel2, disp2 }) l.Clear();
            T_PBCGR_CS grid = Tbl<T_PBCGR_CS>().Get(pbcgrK);
            T_PNMRK_CS nm = Tbl<T_PNMRK_CS>().Get(pnmrkK);
            if (grid == null || nm == null || grid.PNmrkK != pnmrkK) return 0;
            double kyNeg = nm.dYieldAccelNeg != 0 ? nm.dYieldAccelNeg : nm.dYieldAccel;
            time.AddRange(nm.aTime);
            Newmark(nm.aTime, nm.aAccel, bNegative ? kyNeg : nm.dYieldAccel, bNegative ? -1 : 1, eq, yield, accel, vel, disp);
            bool other = bBothDirections ? !bNegative : bNegative;
            Newmark(nm.aTime, nm.aAccel, other ? kyNeg : nm.dYieldAccel, other ? -1 : 1, null, yield2, accel2, vel2, disp2);
            return time.Count;
        }

        /// <summary>
        /// Nexco seismic table of slip circle <paramref name="pciclK"/> (the governing circle of the grid when 0):
        /// the nodes of the Newmark input that lie inside the circle, with their coordinates, share of the
        /// sliding mass (tributary area over the total, %), area and acceleration. Returns the row count.
        /// </summary>
        public int GetNexcoData(uint pbcgrK, uint pnmrkK, uint pciclK, ref List<int> ids, ref List<double> x, ref List<double> z,
            ref List<double> percent, ref List<double> area, ref List<double> accel)
        {
            ids.Clear(); x.Clear(); z.Clear(); percent.Clear(); area.Clear(); accel.Clear();
            T_PBCGR_CS grid = Tbl<T_PBCGR_CS>().Get(pbcgrK);
            T_PNMRK_CS nm = Tbl<T_PNMRK_CS>().Get(pnmrkK);
            if (grid == null || nm == null) return 0;
            if (pciclK == 0)
            {
                T_PGRPT_CS gp = Tbl<T_PGRPT_CS>().Get(grid.nMinSafetyFactorGrptK);
                if (gp != null) pciclK = gp.nMinSafetyFactorCiclK;
            }
            T_PCICL_CS circle = Tbl<T_PCICL_CS>().Get(pciclK);
            T_PGRPT_CS centre = circle == null ? null : Tbl<T_PGRPT_CS>().Get(circle.PGrptK);
            if (centre == null) return 0;
            for (int i = 0; i < nm.aNexcoNodeK.Count; i++)
            {
                T_NODE_CS node = Tbl<T_NODE_CS>().Get(nm.aNexcoNodeK[i]);
                if (node == null || Math.Sqrt((node.x - centre.x) * (node.x - centre.x) + (node.z - centre.z) * (node.z - centre.z)) > circle.dRadius) continue;
                ids.Add((int)nm.aNexcoNodeK[i]);
                x.Add(node.x);
                z.Add(node.z);
                area.Add(i < nm.aNexcoArea.Count ? nm.aNexcoArea[i] : 0);
                accel.Add(i < nm.aNexcoAccel.Count ? nm.aNexcoAccel[i] : 0);
            }
            double total = area.Sum();
            foreach (double a in area) percent.Add(total > 0 ? a / total * 100 : 0);
            return ids.Count;
        }

        #region probabilistic and sensitivity results

        /// <summary>
        /// The factor-of-safety samples of a step. <paramref name="graphK"/> names the graph asking (1 histogram,
        /// 2 cumulative, 3 convergence; also its THGO style); a record of that StprK is taken when there is
        /// one, otherwise the step's first.
        /// </summary>
        public bool GetPStpr(uint plsifK, uint graphK, T_PSTPR_CS data)
        {
            var rows = Tbl<T_PSTPR_CS>().Items.Where(p => p.Value.PLsifK == plsifK).ToList();
            if (rows.Count == 0) return false;
            var row = rows.FirstOrDefault(p => p.Value.StprK == graphK);
            return Tbl<T_PSTPR_CS>().Get(row.Value != null ? row.Key : rows[0].Key, data);
        }

        private List<double> Samples(uint plsifK, uint graphK)
        {
            var d = new T_PSTPR_CS();
            return GetPStpr(plsifK, graphK, d) ? d.aFos : new List<double>();
        }

        public bool GetStatisticProbDataMinMax(uint plsifK, uint graphK, ref double min, ref double max)
        {
            List<double> fos = Samples(plsifK, graphK);
            if (fos.Count == 0) return false;
            min = fos.Min();
            max = fos.Max();
            return true;
        }

        /// <summary>Running mean of the factor of safety against the number of samples.</summary>
        public bool GetStatisticProbDataConvergence(uint plsifK, uint graphK, List<double> count, List<double> mean)
        {
            List<double> fos = Samples(plsifK, graphK);
            count.Clear();
            mean.Clear();
            double sum = 0;
            for (int i = 0; i < fos.Count; i++)
            {
                sum += fos[i];
                count.Add(i + 1);
                mean.Add(sum / (i + 1));
            }
            return fos.Count > 0;
        }

        /// <summary>
        /// Statistics of the step's samples: maximum, minimum, mean, standard deviation, probability of failure
        /// (share of samples below the target factor of safety; target 1 when <paramref name="makeTarget"/> is 0)
        /// and reliability index (mean - target) / deviation.
        /// </summary>
        public bool GetStatisticProbDataRFRI(uint plsifK, uint makeTarget, double targetFos, ref double max, ref double min,
            ref double mean, ref double dev, ref double probFailure, ref double reliability)
        {
            List<double> fos = Samples(plsifK, 0);
            if (fos.Count == 0) return false;
            double target = makeTarget == 0 ? 1.0 : targetFos;
            max = fos.Max();
            min = fos.Min();
            double m = fos.Average();
            mean = m;
            dev = fos.Count > 1 ? Math.Sqrt(fos.Sum(f => (f - m) * (f - m)) / (fos.Count - 1)) : 0;
            probFailure = (double)fos.Count(f => f < target) / fos.Count;
            reliability = dev > 0 ? (m - target) / dev : 0;
            return true;
        }

        /// <summary>A sensitivity record by its own key; callers pass its step or its set as the first key.</summary>
        public bool GetPStse(uint plsifK, uint pstseK, T_PSTSE_CS data) => Tbl<T_PSTSE_CS>().Get(pstseK, data);

        public int GetPStseKeyList(uint plsifK, out uint[] keys)
        {
            keys = Tbl<T_PSTSE_CS>().Items.Where(p => p.Value.PLsifK == plsifK).Select(p => p.Key).ToArray();
            return keys.Length;
        }

        /// <summary>
        /// Factor of safety against the varied property of a sensitivity result. With several series drawn
        /// together (<paramref name="multi"/> 1) the property is given relative to its base value so that they
        /// share one axis.
        /// </summary>
        public bool GetStatisticSenseData(int multi, uint plsifK, uint pstseK, uint matID, uint compID, List<double> x, List<double> y)
        {
            var d = new T_PSTSE_CS();
            if (!GetPStse(plsifK, pstseK, d) || d.nMatID != (int)matID || d.nCompID != (int)compID) return false;
            x.Clear();
            y.Clear();
            bool relative = multi != 0 && d.dBaseValue != 0;
            x.AddRange(d.aX.Select(v => relative ? v / d.dBaseValue : v));
            y.AddRange(d.aY);
            return x.Count > 0;
        }

        #endregion
    }
}
