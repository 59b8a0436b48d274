using System;
using System.Collections.Generic;
using System.Linq;

namespace gdbAdapter
{
    /// <summary>
    /// Result sets, steps and step results called by GTS2D_post, with what the database computes from
    /// them: extraction over steps, minimum/maximum over all entities, user formulas on results and flow
    /// quantities. A result value is read at a position: 0 for a node; for an element the slot the extraction
    /// dialog numbers (2D element: 0 centre, then its nodes; 1D element: its nodes), slot 0 when the result
    /// has one value per entity.
    /// </summary>
    public partial class CPostAdapter
    {
        /// <summary>Component of the nodal seepage flow quantity (what the flow quantity dialog sums).</summary>
        public const uint CompSeepNodeFlow = 10071;
        /// <summary>Components of the element seepage velocity, X and Z (flow across a line, flow paths).</summary>
        public const uint CompSeepVelocityX = 10081;
        public const uint CompSeepVelocityZ = 10083;
        /// <summary>Components made by MakeResultCalculation are numbered from here.</summary>
        public const uint CompCalcFirst = 900001;

        #region result sets and steps

        public bool GetPOsif(uint key, T_POSIF_CS data) => Tbl<T_POSIF_CS>().Get(key, data);
        public int GetPOsifKeyList(out uint[] keys) => Tbl<T_POSIF_CS>().KeyList(out keys);
        public bool GetPLsif(uint key, T_PLSIF_CS data) => Tbl<T_PLSIF_CS>().Get(key, data);
        public bool GetPVtif(uint key, T_PVTIF_CS data) => Tbl<T_PVTIF_CS>().Get(key, data);

        public int GetPLsifKeyListByPOsifK(uint posifK, out uint[] keys)
        {
            keys = Tbl<T_PLSIF_CS>().Items.Where(p => p.Value.POsifK == posifK).Select(p => p.Key).ToArray();
            return keys.Length;
        }

        /// <summary>Results of a step; <paramref name="bAll"/> false leaves out those not shown (bShow).</summary>
        public int GetPVtifKeyListByPLsifK(uint plsifK, bool bAll, out uint[] keys)
        {
            keys = Tbl<T_PVTIF_CS>().Items.Where(p => p.Value.nLsifK == plsifK && (bAll || p.Value.bShow)).Select(p => p.Key).ToArray();
            return keys.Length;
        }

        public int GetPVtifKeyListByPLsifKAndResultGroup(uint plsifK, bool bAll, uint resultGroup, out uint[] keys)
        {
            keys = Tbl<T_PVTIF_CS>().Items.Where(p => p.Value.nLsifK == plsifK && (bAll || p.Value.bShow) && p.Value.nResultGroup == resultGroup)
                .Select(p => p.Key).ToArray();
            return keys.Length;
        }

        public bool GetAcasKByPOsifK(uint posifK, ref uint acasK)
        {
            T_POSIF_CS posif = Tbl<T_POSIF_CS>().Get(posifK);
            if (posif == null) return false;
            acasK = posif.nAcasK;
            return true;
        }

        public bool GetCompNameByPVtifK(uint pvtifK, ref string name)
        {
            T_PVTIF_CS pv = Tbl<T_PVTIF_CS>().Get(pvtifK);
            if (pv == null) return false;
            name = pv.strName;
            return true;
        }

        public bool GetEntityTypeByPVtifK(uint pvtifK, out int type)
        {
            T_PVTIF_CS pv = Tbl<T_PVTIF_CS>().Get(pvtifK);
            type = pv == null ? 0 : pv.nEntityType;
            return pv != null;
        }

        private T_PVTIF_CS FirstPVtif(Func<T_PVTIF_CS, bool> match) => Tbl<T_PVTIF_CS>().Items.Select(p => p.Value).FirstOrDefault(match);

