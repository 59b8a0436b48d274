/*
 * Answers look-ups about analysis cases. It reads a case's slope-stability controls, which are
 * stored under the case key, and names analysis types. It also maps an analysis type to the
 * analysis actually run and its flags. Drain-spacing (DPAC) and preloading (PLAC) groups each have
 * a name, a reference case, and parallel lists of cases and values. The list methods clear the
 * caller's lists before filling them and return the count.
 */
using System.Collections.Generic;
using System.Linq;

namespace gdbAdapter
{
    /// <summary>Analysis cases, their controls and the drain spacing / preloading groups, called by GTS2D_post.</summary>
    public partial class CStagAdapter
    {
        public uint GetAcasKey(string name) => Tbl<T_ACAS_CS>().FindByName(name);

        public bool GetActlSnew(uint acasK, T_ACTL_SNEW_CS data) => Tbl<T_ACTL_SNEW_CS>().Get(acasK, data);

        /// <summary>Slope stability controls of an analysis case (stored under its key); false when it has none.</summary>
        public bool GetActlSlem(uint acasK, T_ACTL_SLEM_CS slem, T_ACTL_SOPT_CS sopt, T_ACTL_SSTC_CS sstc)
        {
            // The option and stability tables are read even when the slope controls are missing,
            // but only the slope table's result is returned.
            bool found = Tbl<T_ACTL_SLEM_CS>().Get(acasK, slem);
            Tbl<T_ACTL_SOPT_CS>().Get(acasK, sopt);
            Tbl<T_ACTL_SSTC_CS>().Get(acasK, sstc);
            return found;
        }

        /// <summary>Name of an analysis type (EN_ANALYSIS_TYPE).</summary>
        public static string GetAcasType(int analysisType)
        {
            switch ((EN_ANALYSIS_TYPE)analysisType)
            {
                case EN_ANALYSIS_TYPE.EN_STATIC: return "Static";
                case EN_ANALYSIS_TYPE.EN_STAGE_CONST: return "Construction Stage";
                case EN_ANALYSIS_TYPE.EN_CN1D: return "1D Consolidation";
                case EN_ANALYSIS_TYPE.CN3D: return "Consolidation";
                case EN_ANALYSIS_TYPE.EQUIVALENT_LINEAR: return "Equivalent Linear";
                case EN_ANALYSIS_TYPE.EN_SLOPE: return "Slope Stability";
                case EN_ANALYSIS_TYPE.EN_SEEPAGE: return "Seepage";
                case EN_ANALYSIS_TYPE.EN_DYNAMIC: return "Dynamic";
                // Values outside the enum come back as their number, e.g. 42 gives "42".
                default: return analysisType.ToString();
            }
        }

        /// <summary>
        /// Analysis actually run for an analysis type: EN_CN1D and EN_STAGE_CONST run a 1D consolidation
        /// (EN_ACTUAL_ANALYSIS_TYPE.EN_CN1D), CN3D and EQUIVALENT_LINEAR a consolidation with settlement
        /// (EN_ANAL_TEXT.ANAL_CN3D); <paramref name="assumption"/> 1 for a staged / equivalent run and
        /// <paramref name="timeDependent"/> 1 for a time-dependent one. False for other types.
        /// </summary>
        public bool Convert2ActlTypeByAcasType(int analysisType, ref uint actual, ref uint assumption, ref uint timeDependent)
        {
            switch ((EN_ANALYSIS_TYPE)analysisType)
            {
                case EN_ANALYSIS_TYPE.EN_CN1D:
                case EN_ANALYSIS_TYPE.EN_STAGE_CONST:
                    actual = (uint)EN_ACTUAL_ANALYSIS_TYPE.EN_CN1D;
                    break;
                case EN_ANALYSIS_TYPE.CN3D:
                case EN_ANALYSIS_TYPE.EQUIVALENT_LINEAR:
                    actual = (uint)EN_ANAL_TEXT.ANAL_CN3D;
                    break;
                default:
                    // Types other than the four above return false and leave actual, assumption
                    // and timeDependent unchanged.
                    return false;
            }
            EN_ANALYSIS_TYPE t = (EN_ANALYSIS_TYPE)analysisType;
            // Worked cases: EN_STAGE_CONST gives EN_CN1D with assumption 1 and timeDependent 1;
            // EQUIVALENT_LINEAR gives ANAL_CN3D, 1, 0; CN3D gives ANAL_CN3D, 0, 1; EN_CN1D gives
            // EN_CN1D, 0, 1.
            assumption = t == EN_ANALYSIS_TYPE.EN_STAGE_CONST || t == EN_ANALYSIS_TYPE.EQUIVALENT_LINEAR ? 1u : 0u;
            timeDependent = t == EN_ANALYSIS_TYPE.EQUIVALENT_LINEAR ? 0u : 1u;
            return true;
        }

