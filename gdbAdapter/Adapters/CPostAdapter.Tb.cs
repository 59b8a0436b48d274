/*
 * Reads stored post-processing results for the entities, steps and result sets a caller names,
 * filling caller-supplied lists rather than returning new ones. ResultsOf does the work for every
 * typed getter: it indexes one table by entity at the asked step, then walks the requested keys
 * and adds each hit to two parallel output lists. Getters sharing a name are told apart only by
 * the record type of their last list. Eigen modes are gathered per result set through its steps,
 * vector results are cut from one flat value array into per-entity blocks, and the solver code
 * comes from a document setting.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace gdbAdapter
{
    /// <summary>
    /// Stored results read by the result tables of GarbeRex: for a step, the result record of each
    /// node or element asked for (in the order asked, those that have one), and eigen modes.
    /// </summary>
    public partial class CPostAdapter
    {
        /// <summary>
        /// The records of <typeparamref name="T"/> at step <paramref name="plsifK"/> of the entities
        /// <paramref name="entityKeys"/>: <paramref name="foundKeys"/>[i] is the entity of <paramref name="found"/>[i].
        /// Returns how many were found.
        /// </summary>
        private int ResultsOf<T>(uint plsifK, IEnumerable<uint> entityKeys, List<uint> foundKeys, List<T> found) where T : PostEntityResult, new()
        {
            // Both output lists are emptied first, so an early return or a request with no hits
            // still leaves them empty and consistent with the returned 0.
            foundKeys.Clear();
            found.Clear();
            // A null request gives 0, with the lists already cleared.
            if (entityKeys == null) return 0;
            // Index built in one pass over the whole table, whatever the number of keys asked, so
            // each requested key is then a dictionary lookup instead of a scan.
            var atStep = new Dictionary<uint, T>();
            // The ContainsKey test keeps the first record met for an entity at this step; any
            // later record for the same entity and step is ignored, so the result depends on the
            // table's enumeration order when such duplicates exist.
            foreach (var p in Tbl<T>().Items)
                if (p.Value.nLsifK == plsifK && !atStep.ContainsKey(p.Value.EntityK)) atStep[p.Value.EntityK] = p.Value;
            // Distinct makes a repeated key produce one entry: asking for {5, 3, 5} yields at most
            // two results, for 5 and for 3.
            foreach (uint e in entityKeys.Distinct())
            {
                T r;
                // An entity with no record at this step is skipped, so the output can be shorter
                // than the request; foundKeys says which entities the records belong to.
                if (!atStep.TryGetValue(e, out r)) continue;
                // The key and its record are added together, which keeps foundKeys[i] and found[i]
                // aligned.
                foundKeys.Add(e);
                // The record added is what RecordCopy.Clone returns for the stored one.
                found.Add(RecordCopy.Clone(r));
            }
            // Equals foundKeys.Count as well, since every hit adds to both lists.
            return found.Count;
        }

        /// <summary>
        /// Each of these getters fixes T to one record type and passes its arguments straight
        /// through; they differ only in the table read.
        /// </summary>
        public int GetAcclByEntityK(uint plsifK, IEnumerable<uint> entityKeys, List<uint> foundKeys, List<T_ACCL_CS> found) => ResultsOf(plsifK, entityKeys, foundKeys, found);
        public int GetBeamForcByEntityK(uint plsifK, IEnumerable<uint> entityKeys, List<uint> foundKeys, List<T_BEAM_FORC_CS> found) => ResultsOf(plsifK, entityKeys, foundKeys, found);
        public int GetBeamStrsByEntityK(uint plsifK, IEnumerable<uint> entityKeys, List<uint> foundKeys, List<T_BEAM_STRS_CS> found) => ResultsOf(plsifK, entityKeys, foundKeys, found);
        public int GetDispByEntityK(uint plsifK, IEnumerable<uint> entityKeys, List<uint> foundKeys, List<T_DISP_CS> found) => ResultsOf(plsifK, entityKeys, foundKeys, found);
        public int GetEg1dByEntityK(uint plsifK, IEnumerable<uint> entityKeys, List<uint> foundKeys, List<T_EG1D_CS> found) => ResultsOf(plsifK, entityKeys, foundKeys, found);
        public int GetEgvcByEntityK(uint plsifK, IEnumerable<uint> entityKeys, List<uint> foundKeys, List<T_EGVC_CS> found) => ResultsOf(plsifK, entityKeys, foundKeys, found);
        public int GetEintf0dByEntityK(uint plsifK, IEnumerable<uint> entityKeys, List<uint> foundKeys, List<T_EINTF0D_CS> found) => ResultsOf(plsifK, entityKeys, foundKeys, found);
        public int GetEintf1dByEntityK(uint plsifK, IEnumerable<uint> entityKeys, List<uint> foundKeys, List<T_EINTF1D_CS> found) => ResultsOf(plsifK, entityKeys, foundKeys, found);
        public int GetElnkSepgByEntityK(uint plsifK, IEnumerable<uint> entityKeys, List<uint> foundKeys, List<T_ELNK_SEPG_CS> found) => ResultsOf(plsifK, entityKeys, foundKeys, found);
        public int GetEtrsByEntityK(uint plsifK, IEnumerable<uint> entityKeys, List<uint> foundKeys, List<T_ETRS_CS> found) => ResultsOf(plsifK, entityKeys, foundKeys, found);
        public int GetFlipCtgsByEntityK(uint plsifK, IEnumerable<uint> entityKeys, List<uint> foundKeys, List<T_FLIP_CTGS_CS> found) => ResultsOf(plsifK, entityKeys, foundKeys, found);
        public int GetFlipHpresByEntityK(uint plsifK, IEnumerable<uint> entityKeys, List<uint> foundKeys, List<T_FLIP_HPRES_CS> found) => ResultsOf(plsifK, entityKeys, foundKeys, found);
        public int GetFlipStrnBeamByEntityK(uint plsifK, IEnumerable<uint> entityKeys, List<uint> foundKeys, List<T_FLIP_STRN_BEAM_CS> found) => ResultsOf(plsifK, entityKeys, foundKeys, found);
        public int GetFlipStrnJoinByEntityK(uint plsifK, IEnumerable<uint> entityKeys, List<uint> foundKeys, List<T_FLIP_STRN_JOIN_CS> found) => ResultsOf(plsifK, entityKeys, foundKeys, found);
        public int GetFlipStrnLsprByEntityK(uint plsifK, IEnumerable<uint> entityKeys, List<uint> foundKeys, List<T_FLIP_STRN_LSPR_CS> found) => ResultsOf(plsifK, entityKeys, foundKeys, found);
        public int GetFlipStrnMsprByEntityK(uint plsifK, IEnumerable<uint> entityKeys, List<uint> foundKeys, List<T_FLIP_STRN_MSPR_CTGS_CS> found) => ResultsOf(plsifK, entityKeys, foundKeys, found);
        public int GetFlipStrnNLsprByEntityK(uint plsifK, IEnumerable<uint> entityKeys, List<uint> foundKeys, List<T_FLIP_STRN_NLSPR_CS> found) => ResultsOf(plsifK, entityKeys, foundKeys, found);
        public int GetFlipStrnPileByEntityK(uint plsifK, IEnumerable<uint> entityKeys, List<uint> foundKeys, List<T_FLIP_STRN_PILE_CS> found) => ResultsOf(plsifK, entityKeys, foundKeys, found);
        public int GetFlipStrnPlanByEntityK(uint plsifK, IEnumerable<uint> entityKeys, List<uint> foundKeys, List<T_FLIP_STRN_PLAN_CS> found) => ResultsOf(plsifK, entityKeys, foundKeys, found);
        public int GetFlipStrsBeamByEntityK(uint plsifK, IEnumerable<uint> entityKeys, List<uint> foundKeys, List<T_FLIP_STRS_BEAM_CS> found) => ResultsOf(plsifK, entityKeys, foundKeys, found);
        public int GetFlipStrsJoinByEntityK(uint plsifK, IEnumerable<uint> entityKeys, List<uint> foundKeys, List<T_FLIP_STRS_JOIN_CS> found) => ResultsOf(plsifK, entityKeys, foundKeys, found);
        public int GetFlipStrsLsprByEntityK(uint plsifK, IEnumerable<uint> entityKeys, List<uint> foundKeys, List<T_FLIP_STRS_LSPR_CS> found) => ResultsOf(plsifK, entityKeys, foundKeys, found);
        public int GetFlipStrsMsprByEntityK(uint plsifK, IEnumerable<uint> entityKeys, List<uint> foundKeys, List<T_FLIP_STRS_MSPR_CTGS_CS> found) => ResultsOf(plsifK, entityKeys, foundKeys, found);
        public int GetFlipStrsNLsprByEntityK(uint plsifK, IEnumerable<uint> entityKeys, List<uint> foundKeys, List<T_FLIP_STRS_NLSPR_CS> found) => ResultsOf(plsifK, entityKeys, foundKeys, found);
        public int GetFlipStrsPileByEntityK(uint plsifK, IEnumerable<uint> entityKeys, List<uint> foundKeys, List<T_FLIP_STRS_PILE_CS> found) => ResultsOf(plsifK, entityKeys, foundKeys, found);
        public int GetFlipStrsPlanByEntityK(uint plsifK, IEnumerable<uint> entityKeys, List<uint> foundKeys, List<T_FLIP_STRS_PLAN_CS> found) => ResultsOf(plsifK, entityKeys, foundKeys, found);
        public int GetGg1dByEntityK(uint plsifK, IEnumerable<uint> entityKeys, List<uint> foundKeys, List<T_GG1D_CS> found) => ResultsOf(plsifK, entityKeys, foundKeys, found);
        public int GetIntf0dByEntityK(uint plsifK, IEnumerable<uint> entityKeys, List<uint> foundKeys, List<T_INTF0D_CS> found) => ResultsOf(plsifK, entityKeys, foundKeys, found);
        public int GetIntf1dByEntityK(uint plsifK, IEnumerable<uint> entityKeys, List<uint> foundKeys, List<T_INTF1D_CS> found) => ResultsOf(plsifK, entityKeys, foundKeys, found);
        /// <summary>
        /// Same name as the getter above; C# overload resolution picks between them by the element
        /// type of found, so a List&lt;T_INTF1D_HO_CS&gt; reads the HO table.
        /// </summary>
        public int GetIntf1dByEntityK(uint plsifK, IEnumerable<uint> entityKeys, List<uint> foundKeys, List<T_INTF1D_HO_CS> found) => ResultsOf(plsifK, entityKeys, foundKeys, found);
        public int GetIntf1dSepgByEntityK(uint plsifK, IEnumerable<uint> entityKeys, List<uint> foundKeys, List<T_INTF1D_SEPG_CS> found) => ResultsOf(plsifK, entityKeys, foundKeys, found);
        public int GetIntf1dSepgByEntityK(uint plsifK, IEnumerable<uint> entityKeys, List<uint> foundKeys, List<T_INTF1D_SEPG_HO_CS> found) => ResultsOf(plsifK, entityKeys, foundKeys, found);
        public int GetLinkElgnByEntityK(uint plsifK, IEnumerable<uint> entityKeys, List<uint> foundKeys, List<T_LINK_ELGN_CS> found) => ResultsOf(plsifK, entityKeys, foundKeys, found);
        public int GetLinkForcByEntityK(uint plsifK, IEnumerable<uint> entityKeys, List<uint> foundKeys, List<T_LINK_FORC_CS> found) => ResultsOf(plsifK, entityKeys, foundKeys, found);
        public int GetLiqcaEtcPlanByEntityK(uint plsifK, IEnumerable<uint> entityKeys, List<uint> foundKeys, List<T_LIQCA_ETC_PLANE_CS> found) => ResultsOf(plsifK, entityKeys, foundKeys, found);
        public int GetLiqcaStrnBeamByEntityK(uint plsifK, IEnumerable<uint> entityKeys, List<uint> foundKeys, List<T_LIQCA_STRN_BEAM_CS> found) => ResultsOf(plsifK, entityKeys, foundKeys, found);
        public int GetLiqcaStrnJnsprByEntityK(uint plsifK, IEnumerable<uint> entityKeys, List<uint> foundKeys, List<T_LIQCA_STRN_JNSPR_CS> found) => ResultsOf(plsifK, entityKeys, foundKeys, found);
        public int GetLiqcaStrnJoinByEntityK(uint plsifK, IEnumerable<uint> entityKeys, List<uint> foundKeys, List<T_LIQCA_STRN_JOIN_CS> found) => ResultsOf(plsifK, entityKeys, foundKeys, found);
        public int GetLiqcaStrnPlanByEntityK(uint plsifK, IEnumerable<uint> entityKeys, List<uint> foundKeys, List<T_LIQCA_STRN_PLAN_CS> found) => ResultsOf(plsifK, entityKeys, foundKeys, found);
        public int GetLiqcaStrsBeamByEntityK(uint plsifK, IEnumerable<uint> entityKeys, List<uint> foundKeys, List<T_LIQCA_STRS_BEAM_CS> found) => ResultsOf(plsifK, entityKeys, foundKeys, found);
        public int GetLiqcaStrsJnsprByEntityK(uint plsifK, IEnumerable<uint> entityKeys, List<uint> foundKeys, List<T_LIQCA_STRS_JNSPR_CS> found) => ResultsOf(plsifK, entityKeys, foundKeys, found);
        public int GetLiqcaStrsJoinByEntityK(uint plsifK, IEnumerable<uint> entityKeys, List<uint> foundKeys, List<T_LIQCA_STRS_JOIN_CS> found) => ResultsOf(plsifK, entityKeys, foundKeys, found);
        public int GetLiqcaStrsPlanByEntityK(uint plsifK, IEnumerable<uint> entityKeys, List<uint> foundKeys, List<T_LIQCA_STRS_PLAN_CS> found) => ResultsOf(plsifK, entityKeys, foundKeys, found);
        public int GetNodeSepgByEntityK(uint plsifK, IEnumerable<uint> entityKeys, List<uint> foundKeys, List<T_NODE_SEPG_CS> found) => ResultsOf(plsifK, entityKeys, foundKeys, found);
        public int GetPlstrnLiqfByEntityK(uint plsifK, IEnumerable<uint> entityKeys, List<uint> foundKeys, List<T_PLSTRN_LIQF_CS> found) => ResultsOf(plsifK, entityKeys, foundKeys, found);
        public int GetPsprDispByEntityK(uint plsifK, IEnumerable<uint> entityKeys, List<uint> foundKeys, List<T_PSPR_DISP_CS> found) => ResultsOf(plsifK, entityKeys, foundKeys, found);
        public int GetPsprForcByEntityK(uint plsifK, IEnumerable<uint> entityKeys, List<uint> foundKeys, List<T_PSPR_FORC_CS> found) => ResultsOf(plsifK, entityKeys, foundKeys, found);
        public int GetReacByEntityK(uint plsifK, IEnumerable<uint> entityKeys, List<uint> foundKeys, List<T_REAC_CS> found) => ResultsOf(plsifK, entityKeys, foundKeys, found);
        public int GetSnsfByEntityK(uint plsifK, IEnumerable<uint> entityKeys, List<uint> foundKeys, List<T_SNSF_CS> found) => ResultsOf(plsifK, entityKeys, foundKeys, found);
        public int GetTrssByEntityK(uint plsifK, IEnumerable<uint> entityKeys, List<uint> foundKeys, List<T_TRSS_CS> found) => ResultsOf(plsifK, entityKeys, foundKeys, found);
        public int GetVeloByEntityK(uint plsifK, IEnumerable<uint> entityKeys, List<uint> foundKeys, List<T_VELO_CS> found) => ResultsOf(plsifK, entityKeys, foundKeys, found);
        /// <summary>
        /// From here the Plstrn getters come in pairs of one name, one for the plain record type
        /// and one for the HO type, resolved by the type of found.
        /// </summary>
        public int GetPlstrnForcByEntityK(uint plsifK, IEnumerable<uint> entityKeys, List<uint> foundKeys, List<T_PLSTRN_FORC_CS> found) => ResultsOf(plsifK, entityKeys, foundKeys, found);
        public int GetPlstrnForcByEntityK(uint plsifK, IEnumerable<uint> entityKeys, List<uint> foundKeys, List<T_PLSTRN_FORC_HO_CS> found) => ResultsOf(plsifK, entityKeys, foundKeys, found);
        public int GetPlstrnPropByEntityK(uint plsifK, IEnumerable<uint> entityKeys, List<uint> foundKeys, List<T_PLSTRN_PROP_CS> found) => ResultsOf(plsifK, entityKeys, foundKeys, found);
        public int GetPlstrnPropByEntityK(uint plsifK, IEnumerable<uint> entityKeys, List<uint> foundKeys, List<T_PLSTRN_PROP_HO_CS> found) => ResultsOf(plsifK, entityKeys, foundKeys, found);
        public int GetPlstrnPstrnByEntityK(uint plsifK, IEnumerable<uint> entityKeys, List<uint> foundKeys, List<T_PLSTRN_PSTRN_CS> found) => ResultsOf(plsifK, entityKeys, foundKeys, found);
        public int GetPlstrnPstrnByEntityK(uint plsifK, IEnumerable<uint> entityKeys, List<uint> foundKeys, List<T_PLSTRN_PSTRN_HO_CS> found) => ResultsOf(plsifK, entityKeys, foundKeys, found);
        public int GetPlstrnSafeByEntityK(uint plsifK, IEnumerable<uint> entityKeys, List<uint> foundKeys, List<T_PLSTRN_SAFE_CS> found) => ResultsOf(plsifK, entityKeys, foundKeys, found);
        public int GetPlstrnSafeByEntityK(uint plsifK, IEnumerable<uint> entityKeys, List<uint> foundKeys, List<T_PLSTRN_SAFE_HO_CS> found) => ResultsOf(plsifK, entityKeys, foundKeys, found);
        public int GetPlstrnSepgByEntityK(uint plsifK, IEnumerable<uint> entityKeys, List<uint> foundKeys, List<T_PLSTRN_SEPG_CS> found) => ResultsOf(plsifK, entityKeys, foundKeys, found);
        public int GetPlstrnSepgByEntityK(uint plsifK, IEnumerable<uint> entityKeys, List<uint> foundKeys, List<T_PLSTRN_SEPG_HO_CS> found) => ResultsOf(plsifK, entityKeys, foundKeys, found);
        public int GetPlstrnStrnByEntityK(uint plsifK, IEnumerable<uint> entityKeys, List<uint> foundKeys, List<T_PLSTRN_STRN_CS> found) => ResultsOf(plsifK, entityKeys, foundKeys, found);
        public int GetPlstrnStrnByEntityK(uint plsifK, IEnumerable<uint> entityKeys, List<uint> foundKeys, List<T_PLSTRN_STRN_HO_CS> found) => ResultsOf(plsifK, entityKeys, foundKeys, found);
        public int GetPlstrnStrsByEntityK(uint plsifK, IEnumerable<uint> entityKeys, List<uint> foundKeys, List<T_PLSTRN_STRS_CS> found) => ResultsOf(plsifK, entityKeys, foundKeys, found);
        public int GetPlstrnStrsByEntityK(uint plsifK, IEnumerable<uint> entityKeys, List<uint> foundKeys, List<T_PLSTRN_STRS_HO_CS> found) => ResultsOf(plsifK, entityKeys, foundKeys, found);
        public int GetPlstrnVPstrnByEntityK(uint plsifK, IEnumerable<uint> entityKeys, List<uint> foundKeys, List<T_PLSTRN_VPSTRN_CS> found) => ResultsOf(plsifK, entityKeys, foundKeys, found);
        public int GetPlstrnVPstrnByEntityK(uint plsifK, IEnumerable<uint> entityKeys, List<uint> foundKeys, List<T_PLSTRN_VPSTRN_HO_CS> found) => ResultsOf(plsifK, entityKeys, foundKeys, found);

        /// <summary>
        /// The eigen modes of result set <paramref name="posifK"/>, in step order: <paramref name="plsifKeys"/>[i] is
        /// the step of mode <paramref name="eigv"/>[i]. The entity list does not apply to modes.
        /// </summary>
        public int GetEigvByEntityK(uint posifK, IEnumerable<uint> entityKeys, List<uint> plsifKeys, List<T_PEIGV_CS> eigv)
        {
            // Cleared first so a result set with no steps or no modes returns 0 with empty lists.
            plsifKeys.Clear();
            eigv.Clear();
            // Keys of every step belonging to the result set; a HashSet keeps the membership test
            // in the next query constant-time. An unknown posifK gives an empty set and so no
            // modes.
            var steps = new HashSet<uint>(Tbl<T_PLSIF_CS>().Items.Where(p => p.Value.POsifK == posifK).Select(p => p.Key));
            // OrderBy is stable, so modes sharing a step key keep their table order; otherwise
            // they come out by ascending step key, not by mode number.
            foreach (var p in Tbl<T_PEIGV_CS>().Items.Where(p => steps.Contains(p.Value.nLsifK)).OrderBy(p => p.Value.nLsifK))
            {
                // Step key stored beside each mode so plsifKeys[i] belongs to eigv[i].
                plsifKeys.Add(p.Value.nLsifK);
                eigv.Add(RecordCopy.Clone(p.Value));
            }
            // Same count as plsifKeys.
            return eigv.Count;
        }

        /// <summary>
        /// The values of result <paramref name="pvtifK"/> (a step's component, e.g. a calculated result) at each
        /// entity asked for that has them: all its positions (nPosCount values) in aValue.
        /// </summary>
        public int GetPostVectByEntityK(uint pvtifK, IEnumerable<uint> entityKeys, List<uint> foundKeys, List<T_POST_VECT_ALL_CS> found)
        {
            // Cleared before any check so a missing result or null request leaves both lists
            // empty.
            foundKeys.Clear();
            found.Clear();
            // Get looks the result up by key; a missing key yields null here, handled just below.
            T_PVTIF_CS pv = Tbl<T_PVTIF_CS>().Get(pvtifK);
            // No such result, or no keys asked, gives 0.
            if (pv == null || entityKeys == null) return 0;
            // Values per entity; an nPosCount of 0 or below is treated as one value per entity, so
            // the block arithmetic below never uses a zero stride.
            int n = Math.Max(1, pv.nPosCount);
            // Distinct collapses repeated requested keys to one result each.
            foreach (uint e in entityKeys.Distinct())
            {
                // IndexOf is a linear search and returns the first position of the entity in
                // aEntityK; -1 when the entity has no values in this result.
                int index = pv.aEntityK.IndexOf(e);
                // Skips an entity whose block would run past the end of aValue: with n = 3 and
                // aValue.Count = 8, index 2 needs values 6 to 8, and (2 + 1) * 3 = 9 > 8, so it is
                // skipped, while index 1 (values 3 to 5) passes.
                if (index < 0 || (index + 1) * n > pv.aValue.Count) continue;
                // Key added in step with its record so foundKeys[i] matches found[i].
                foundKeys.Add(e);
                // GetRange(index * n, n) takes the entity's block: for n = 3 and index 1 that is
                // aValue[3], aValue[4], aValue[5]. ToArray gives the record its own array, and
                // nLsifK comes from the result so each record carries its step.
                found.Add(new T_POST_VECT_ALL_CS { nLsifK = pv.nLsifK, EntityK = e, aValue = pv.aValue.GetRange(index * n, n).ToArray() });
            }
            return found.Count;
        }

        /// <summary>FLIP solver of the results (UPFSolverCode): the document setting FlipSolver, FLIP 7.30 when not given.</summary>
        public uint GetFlipSolverVersion()
        {
            // Filled only when Enum.TryParse succeeds.
            UPFSolverCode code;
            // With no document the setting is treated as absent and the default applies.
            string s = Doc == null ? null : Doc.GetSetting("FlipSolver");
            // Enum.TryParse accepts a member name (case-sensitive in this overload) or a numeric
            // string; a numeric string parses even when it matches no named member. A missing or
            // unparsable setting gives SC_FLIP3D_730.
            return s != null && Enum.TryParse(s, out code) ? (uint)code : (uint)UPFSolverCode.SC_FLIP3D_730;
        }
    }
}