        public bool GetEntityTypeByResultGroup(uint resultGroup, out int type)
        {
            T_PVTIF_CS pv = FirstPVtif(v => v.nResultGroup == resultGroup);
            type = pv == null ? 0 : pv.nEntityType;
            return pv != null;
        }

        /// <summary>Entity type of the results of component <paramref name="compID"/>; 0 when there are none.</summary>
        public int GetEntityTypeByResultComponent(int compID)
        {
            T_PVTIF_CS pv = FirstPVtif(v => v.nCompID == (uint)compID);
            return pv == null ? 0 : pv.nEntityType;
        }

        public bool GetResultGroupName(uint resultGroup, ref string name)
        {
            T_PVTIF_CS pv = FirstPVtif(v => v.nResultGroup == resultGroup);
            if (pv == null) return false;
            name = pv.strGroupName.Length > 0 ? pv.strGroupName : ((UPFResultGroup)resultGroup).ToString();
            return true;
        }

        /// <summary>Unit type of the results of a component; a known component (UPFOutputComp) without results has none (0).</summary>
        public bool GetUnitType(uint compID, ref int unitType)
        {
            T_PVTIF_CS pv = FirstPVtif(v => v.nCompID == compID);
            if (pv == null) return Enum.IsDefined(typeof(UPFOutputComp), (int)compID);
            unitType = pv.nUnitType;
            return true;
        }

        public bool IsResultCalculationComp(uint compID) =>
            FirstPVtif(v => v.nCompID == compID && v.nResultGroup == (uint)UPFResultGroup.UPF_RESULT_GROUP_CALCULATION) != null;

        /// <summary>True when the analysis case has a result set.</summary>
        public bool IsResultEnable(uint acasK) => Tbl<T_POSIF_CS>().Items.Any(p => p.Value.nAcasK == acasK);

        public bool ExistResultFile(uint acasK) => IsResultEnable(acasK);

        /// <summary>Analysis cases that have a result set, in key order.</summary>
        public int GetEnableResultAcasK(out uint[] acasKeys)
        {
            acasKeys = Tbl<T_POSIF_CS>().Items.Select(p => p.Value.nAcasK).Where(k => Tbl<T_ACAS_CS>().Exist(k)).Distinct().OrderBy(k => k).ToArray();
            return acasKeys.Length;
        }

        #endregion

        #region extraction over steps

        /// <summary>Value of <paramref name="entity"/> at slot <paramref name="pos"/>; false when the result has no such entity.</summary>
        private static bool ValueAt(T_PVTIF_CS pv, int index, int pos, out double v)
        {
            int n = Math.Max(1, pv.nPosCount);
            int i = index * n + (pos >= 0 && pos < n ? pos : 0);
            v = i < pv.aValue.Count ? pv.aValue[i] : double.NaN;
            return i < pv.aValue.Count;
        }

        private static bool ValueOf(T_PVTIF_CS pv, uint entity, int pos, out double v)
        {
            int index = pv.aEntityK.IndexOf(entity);
            v = double.NaN;
            return index >= 0 && ValueAt(pv, index, pos, out v);
        }

        /// <summary>
        /// The components the steps of a result set have, each once in the order met: its id, the first result
        /// of it (the only one for a calculated component) and its name; returns the count.
        /// </summary>
        public int GetExtractResultTypeByPOsif(uint posifK, List<uint> compKeys, List<uint> pvtifKeys, List<string> names)
        {
            compKeys.Clear();
            pvtifKeys.Clear();
            names.Clear();
            uint[] steps;
            GetPLsifKeyListByPOsifK(posifK, out steps);
            foreach (var p in Tbl<T_PVTIF_CS>().Items.Where(p => steps.Contains(p.Value.nLsifK)))
            {
                if (compKeys.Contains(p.Value.nCompID)) continue;
                compKeys.Add(p.Value.nCompID);
                pvtifKeys.Add(p.Key);
                names.Add(p.Value.strName);
            }
            return compKeys.Count;
        }