        public int GetDpacRefNameList(List<string> names) => GroupNames<T_DPAC_CS>(g => g.strName, names);
        /// <summary>
        /// When Get yields null for the looked-up key, such as for an unknown name, the result is
        /// 0.
        /// </summary>
        public uint GetDpacRefAcasKey(string name) => Tbl<T_DPAC_CS>().Get(Tbl<T_DPAC_CS>().FindByName(name))?.RefAcasK ?? 0;
        public int GetDpacLinkedAcasKeyList(string name, List<uint> acasKeys, List<double> values) =>
            GroupCases(Tbl<T_DPAC_CS>().Get(Tbl<T_DPAC_CS>().FindByName(name)), g => g.aAcasK, g => g.aValue, acasKeys, values);
        /// <summary>
        /// True when any drain-spacing group lists the case; the PLAC version below works the same
        /// way.
        /// </summary>
        public bool isDpacAcas(uint acasK) => Tbl<T_DPAC_CS>().Items.Any(p => p.Value.aAcasK.Contains(acasK));

        public int GetPlacRefNameList(List<string> names) => GroupNames<T_PLAC_CS>(g => g.strName, names);
        public uint GetPlacRefAcasKey(string name) => Tbl<T_PLAC_CS>().Get(Tbl<T_PLAC_CS>().FindByName(name))?.RefAcasK ?? 0;
        public int GetPlacLinkedAcasKeyList(string name, List<uint> acasKeys, List<double> values) =>
            GroupCases(Tbl<T_PLAC_CS>().Get(Tbl<T_PLAC_CS>().FindByName(name)), g => g.aAcasK, g => g.aValue, acasKeys, values);
        public bool isPlacAcas(uint acasK) => Tbl<T_PLAC_CS>().Items.Any(p => p.Value.aAcasK.Contains(acasK));

        private int GroupNames<T>(System.Func<T, string> name, List<string> names) where T : class, new()
        {
            names.Clear();
            // Names come in the table's Items order, and duplicates are kept.
            names.AddRange(Tbl<T>().Items.Select(p => name(p.Value)));
            return names.Count;
        }

        /// <summary>The group's cases with their values (drain spacing, preload height).</summary>
        private static int GroupCases<T>(T group, System.Func<T, List<uint>> cases, System.Func<T, List<double>> values, List<uint> acasKeys, List<double> acasValues)
        {
            acasKeys.Clear();
            acasValues.Clear();
            // A null group leaves both lists empty and returns 0.
            if (group == null) return 0;
            for (int i = 0; i < cases(group).Count; i++)
            {
                acasKeys.Add(cases(group)[i]);
                // Values pair with cases by index. A short value list is padded with 0, and extra
                // values are ignored. For example, cases [4,7,9] with values [1.5,2.0] give
                // (4,1.5), (7,2.0), (9,0).
                acasValues.Add(i < values(group).Count ? values(group)[i] : 0);
            }
            return acasKeys.Count;
        }
    }
}
