/*
 * Reads the 1D consolidation result tables, narrows them by parent key (set, check point, layer,
 * analysis case), and turns the stored time histories into curves, tables and comparison series
 * through piecewise-linear interpolation. Every table is reached through Tbl<T>(), and a missing
 * link in a key chain makes the public method return false or leave the affected series out rather
 * than throw. The reference days and degrees of the three comparison analyses are kept as document
 * settings of space-separated numbers. None of the methods keeps state between calls, so they can
 * be called in any order.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace gdbAdapter
{
    /// <summary>
    /// 1D consolidation results called by GTS2D_post. A set (P1DCS) holds the times (days); each check
    /// point (PXPNT, at a settlement location) holds the surface settlement, degree of consolidation (%) and
    /// load at those times, and each layer under it (PCRSF) the same for the layer. Curves, tables and the
    /// drain spacing / preloading / total analyses are interpolated from these histories. A stage key is the
    /// 1-based position of a stage (PSTAG) in its set; results then run up to that stage's end, else to the end.
    /// </summary>
    public partial class CPostAdapter
    {
        #region records

        /// <summary>
        /// These forward straight to the record table of their type; only the set has an unfiltered
        /// key list, while the check point, stage and layer lists below filter by their parent key.
        /// </summary>
        public bool GetP1dcs(uint key, T_P1DCS_CS data) => Tbl<T_P1DCS_CS>().Get(key, data);
        public int GetP1dcsKeyList(out uint[] keys) => Tbl<T_P1DCS_CS>().KeyList(out keys);
        public bool GetPStag(uint key, T_PSTAG_CS data) => Tbl<T_PSTAG_CS>().Get(key, data);
        public bool GetPCrsf(uint key, T_PCRSF_CS data) => Tbl<T_PCRSF_CS>().Get(key, data);
        public bool GetPSurf(uint key, T_PSURF_CS data) => Tbl<T_PSURF_CS>().Get(key, data);

        /// <summary>
        /// An unknown set gives an empty array and 0; the keys come in the table's enumeration
        /// order.
        /// </summary>
        public int GetPXpntKeyList(uint p1dcsK, out uint[] keys)
        {
            keys = Tbl<T_PXPNT_CS>().Items.Where(p => p.Value.P1dcsK == p1dcsK).Select(p => p.Key).ToArray();
            return keys.Length;
        }

        /// <summary>
        /// The keys come in the same enumeration order that Stages uses, so the key at index i here
        /// is the stage that stage key i + 1 refers to in EndTime and the tables.
        /// </summary>
        public int GetPStagKeyList(uint p1dcsK, out uint[] keys)
        {
            keys = Tbl<T_PSTAG_CS>().Items.Where(p => p.Value.P1dcsK == p1dcsK).Select(p => p.Key).ToArray();
            return keys.Length;
        }

        /// <summary>
        /// Layers are matched only by their check point key; an unknown check point gives an empty
        /// array.
        /// </summary>
        public int GetPCrsfKeyListByPXpntK(uint pxpntK, out uint[] keys)
        {
            keys = Tbl<T_PCRSF_CS>().Items.Where(p => p.Value.PXpntK == pxpntK).Select(p => p.Key).ToArray();
            return keys.Length;
        }

        /// <summary>
        /// On a missing check point the ref argument keeps the caller's value.
        /// </summary>
        public bool GetStlpKByPXpntK(uint pxpntK, ref uint stlpK)
        {
            T_PXPNT_CS x = Tbl<T_PXPNT_CS>().Get(pxpntK);
            if (x == null) return false;
            stlpK = x.StlpK;
            return true;
        }

        /// <summary>The check point at settlement location <paramref name="stlpK"/> in the results of analysis case <paramref name="acasK"/>; the key is left as it was when there is none.</summary>
        public bool GetPXpntKByStlpK(uint acasK, uint stlpK, ref uint pxpntK)
        {
            // XpntKey uses 0 to mean that nothing was found.
            uint found = XpntKey(acasK, stlpK);
            if (found == 0) return false;
            pxpntK = found;
            return true;
        }

        private uint XpntKey(uint acasK, uint stlpK)
        {
            // The sets of the case are those whose result info record names acasK; a set whose
            // result info is missing compares null with acasK and drops out. When several sets of
            // the case hold the location, the first check point in table order wins, and
            // FirstOrDefault gives 0 when none matches.
            var sets = new HashSet<uint>(Tbl<T_P1DCS_CS>().Items.Where(p => Tbl<T_POSIF_CS>().Get(p.Value.POsifK)?.nAcasK == acasK).Select(p => p.Key));
            return Tbl<T_PXPNT_CS>().Items.Where(p => sets.Contains(p.Value.P1dcsK) && p.Value.StlpK == stlpK).Select(p => p.Key).FirstOrDefault();
        }

        public bool GetStagKByPStagK(uint pstagK, ref uint stagK)
        {
            // On a missing stage record, stagK keeps the caller's value.
            T_PSTAG_CS s = Tbl<T_PSTAG_CS>().Get(pstagK);
            if (s == null) return false;
            stagK = s.StagK;
            return true;
        }

        public bool GetSurfKByPCrsfK(uint pcrsfK, ref uint surfK)
        {
            // The chain is layer, then its PSURF record, then SurfK; a break at either step
            // returns false and leaves surfK as it was.
            T_PCRSF_CS c = Tbl<T_PCRSF_CS>().Get(pcrsfK);
            T_PSURF_CS s = c == null ? null : Tbl<T_PSURF_CS>().Get(c.PSurfK);
            if (s == null) return false;
            surfK = s.SurfK;
            return true;
        }

        /// <summary>
        /// An unknown set counts as not a stage analysis.
        /// </summary>
        public bool IsCsolStagAnal(uint p1dcsK)
        {
            T_P1DCS_CS set = Tbl<T_P1DCS_CS>().Get(p1dcsK);
            return set != null && set.bStageAnal;
        }

        /// <summary>
        /// times is always assigned, as an empty array when the set is missing, so callers can read
        /// it after a false result.
        /// </summary>
        public bool GetConsolidationTimes(uint p1dcsK, out double[] times)
        {
            T_P1DCS_CS set = Tbl<T_P1DCS_CS>().Get(p1dcsK);
            times = set == null ? new double[0] : set.aTime.ToArray();
            return set != null;
        }

        /// <summary>
        /// loads is always assigned, but load is written only when the layer exists.
        /// </summary>
        public bool GetConsolidationLoadsByPCrsfK(uint pcrsfK, ref double load, out double[] loads)
        {
            T_PCRSF_CS c = Tbl<T_PCRSF_CS>().Get(pcrsfK);
            loads = c == null ? new double[0] : c.aLoad.ToArray();
            if (c == null) return false;
            load = c.dLoad;
            return true;
        }

        /// <summary>
        /// Returns the layer only when its check point belongs to the given set, so a layer key
        /// from another set reads as missing.
        /// </summary>
        private T_PCRSF_CS LayerOfSet(uint p1dcsK, uint pcrsfK)
        {
            T_PCRSF_CS c = Tbl<T_PCRSF_CS>().Get(pcrsfK);
            T_PXPNT_CS x = c == null ? null : Tbl<T_PXPNT_CS>().Get(c.PXpntK);
            return x != null && x.P1dcsK == p1dcsK ? c : null;
        }

        /// <summary>
        /// Settlements are the layer's stored values at the set's times, without interpolation.
        /// </summary>
        public bool GetSettlements(uint p1dcsK, uint pcrsfK, out double[] settlements)
        {
            T_PCRSF_CS c = LayerOfSet(p1dcsK, pcrsfK);
            settlements = c == null ? new double[0] : c.aSettle.ToArray();
            return c != null;
        }

        /// <summary>
        /// aCompac is the series this file treats as degree of consolidation: History picks it when
        /// degree is set, and GroupAnalysis compares it with percentages.
        /// </summary>
        public bool GetCompactions(uint p1dcsK, uint pcrsfK, out double[] compactions)
        {
            T_PCRSF_CS c = LayerOfSet(p1dcsK, pcrsfK);
            compactions = c == null ? new double[0] : c.aCompac.ToArray();
            return c != null;
        }

        #endregion

        #region histories

        /// <summary>Linear interpolation of y(t) at <paramref name="at"/>, held at the first and last value outside.</summary>
        private static double Interp(IList<double> t, IList<double> y, double at)
        {
            // Both lists are clipped to the shorter length, and the times must be ascending. With
            // t = {0, 10, 20}, y = {0, 40, 60} and at = 15, the loop stops at i = 2 and returns 40
            // + 20 × 5 / 10 = 50. If at = -5 it returns 0, and if at = 30 it returns 60. An empty
            // list returns 0, and equal neighbouring times return y[i] instead of dividing by
            // zero.
            int n = Math.Min(t.Count, y.Count);
            if (n == 0) return 0;
            if (at <= t[0]) return y[0];
            for (int i = 1; i < n; i++)
                if (at <= t[i])
                    return t[i] == t[i - 1] ? y[i] : y[i - 1] + (y[i] - y[i - 1]) * (at - t[i - 1]) / (t[i] - t[i - 1]);
            return y[n - 1];
        }

        /// <summary>First time y(t) reaches <paramref name="target"/>; NaN when it never does.</summary>
        private static double TimeAt(IList<double> t, IList<double> y, double target)
        {
            // Needs y to rise for the first crossing to be meaningful. With t = {0, 10, 20}, y =
            // {0, 40, 60} and target 50, it stops at i = 2 and returns 10 + 10 × 10 / 20 = 15. If
            // y[0] already reaches the target it returns t[0]. NaN makes GroupAnalysis skip that
            // case.
            int n = Math.Min(t.Count, y.Count);
            for (int i = 0; i < n; i++)
                if (y[i] >= target)
                    return i == 0 || y[i] == y[i - 1] ? t[i] : t[i - 1] + (t[i] - t[i - 1]) * (target - y[i - 1]) / (y[i] - y[i - 1]);
            return double.NaN;
        }

        /// <summary>
        /// Read as the final value of a history; an empty list gives 0.
        /// </summary>
        private static double Last(IList<double> y) => y.Count == 0 ? 0 : y[y.Count - 1];

        /// <summary>
        /// The list order is the table's enumeration order, and the 1-based stage key indexes into
        /// it.
        /// </summary>
        private List<T_PSTAG_CS> Stages(uint p1dcsK) =>
            Tbl<T_PSTAG_CS>().Items.Where(p => p.Value.P1dcsK == p1dcsK).Select(p => p.Value).ToList();

        /// <summary>End time of stage <paramref name="stageKey"/> (1-based position), or of the whole set.</summary>
        private double EndTime(T_P1DCS_CS set, uint p1dcsK, uint stageKey)
        {
            // With three stages, a stage key of 2 gives stages[1].dEndTime, while 0 or 4 falls
            // back to the last stored time. If the set has no times, the fallback is 0.
            List<T_PSTAG_CS> stages = Stages(p1dcsK);
            if (stageKey >= 1 && stageKey <= stages.Count) return stages[(int)stageKey - 1].dEndTime;
            return Last(set.aTime);
        }

        /// <summary>Settlement (or degree when <paramref name="degree"/>) and load history of a layer, or of the check point when <paramref name="pcrsfK"/> is 0.</summary>
        private bool History(uint p1dcsK, uint pxpntK, uint pcrsfK, bool degree, out T_P1DCS_CS set, out List<double> y, out List<double> load)
        {
            // The check point must belong to the set and, when a layer is given, the layer must
            // belong to that check point; otherwise the result is false with y and load null.
            set = Tbl<T_P1DCS_CS>().Get(p1dcsK);
            T_PXPNT_CS x = Tbl<T_PXPNT_CS>().Get(pxpntK);
            y = load = null;
            if (set == null || x == null || x.P1dcsK != p1dcsK) return false;
            // Layer key 0 selects the check point's own surface totals instead of a layer.
            if (pcrsfK == 0)
            {
                y = degree ? x.aCompac : x.aSettle;
                load = x.aLoad;
                return true;
            }
            T_PCRSF_CS c = Tbl<T_PCRSF_CS>().Get(pcrsfK);
            if (c == null || c.PXpntK != pxpntK) return false;
            y = degree ? c.aCompac : c.aSettle;
            load = c.aLoad;
            return true;
        }

        /// <summary>
        /// Curve up to the stage's end: the value each day (<paramref name="bDaily"/>) or at each stored time into
        /// <paramref name="values"/>; into <paramref name="steps"/> the start, every time the load changes and
        /// the end, as (day, load, value).
        /// </summary>
        private bool Curve(uint p1dcsK, uint pxpntK, uint pcrsfK, uint stageKey, bool bDaily, bool degree, List<double> values, List<Tuple<int, double, double>> steps)
        {
            // Cleared before any check, so a failed call leaves values empty; steps is only
            // appended to, and both callers pass a new list.
            values.Clear();
            T_P1DCS_CS set;
            List<double> y, load;
            // The empty-times test also guarantees the set.aTime[0] read further down.
            if (!History(p1dcsK, pxpntK, pcrsfK, degree, out set, out y, out load) || set.aTime.Count == 0) return false;
            double end = EndTime(set, p1dcsK, stageKey);
            // In daily mode, an end of 12.7 gives 13 values for days 0 to 12, each one
            // interpolated. In stored mode, the raw values are taken while the time is at or
            // before the end.
            if (bDaily)
                for (int day = 0; day <= (int)Math.Floor(end); day++) values.Add(Interp(set.aTime, y, day));
            else
                for (int i = 0; i < Math.Min(set.aTime.Count, y.Count) && set.aTime[i] <= end; i++) values.Add(y[i]);
            // Each step pairs the time rounded to a whole day with the load and the value
            // interpolated at that exact time.
            Func<double, Tuple<int, double, double>> at = t => Tuple.Create((int)Math.Round(t), Interp(set.aTime, load, t), Interp(set.aTime, y, t));
            steps.Add(at(set.aTime[0]));
            // The loop runs only over times before the end, so the closing step is not added
            // twice. With times {0, 5, 10, 15}, loads {0, 0, 20, 20} and end 15, the steps fall at
            // days 0, 10 and 15.
            for (int i = 1; i < Math.Min(set.aTime.Count, load.Count) && set.aTime[i] < end; i++)
                if (load[i] != load[i - 1]) steps.Add(at(set.aTime[i]));
            steps.Add(at(end));
            return true;
        }

        /// <summary>
        /// Step fields map to the day, the interpolated load as dDeltaP and the settlement; result
        /// is cleared even when the call fails.
        /// </summary>
        public bool GetCsolResultLSettle(uint p1dcsK, uint pxpntK, uint pcrsfK, uint stageKey, bool bDaily, List<double> settle, List<T_CN1D_STAG_LSETTLE_CS> result)
        {
            var steps = new List<Tuple<int, double, double>>();
            result.Clear();
            if (!Curve(p1dcsK, pxpntK, pcrsfK, stageKey, bDaily, false, settle, steps)) return false;
            result.AddRange(steps.Select(s => new T_CN1D_STAG_LSETTLE_CS { time = s.Item1, dDeltaP = s.Item2, dSettle = s.Item3 }));
            return true;
        }

        /// <summary>
        /// Same as the settlement variant but over the degree history, with the step value stored
        /// as dCompac.
        /// </summary>
        public bool GetCsolResultLCompac(uint p1dcsK, uint pxpntK, uint pcrsfK, uint stageKey, bool bDaily, List<double> compac, List<T_CN1D_STAG_LCOMPAC_CS> result)
        {
            var steps = new List<Tuple<int, double, double>>();
            result.Clear();
            if (!Curve(p1dcsK, pxpntK, pcrsfK, stageKey, bDaily, true, compac, steps)) return false;
            result.AddRange(steps.Select(s => new T_CN1D_STAG_LCOMPAC_CS { time = s.Item1, dDeltaP = s.Item2, dCompac = s.Item3 }));
            return true;
        }

        /// <summary>Name and colour of the layer a consolidation layer lies in (its material name when the geometry has none).</summary>
        private void LayerName(T_PCRSF_CS c, out string name, out uint color)
        {
            // Follows the layer to its PSURF record, then to the surface, then to its layer
            // definition. A break anywhere falls back to the material name and colour 0.
            T_PSURF_CS ps = Tbl<T_PSURF_CS>().Get(c.PSurfK);
            T_SURF_CS surf = ps == null ? null : Tbl<T_SURF_CS>().Get(ps.SurfK);
            T_LAYR_CS layr = surf == null ? null : Tbl<T_LAYR_CS>().Get(surf.lkey);
            name = layr != null ? layr.strName : c.strGmatName;
            color = layr != null ? layr.nSurfaceColor : 0;
        }

        /// <summary>
        /// The residual is the final stored settlement minus the settlement at t: a final value of
        /// 0.8 and 0.5 at t give 0.3. Layer names, settlements and degrees are appended in
        /// parallel, in the order of layers.
        /// </summary>
        private T_CN1D_RESULT_CS ResultRow(T_P1DCS_CS set, T_PXPNT_CS x, List<T_PCRSF_CS> layers, string name, double t)
        {
            var row = new T_CN1D_RESULT_CS
            {
                name = name,
                time = t,
                totSettle = Interp(set.aTime, x.aSettle, t),
                totCsol = Interp(set.aTime, x.aCompac, t),
            };
            row.totResSettle = Last(x.aSettle) - row.totSettle;
            foreach (T_PCRSF_CS c in layers)
            {
                string layer;
                uint color;
                LayerName(c, out layer, out color);
                row.aLayrName.Add(layer);
                row.aLayrSettle.Add(Interp(set.aTime, c.aSettle, t));
                row.aLayrCsol.Add(Interp(set.aTime, c.aCompac, t));
            }
            return row;
        }

        /// <summary>
        /// Layers are gathered in table order, and that order becomes the column order of every
        /// row.
        /// </summary>
        private bool TableSource(uint p1dcsK, uint pxpntK, out T_P1DCS_CS set, out T_PXPNT_CS x, out List<T_PCRSF_CS> layers)
        {
            set = Tbl<T_P1DCS_CS>().Get(p1dcsK);
            x = Tbl<T_PXPNT_CS>().Get(pxpntK);
            layers = null;
            if (set == null || x == null || x.P1dcsK != p1dcsK) return false;
            layers = Tbl<T_PCRSF_CS>().Items.Where(p => p.Value.PXpntK == pxpntK).Select(p => p.Value).ToList();
            return true;
        }

        /// <summary>
        /// Stage intervals are inclusive at both ends, so at a time shared by two stages the
        /// earlier stage in list order names the row; "" when no stage covers t.
        /// </summary>
        private string StageNameAt(uint p1dcsK, double t)
        {
            T_PSTAG_CS s = Stages(p1dcsK).FirstOrDefault(st => t >= st.dStartTime && t <= st.dEndTime);
            T_STAG_D_CS stag = s == null ? null : Tbl<T_STAG_D_CS>().Get(s.StagK);
            return stag == null ? "" : stag.strName;
        }

        /// <summary>Result table every <paramref name="interval"/> days up to the stage's end (and at the end).</summary>
        public bool GetCsolResultTableByTime(uint p1dcsK, uint pxpntK, uint stageKey, int interval, List<T_CN1D_RESULT_CS> rows)
        {
            // A non-positive interval is rejected, because the time loop could never advance. With
            // interval 30 and end 100, rows fall at 0, 30, 60 and 90, then a closing row at 100.
            // With end 90 no extra row is added, and a negative end gives a single row at the end.
            rows.Clear();
            T_P1DCS_CS set;
            T_PXPNT_CS x;
            List<T_PCRSF_CS> layers;
            if (interval <= 0 || !TableSource(p1dcsK, pxpntK, out set, out x, out layers)) return false;
            double end = EndTime(set, p1dcsK, stageKey);
            for (double t = 0; t <= end; t += interval)
                rows.Add(ResultRow(set, x, layers, StageNameAt(p1dcsK, t), t));
            if (rows.Count == 0 || rows[rows.Count - 1].time < end)
                rows.Add(ResultRow(set, x, layers, StageNameAt(p1dcsK, end), end));
            return true;
        }

        /// <summary>Result table at the end of each stage, up to stage <paramref name="stageKey"/> (all when 0).</summary>
        public bool GetCsolResultTableByStag(uint p1dcsK, uint pxpntK, uint stageKey, List<T_CN1D_RESULT_CS> rows)
        {
            // A stage key of 2 gives rows for the first two stages, and 0 gives all; each row sits
            // at its stage's end time and carries its stage name.
            rows.Clear();
            T_P1DCS_CS set;
            T_PXPNT_CS x;
            List<T_PCRSF_CS> layers;
            if (!TableSource(p1dcsK, pxpntK, out set, out x, out layers)) return false;
            List<T_PSTAG_CS> stages = Stages(p1dcsK);
            for (int i = 0; i < stages.Count && (stageKey == 0 || i < stageKey); i++)
            {
                T_STAG_D_CS stag = Tbl<T_STAG_D_CS>().Get(stages[i].StagK);
                rows.Add(ResultRow(set, x, layers, stag == null ? "" : stag.strName, stages[i].dEndTime));
            }
            return true;
        }

        /// <summary>Primary and secondary settlement of each layer at the stage's end, after a first row with their total.</summary>
        public bool GetCsolResultSettleTableByLayer(uint p1dcsK, uint pxpntK, uint stageKey, List<T_CN1D_RESULT_SETTLE_CS> rows)
        {
            // The total row is added first and then summed in place as each layer is added, so it
            // ends as the first row holding the sum of every layer's primary and secondary
            // settlement.
            rows.Clear();
            T_P1DCS_CS set;
            T_PXPNT_CS x;
            List<T_PCRSF_CS> layers;
            if (!TableSource(p1dcsK, pxpntK, out set, out x, out layers)) return false;
            double end = EndTime(set, p1dcsK, stageKey);
            var total = new T_CN1D_RESULT_SETTLE_CS { strLayrName = "Total" };
            rows.Add(total);
            foreach (T_PCRSF_CS c in layers)
            {
                var row = new T_CN1D_RESULT_SETTLE_CS
                {
                    strGmatName = c.strGmatName,
                    strDproTypeName = c.strDproType,
                    d1stSettlement = Interp(set.aTime, c.aSettle, end),
                    d2ndSettlement = Interp(set.aTime, c.aSettle2, end),
                };
                // LayerName writes straight into the row's name and colour fields through its out
                // arguments.
                LayerName(c, out row.strLayrName, out row.nLayrColor);
                total.d1stSettlement += row.d1stSettlement;
                total.d2ndSettlement += row.d2ndSettlement;
                rows.Add(row);
            }
            return true;
        }

        /// <summary>
        /// Returns true only when at least one detail row of the set and stage exists.
        /// </summary>
        public bool GetCsolResultStageDetailTable(uint p1dcsK, uint stagK, List<T_CN1D_STAGDETAIL_CS> rows)
        {
            rows.Clear();
            rows.AddRange(Tbl<T_CN1D_STAGDETAIL_CS>().Items.Where(p => p.Value.P1dcsK == p1dcsK && p.Value.StagK == stagK).Select(p => RecordCopy.Clone(p.Value)));
            return rows.Count > 0;
        }

        /// <summary>
        /// Returns true only when the set has at least one strength row.
        /// </summary>
        public bool GetCsolResultIncStrength(uint p1dcsK, List<T_CN1D_INCSTRENGTH_CS> rows)
        {
            rows.Clear();
            rows.AddRange(Tbl<T_CN1D_INCSTRENGTH_CS>().Items.Where(p => p.Value.P1dcsK == p1dcsK).Select(p => RecordCopy.Clone(p.Value)));
            return rows.Count > 0;
        }

        /// <summary>Added stress of each layer by stage; summed stage after stage when <paramref name="bCumulative"/>.</summary>
        public bool GetCsolResultIncLoad(uint p1dcsK, bool bCumulative, List<T_CN1D_INCSTRESS_CS> rows)
        {
            // The cumulative form is a running sum over each row's stage values: {10, 5, 3}
            // becomes {10, 15, 18}.
            rows.Clear();
            foreach (T_CN1D_INCSTRESS_CS r in Tbl<T_CN1D_INCSTRESS_CS>().Items.Where(p => p.Value.P1dcsK == p1dcsK).Select(p => RecordCopy.Clone(p.Value)))
            {
                if (bCumulative)
                    for (int i = 1; i < r.aIncP.Count; i++) r.aIncP[i] += r.aIncP[i - 1];
                rows.Add(r);
            }
            return rows.Count > 0;
        }

        #endregion

        #region reference values of the analyses

        /// <summary>
        /// Reads the settings name + "Time" and name + "Degree" as space-separated
        /// invariant-culture numbers. A missing setting gives an empty list, and text that does not
        /// parse makes int.Parse or double.Parse throw.
        /// </summary>
        private void GetRef(string name, List<int> times, List<double> degrees)
        {
            times.Clear();
            degrees.Clear();
            string t = Doc.GetSetting(name + "Time", ""), d = Doc.GetSetting(name + "Degree", "");
            times.AddRange(t.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Select(s => int.Parse(s, CultureInfo.InvariantCulture)));
            degrees.AddRange(d.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Select(s => double.Parse(s, CultureInfo.InvariantCulture)));
        }

        /// <summary>
        /// The "R" format writes degrees so they parse back to the same double; times {30, 90} are
        /// stored as "30 90".
        /// </summary>
        private void SetRef(string name, List<int> times, List<double> degrees)
        {
            Doc.SetSetting(name + "Time", string.Join(" ", times.Select(v => v.ToString(CultureInfo.InvariantCulture))));
            Doc.SetSetting(name + "Degree", string.Join(" ", degrees.Select(v => v.ToString("R", CultureInfo.InvariantCulture))));
        }

        /// <summary>
        /// Each analysis has its own setting prefix, so the drain, preload and total reference
        /// lists never overwrite one another.
        /// </summary>
        public void GetDpacTimeCompac4ResultAnalysis(List<int> times, List<double> degrees) => GetRef("Cn1dDpacRef", times, degrees);
        public void SetDpacTimeCompac4ResultAnalysis(List<int> times, List<double> degrees) => SetRef("Cn1dDpacRef", times, degrees);
        public void GetPlacTimeCompac4ResultAnalysis(List<int> times, List<double> degrees) => GetRef("Cn1dPlacRef", times, degrees);
        public void SetPlacTimeCompac4ResultAnalysis(List<int> times, List<double> degrees) => SetRef("Cn1dPlacRef", times, degrees);
        public void GetTotlTimeCompac4ResultAnalysis(List<int> times, List<double> degrees) => GetRef("Cn1dTotlRef", times, degrees);
        public void SetTotlTimeCompac4ResultAnalysis(List<int> times, List<double> degrees) => SetRef("Cn1dTotlRef", times, degrees);

        #endregion

        #region drain spacing, preloading and total analyses

        /// <summary>
        /// Finds the location's check point within the case and then its set; false when either is
        /// not found.
        /// </summary>
        private bool CaseHistory(uint acasK, uint stlpK, out T_P1DCS_CS set, out T_PXPNT_CS x)
        {
            x = Tbl<T_PXPNT_CS>().Get(XpntKey(acasK, stlpK));
            set = x == null ? null : Tbl<T_P1DCS_CS>().Get(x.P1dcsK);
            return set != null;
        }

        /// <summary>
        /// Series over the cases of a group, by their value (drain spacing or preload height): for each reference
        /// degree, the day it is reached, the settlement then and the residual settlement (final settlement of
        /// the reference case, or of the case itself, minus it); for each reference day, the settlement, residual
        /// settlement and degree then.
        /// </summary>
        private void GroupAnalysis(uint stlpK, List<uint> acasKeys, Func<uint, double> value, uint refAcasK, List<int> refTime,
            List<double> refDegree, List<T_CN1D_RERPOT_RESULT_CS> timeResult, List<T_CN1D_RERPOT_RESULT_CS> degreeResult)
        {
            // Residuals use the reference case's final settlement when it exists, otherwise each
            // case's own. For example, a case reaching U = 90 at day 120, with settlement 0.45
            // then and a reference final of 0.5, adds the point (value, 0.45, 0.05, 120). Cases
            // without results, or that never reach the degree, are skipped, so a series can be
            // shorter than the case list.
            timeResult.Clear();
            degreeResult.Clear();
            T_P1DCS_CS refSet;
            T_PXPNT_CS refX;
            bool hasRef = CaseHistory(refAcasK, stlpK, out refSet, out refX);
            // Sorting by the group value makes every series ascend along the x axis.
            var cases = acasKeys.OrderBy(value).ToList();
            foreach (double u in refDegree)
            {
                var s = new T_CN1D_RERPOT_RESULT_CS { strLegend = string.Format(CultureInfo.InvariantCulture, "U = {0}%", u) };
                foreach (uint k in cases)
                {
                    T_P1DCS_CS set;
                    T_PXPNT_CS x;
                    if (!CaseHistory(k, stlpK, out set, out x)) continue;
                    double t = TimeAt(set.aTime, x.aCompac, u);
                    if (double.IsNaN(t)) continue;
                    double settle = Interp(set.aTime, x.aSettle, t);
                    s.aX.Add(value(k));
                    s.aSettleY.Add(settle);
                    s.aResSettleY.Add((hasRef ? Last(refX.aSettle) : Last(x.aSettle)) - settle);
                    s.aValueY.Add(t);
                }
                degreeResult.Add(s);
            }
            // In the day series, aValueY holds the degree at that day rather than a time.
            foreach (int day in refTime)
            {
                var s = new T_CN1D_RERPOT_RESULT_CS { strLegend = string.Format(CultureInfo.InvariantCulture, "T = {0} day", day) };
                foreach (uint k in cases)
                {
                    T_P1DCS_CS set;
                    T_PXPNT_CS x;
                    if (!CaseHistory(k, stlpK, out set, out x)) continue;
                    double settle = Interp(set.aTime, x.aSettle, day);
                    s.aX.Add(value(k));
                    s.aSettleY.Add(settle);
                    s.aResSettleY.Add((hasRef ? Last(refX.aSettle) : Last(x.aSettle)) - settle);
                    s.aValueY.Add(Interp(set.aTime, x.aCompac, day));
                }
                timeResult.Add(s);
            }
        }

        /// <summary>
        /// Scans the groups in table order and returns the value at the case's position in the
        /// first group that lists it with a matching value. With aAcasK {7, 9} and aValue {1.5,
        /// 2.0}, case 9 gives 2.0; a case in no group gives 0.
        /// </summary>
        private double GroupValue<T>(uint acasK, Func<T, List<uint>> cases, Func<T, List<double>> values) where T : class, new()
        {
            foreach (T g in Tbl<T>().Items.Select(p => p.Value))
            {
                int i = cases(g).IndexOf(acasK);
                if (i >= 0 && i < values(g).Count) return values(g)[i];
            }
            return 0;
        }

        /// <summary>
        /// Values come from the DPAC groups.
        /// </summary>
        public void GetCn1dDpacResultAnalysis(uint stlpK, List<uint> acasKeys, uint refAcasK, List<int> refTime, List<double> refDegree,
            List<T_CN1D_RERPOT_RESULT_CS> timeResult, List<T_CN1D_RERPOT_RESULT_CS> degreeResult) =>
            GroupAnalysis(stlpK, acasKeys, k => GroupValue<T_DPAC_CS>(k, g => g.aAcasK, g => g.aValue), refAcasK, refTime, refDegree, timeResult, degreeResult);

        /// <summary>
        /// Values come from the PLAC groups.
        /// </summary>
        public void GetCn1dPlacResultAnalysis(uint stlpK, List<uint> acasKeys, uint refAcasK, List<int> refTime, List<double> refDegree,
            List<T_CN1D_RERPOT_RESULT_CS> timeResult, List<T_CN1D_RERPOT_RESULT_CS> degreeResult) =>
            GroupAnalysis(stlpK, acasKeys, k => GroupValue<T_PLAC_CS>(k, g => g.aAcasK, g => g.aValue), refAcasK, refTime, refDegree, timeResult, degreeResult);

        /// <summary>
        /// An unknown case is labelled with its key digits.
        /// </summary>
        private string CaseName(uint acasK)
        {
            T_ACAS_CS acas = Tbl<T_ACAS_CS>().Get(acasK);
            return acas == null ? acasK.ToString() : acas.strName;
        }

        /// <summary>
        /// An unknown location is placed at X = 0.
        /// </summary>
        private double StlpX(uint stlpK)
        {
            T_STLP_CS s = Tbl<T_STLP_CS>().Get(stlpK);
            return s == null ? 0 : s.X;
        }

        /// <summary>Settlement history of each case at each location.</summary>
        public void GetCn1dTotalResultAnalysis(List<uint> acasKeys, List<uint> stlpKeys, List<T_CN1D_GRPRESULT_CS> result)
        {
            // Gives one series per case and location pair that has results. Take trims both the
            // times and the settlements to the shorter of the two lists.
            result.Clear();
            foreach (uint k in acasKeys)
                foreach (uint p in stlpKeys)
                {
                    T_P1DCS_CS set;
                    T_PXPNT_CS x;
                    if (!CaseHistory(k, p, out set, out x)) continue;
                    var s = new T_CN1D_GRPRESULT_CS { strLegend = string.Format(CultureInfo.InvariantCulture, "{0} : X = {1}", CaseName(k), StlpX(p)) };
                    s.aX.AddRange(set.aTime.Take(x.aSettle.Count));
                    s.aY.AddRange(x.aSettle.Take(set.aTime.Count));
                    result.Add(s);
                }
        }

        /// <summary>Per case, over the locations (by X): settlement, residual settlement and degree at day <paramref name="day"/>.</summary>
        public void GetCn1dTotalResultAnalysisByPXpnt(List<uint> acasKeys, List<uint> stlpKeys, int day,
            List<T_CN1D_GRPRESULT_CS> settle, List<T_CN1D_GRPRESULT_CS> resSettle, List<T_CN1D_GRPRESULT_CS> degree)
        {
            // Locations are sorted by X, and each point is (location, day, X as the x value).
            TotalSeries(acasKeys, stlpKeys.OrderBy(StlpX).Select(p => Tuple.Create(p, (double)day, StlpX(p))).ToList(), settle, resSettle, degree);
        }

        /// <summary>Per case, at location <paramref name="stlpK"/>: settlement, residual settlement and degree at each reference day.</summary>
        public void GetCn1dTotalResultAnalysisByTime(List<uint> acasKeys, List<int> days, uint stlpK,
            List<T_CN1D_GRPRESULT_CS> settle, List<T_CN1D_GRPRESULT_CS> resSettle, List<T_CN1D_GRPRESULT_CS> degree)
        {
            // The location is fixed and the day itself is the x value.
            TotalSeries(acasKeys, days.Select(d => Tuple.Create(stlpK, (double)d, (double)d)).ToList(), settle, resSettle, degree);
        }

        /// <summary>One series per case in each list, a point per (location, day, x) given.</summary>
        private void TotalSeries(List<uint> acasKeys, List<Tuple<uint, double, double>> points,
            List<T_CN1D_GRPRESULT_CS> settle, List<T_CN1D_GRPRESULT_CS> resSettle, List<T_CN1D_GRPRESULT_CS> degree)
        {
            // Every case gets a series in all three lists, even an empty one, so the lists stay
            // parallel by case. Residuals here always use the case's own final settlement.
            settle.Clear();
            resSettle.Clear();
            degree.Clear();
            foreach (uint k in acasKeys)
            {
                var s = new T_CN1D_GRPRESULT_CS { strLegend = CaseName(k) };
                var r = new T_CN1D_GRPRESULT_CS { strLegend = CaseName(k) };
                var d = new T_CN1D_GRPRESULT_CS { strLegend = CaseName(k) };
                foreach (var p in points)
                {
                    T_P1DCS_CS set;
                    T_PXPNT_CS x;
                    if (!CaseHistory(k, p.Item1, out set, out x)) continue;
                    double v = Interp(set.aTime, x.aSettle, p.Item2);
                    s.aX.Add(p.Item3);
                    s.aY.Add(v);
                    r.aX.Add(p.Item3);
                    r.aY.Add(Last(x.aSettle) - v);
                    d.aX.Add(p.Item3);
                    d.aY.Add(Interp(set.aTime, x.aCompac, p.Item2));
                }
                settle.Add(s);
                resSettle.Add(r);
                degree.Add(d);
            }
        }

        #endregion
    }
}