        /// <summary>The results of component <paramref name="compID"/> at each step of a result set, named "step:component".</summary>
        public int GetExtractPVtifKeyListByPOsifResultType(uint posifK, uint compID, List<uint> pvtifKeys, List<string> names)
        {
            pvtifKeys.Clear();
            names.Clear();
            uint[] steps;
            GetPLsifKeyListByPOsifK(posifK, out steps);
            var step = new T_PLSIF_CS();
            foreach (uint s in steps)
            {
                GetPLsif(s, step);
                foreach (var p in Tbl<T_PVTIF_CS>().Items.Where(p => p.Value.nLsifK == s && p.Value.nCompID == compID))
                {
                    pvtifKeys.Add(p.Key);
                    names.Add(string.Format("{0}:{1}", step.strName, p.Value.strName));
                }
            }
            return pvtifKeys.Count;
        }

        /// <summary>
        /// The values of the entities <paramref name="entities"/> (in that order, NaN for one the result lacks)
        /// at slot <paramref name="pos"/>; returns how many were found.
        /// </summary>
        public int GetExtractResultBySelectedEntityListByPVtifK(uint pvtifK, int pos, List<uint> entities, List<double> values)
        {
            values.Clear();
            T_PVTIF_CS pv = Tbl<T_PVTIF_CS>().Get(pvtifK);
            if (pv == null) return 0;
            int found = 0;
            foreach (uint e in entities)
            {
                double v;
                if (ValueOf(pv, e, pos, out v)) found++;
                values.Add(v);
            }
            return found;
        }

        /// <summary>
        /// Over all entities of a result at slot <paramref name="pos"/>: the maximum (<paramref name="mode"/> 0),
        /// minimum (1) or largest absolute value (2), with its entity and that entity's index.
        /// </summary>
        public bool GetExtractResultByMinMaxAllByPVtifK(uint pvtifK, int mode, int pos, ref double value, ref uint entity, ref int index)
        {
            T_PVTIF_CS pv = Tbl<T_PVTIF_CS>().Get(pvtifK);
            if (pv == null) return false;
            bool any = false;
            for (int i = 0; i < pv.aEntityK.Count; i++)
            {
                double v;
                if (!ValueAt(pv, i, pos, out v) || double.IsNaN(v)) continue;
                bool better = !any || (mode == 0 ? v > value : mode == 1 ? v < value : Math.Abs(v) > Math.Abs(value));
                if (!better) continue;
                value = v;
                entity = pv.aEntityK[i];
                index = i;
                any = true;
            }
            return any;
        }

        /// <summary>Smallest and largest value of all the results <paramref name="pvtifKeys"/>.</summary>
        public bool GetMinMax(List<uint> pvtifKeys, ref double min, ref double max)
        {
            var all = pvtifKeys.Select(k => Tbl<T_PVTIF_CS>().Get(k)).Where(p => p != null).SelectMany(p => p.aValue).Where(v => !double.IsNaN(v)).ToList();
            if (all.Count == 0) return false;
            min = all.Min();
            max = all.Max();
            return true;
        }

        #endregion

        #region result calculation

        /// <summary>Checks an expression over the symbols <paramref name="vars"/> and splits it into tokens.</summary>
        public bool ParseExpression(string expr, Dictionary<string, uint> vars, List<RescToken> tokens, ref RescToken.ErrorCode err, ref int errPos, ref int errLen) =>
            RescToken.Parse(expr, vars == null ? null : vars.Keys, tokens, ref err, ref errPos, ref errLen);

        /// <summary>
        /// Evaluates the user's formula on stored results and stores the outcome as a calculated result (result
        /// group UPF_RESULT_GROUP_CALCULATION) named strCreateSet, in the step of the first symbol. Each symbol
        /// stands for a result (PVtif key), or in group mode for a step whose results of group nResultGroup
        /// are taken component by component (one calculated result per component). Values are computed for the
        /// entities all symbols have. A result of the same name in that step is replaced. False when the
        /// expression does not parse, a symbol is missing or nothing could be computed.
        /// </summary>
        public bool MakeResultCalculation(RESC_ITEM_CS item)
        {
            if (item == null || item.dicSymbol.Count == 0) return false;
            var tokens = new List<RescToken>();
            RescToken.ErrorCode err = RescToken.ErrorCode.kEC_None;
            int pos = 0, len = 0;
            if (!RescToken.Parse(item.strExpression, item.dicSymbol.Keys, tokens, ref err, ref pos, ref len)) return false;
            string name = string.IsNullOrWhiteSpace(item.strCreateSet) ? "Calculation" : item.strCreateSet.Trim();

            if (!item.isGroup)
            {
                var symbols = new Dictionary<string, T_PVTIF_CS>();
                foreach (var s in item.dicSymbol)
                {
                    T_PVTIF_CS pv = Tbl<T_PVTIF_CS>().Get(s.Value);
                    if (pv == null) return false;
                    symbols[s.Key] = pv;
                }
                return StoreCalculation(tokens, symbols, name, item) != 0;
            }

            var steps = item.dicSymbol.ToDictionary(s => s.Key, s => s.Value);
            if (steps.Values.Any(k => !Tbl<T_PLSIF_CS>().Exist(k))) return false;
            uint firstStep = steps.Values.First();
            bool made = false;
            foreach (var comp in Tbl<T_PVTIF_CS>().Items.Select(p => p.Value)
                .Where(v => v.nLsifK == firstStep && v.nResultGroup == item.nResultGroup).ToList())
            {
                var symbols = new Dictionary<string, T_PVTIF_CS>();
                foreach (var s in steps)
                {
                    T_PVTIF_CS pv = FirstPVtif(v => v.nLsifK == s.Value && v.nCompID == comp.nCompID);
                    if (pv == null) break;
                    symbols[s.Key] = pv;
                }
                if (symbols.Count == steps.Count && StoreCalculation(tokens, symbols, name + ":" + comp.strName, item) != 0)
                    made = true;
            }
            return made;
        }

        private uint StoreCalculation(List<RescToken> tokens, Dictionary<string, T_PVTIF_CS> symbols, string name, RESC_ITEM_CS item)
        {
            T_PVTIF_CS first = symbols.Values.First();
            int nPos = symbols.Values.Min(v => Math.Max(1, v.nPosCount));
            var result = new T_PVTIF_CS
            {
                nLsifK = first.nLsifK,
                nResultGroup = (uint)UPFResultGroup.UPF_RESULT_GROUP_CALCULATION,
                strName = name,
                strGroupName = "Calculation",
                nEntityType = first.nEntityType,
                nPosCount = nPos,
                strExpression = item.strExpression,
                strDescription = item.strDescription,
            };
            foreach (uint e in first.aEntityK)
            {
                var index = symbols.ToDictionary(s => s.Key, s => s.Value.aEntityK.IndexOf(e));
                if (index.Values.Any(i => i < 0)) continue;
                result.aEntityK.Add(e);
                for (int p = 0; p < nPos; p++)
                    result.aValue.Add(RescToken.Evaluate(tokens, s =>
                    {
                        double v;
                        ValueAt(symbols[s], index[s], p, out v);
                        return v;
                    }));
            }
            if (result.aEntityK.Count == 0) return 0;

            var table = Tbl<T_PVTIF_CS>();
            uint old = table.Items.Where(p => p.Value.nLsifK == result.nLsifK && p.Value.strName == name
                && p.Value.nResultGroup == result.nResultGroup).Select(p => p.Key).FirstOrDefault();
            if (old != 0)
            {
                result.nCompID = table.Get(old).nCompID;
                return table.Modify(old, result) ? old : 0;
            }
            uint maxComp = table.Items.Select(p => p.Value.nCompID).DefaultIfEmpty(0u).Max();
            result.nCompID = Math.Max(CompCalcFirst, maxComp + 1);
            return table.Add(result);
        }

        #endregion

        #region flow quantity

        public bool AddFlowQ(T_FLOWQ_CS data) =>
            data != null && !string.IsNullOrEmpty(data.strName) && Tbl<T_FLOWQ_CS>().FindByName(data.strName) == 0 && Tbl<T_FLOWQ_CS>().Add(data) != 0;

        /// <summary>Replaces the definition named <paramref name="name"/>; the new name must not belong to another one.</summary>
        public bool ModFlowQ(string name, T_FLOWQ_CS data)
        {
            uint key = Tbl<T_FLOWQ_CS>().FindByName(name);
            if (key == 0 || data == null || string.IsNullOrEmpty(data.strName)) return false;
            uint other = Tbl<T_FLOWQ_CS>().FindByName(data.strName);
            return (other == 0 || other == key) && Tbl<T_FLOWQ_CS>().Modify(key, data);
        }

        public bool DelFlowQ(string name)
        {
            uint key = Tbl<T_FLOWQ_CS>().FindByName(name);
            return key != 0 && Tbl<T_FLOWQ_CS>().Del(key);
        }

        public bool GetFlowQ(uint key, T_FLOWQ_CS data) => Tbl<T_FLOWQ_CS>().Get(key, data);
        public uint GetKeyFlowQ(string name) => Tbl<T_FLOWQ_CS>().FindByName(name);
        public int GetKeyListFlowQ(out uint[] keys) => Tbl<T_FLOWQ_CS>().KeyList(out keys);

        public bool GetNameFlowQ(uint key, ref string name)
        {
            T_FLOWQ_CS q = Tbl<T_FLOWQ_CS>().Get(key);
            if (q == null) return false;
            name = q.strName;
            return true;
        }

        /// <summary>Element seepage velocity (X, Z) of a step, by element; null when the step has none.</summary>
        internal Dictionary<uint, double[]> SeepVelocity(uint plsifK)
        {
            T_PVTIF_CS vx = FirstPVtif(v => v.nLsifK == plsifK && v.nCompID == CompSeepVelocityX);
            T_PVTIF_CS vz = FirstPVtif(v => v.nLsifK == plsifK && v.nCompID == CompSeepVelocityZ);
            if (vx == null || vz == null) return null;
            var field = new Dictionary<uint, double[]>();
            for (int i = 0; i < vx.aEntityK.Count; i++)
            {
                double x, z;
                ValueAt(vx, i, 0, out x);
                if (ValueOf(vz, vx.aEntityK[i], 0, out z)) field[vx.aEntityK[i]] = new[] { x, z };
            }
            return field;
        }

        /// <summary>
        /// Flow across the line from (x1, z1) to (x2, z2) at step <paramref name="plsifK"/>, per unit thickness:
        /// the sum over the elements the line crosses of the element velocity times the length inside the
        /// element, projected on the line's normal to the right of the direction point 1 to point 2.
        /// </summary>
        public bool GetFlowArbitraryValue(uint plsifK, double x1, double z1, double x2, double z2, ref double flow)
        {
            Dictionary<uint, double[]> v = SeepVelocity(plsifK);
            double len = Math.Sqrt((x2 - x1) * (x2 - x1) + (z2 - z1) * (z2 - z1));
            if (v == null || len == 0) return false;
            double nx = (z2 - z1) / len, nz = -(x2 - x1) / len;
            flow = 0;
            foreach (MeshField.Cell c in new MeshField(Doc).Cells)
            {
                double[] vel;
                if (!v.TryGetValue(c.ElemK, out vel)) continue;
                double inside = MeshField.LengthInside(c, x1, z1, x2, z2);
                flow += (vel[0] * nx + vel[1] * nz) * inside;
            }
            return true;
        }

        #endregion
    }
}
