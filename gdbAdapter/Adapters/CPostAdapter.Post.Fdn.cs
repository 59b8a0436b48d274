using System;
using System.Collections.Generic;
using System.Linq;

namespace gdbAdapter
{
    /// <summary>
    /// Foundation and pile design results called by GTS2D_post: design checks (with the verdicts worked
    /// out here), SAP checks, pile node and element results along each pile, their member maxima and head
    /// values, envelopes over the normal or earthquake cases of a foundation, and p-y curves.
    /// </summary>
    public partial class CPostAdapter
    {
        /// <summary>Key kinds of GetFPileDgnResult: the governing case of each pile among a foundation's normal or earthquake cases, or all results of an analysis case.</summary>
        public const int FdnKeyNormal = 1, FdnKeyEarthquake = 2, FdnKeyAcas = 3;

        public bool GetOcuvName(uint key, ref string name)
        {
            T_OCUV_CS d = Tbl<T_OCUV_CS>().Get(key);
            if (d == null) return false;
            name = d.strName;
            return true;
        }

        /// <summary>Result sets of the analysis cases in which the foundation named <paramref name="fdniName"/> is active.</summary>
        public int GetPOsifKeyListFdni(string fdniName, out uint[] posifKeys)
        {
            uint fdniK = Tbl<T_FDNI_CS>().FindByName(fdniName);
            posifKeys = FdniPOsifs(fdniK, 0);
            return posifKeys.Length;
        }

        /// <summary>Result sets in which foundation <paramref name="fdniK"/> is active (of load type <paramref name="loadType"/> when not 0).</summary>
        internal uint[] FdniPOsifs(uint fdniK, int loadType) =>
            Tbl<T_POSIF_CS>().Items.Where(p => fdniK != 0 && (loadType == 0 || p.Value.nLoadType == loadType)
                && (Tbl<T_ACAS_CS>().Get(p.Value.nAcasK)?.aActiveFdniK.Contains(fdniK) ?? false)).Select(p => p.Key).ToArray();

        /// <summary>
        /// Verdicts of a design check: vertical OK when the axial force is within every allowable bearing given
        /// and the settlement within the allowable; horizontal when the horizontal force is within every
        /// horizontal capacity given and the displacement within the allowable; footing when the load is within
        /// the bearings, the shear within the allowable shear and the settlement within the allowable. -1 when
        /// no capacity of the kind is given.
        /// </summary>
        private static void Check(T_FPDGN_RES_CS r)
        {
            Func<bool[], double[], double, bool> within = (flags, caps, demand) =>
                flags.Select((b, i) => !b || i >= caps.Length || Math.Abs(demand) <= caps[i]).All(ok => ok);
            bool settle = !r.bCodeSettle_max || Math.Abs(r.dCodeSettle_max) <= r.dSettle_Allow;
            double fv = r.dFx.Length > 0 ? r.dFx[0] : 0;
            r.nCheck_Vert = !r.bBearing.Any(b => b) ? -1 : within(r.bBearing, r.dBearing, fv) && settle ? 1 : 0;
            double fh = Math.Sqrt(r.dFX * r.dFX + r.dFY * r.dFY), dh = Math.Sqrt(r.dDX * r.dDX + r.dDY * r.dDY);
            r.nCheck_Hori = !r.bHoriCapa.Any(b => b) ? -1 : within(r.bHoriCapa, r.dHoriCapa, fh) && (r.dDisp_Allow <= 0 || dh <= r.dDisp_Allow) ? 1 : 0;
            r.nCheck_Foot = !r.bBearing.Any(b => b) && !r.bShear_Allow ? -1
                : within(r.bBearing, r.dBearing, fv) && (!r.bShear_Allow || Math.Abs(r.dShear) <= r.dShear_Allow) && settle ? 1 : 0;
        }

        /// <summary>
        /// Design checks: <paramref name="keyType"/> FdnKeyAcas gives every result of analysis case
        /// <paramref name="key"/>; FdnKeyNormal / FdnKeyEarthquake give, for foundation <paramref name="key"/>,
        /// each pile's governing result (largest axial force) among its normal / earthquake cases. Returns the count.
        /// </summary>
        public int GetFPileDgnResult(uint key, List<T_FPDGN_RES_CS> results, int keyType)
        {
            results.Clear();
            var rows = Tbl<T_FPDGN_RES_CS>().Items.Select(p => RecordCopy.Clone(p.Value));
            if (keyType == FdnKeyAcas)
                results.AddRange(rows.Where(r => r.nAcasK == key));
            else
            {
                var cases = new HashSet<uint>(FdniPOsifs(key, keyType).Select(k => Tbl<T_POSIF_CS>().Get(k).nAcasK));
                results.AddRange(rows.Where(r => r.nFdniK == key && cases.Contains(r.nAcasK))
                    .GroupBy(r => r.strPileName)
                    .Select(g => g.OrderByDescending(r => Math.Abs(r.dFx.Length > 0 ? r.dFx[0] : 0)).First()));
            }
            results.ForEach(Check);
            return results.Count;
        }

        public int GetSAPPileDgnResult(uint fdniK, List<T_SAPDGN_RES_CS> results)
        {
            results.Clear();
            results.AddRange(Tbl<T_SAPDGN_RES_CS>().Items.Where(p => p.Value.nFdniK == fdniK).Select(p => RecordCopy.Clone(p.Value)));
            return results.Count;
        }

        /// <summary>Node results of a pile from the top down, with their node keys.</summary>
        public int GetFPileNode(uint posifK, int pileIdx, out uint[] nodeKeys, List<T_FPND_CS> nodes)
        {
            nodes.Clear();
            nodes.AddRange(Tbl<T_FPND_CS>().Items.Where(p => p.Value.POsifK == posifK && p.Value.nPileIdx == pileIdx)
                .Select(p => RecordCopy.Clone(p.Value)).OrderBy(n => n.dPos));
            nodeKeys = nodes.Select(n => n.NodeK).ToArray();
            return nodes.Count;
        }

        /// <summary>Element results of a pile from the top down, with their element keys.</summary>
        public int GetFPileElem(uint posifK, int pileIdx, out uint[] elemKeys, List<T_FPEL_CS> elems)
        {
            elems.Clear();
            elems.AddRange(Tbl<T_FPEL_CS>().Items.Where(p => p.Value.POsifK == posifK && p.Value.nPileIdx == pileIdx)
                .Select(p => RecordCopy.Clone(p.Value)).OrderBy(e => e.dPos[0]));
            elemKeys = elems.Select(e => e.ElemK).ToArray();
            return elems.Count;
        }

        private string PileName(uint posifK, int pileIdx)
        {
            T_POSIF_CS posif = Tbl<T_POSIF_CS>().Get(posifK);
            T_ACAS_CS acas = posif == null ? null : Tbl<T_ACAS_CS>().Get(posif.nAcasK);
            T_FDNI_CS fdni = acas == null || acas.aActiveFdniK.Count == 0 ? null : Tbl<T_FDNI_CS>().Get(acas.aActiveFdniK[0]);
            return fdni != null && pileIdx < fdni.aPile.Count ? fdni.aPile[pileIdx].strName : "Pile " + (pileIdx + 1);
        }

        private List<int> Piles(uint posifK) =>
            Tbl<T_FPND_CS>().Items.Where(p => p.Value.POsifK == posifK).Select(p => p.Value.nPileIdx)
                .Concat(Tbl<T_FPEL_CS>().Items.Where(p => p.Value.POsifK == posifK).Select(p => p.Value.nPileIdx)).Distinct().OrderBy(i => i).ToList();

        /// <summary>The value of largest magnitude, sign kept.</summary>
        private static double AbsMax(IEnumerable<double> values) => values.DefaultIfEmpty(0).Aggregate((a, b) => Math.Abs(b) > Math.Abs(a) ? b : a);

        /// <summary>Member maxima of a pile (NORBEVIA_PILE_REACT order) over its nodes and both ends of its elements.</summary>
        private T_FPSM_CS MemberMax(uint posifK, int pileIdx)
        {
            uint[] keys;
            var nodes = new List<T_FPND_CS>();
            var elems = new List<T_FPEL_CS>();
            GetFPileNode(posifK, pileIdx, out keys, nodes);
            GetFPileElem(posifK, pileIdx, out keys, elems);
            var ends = elems.SelectMany(e => new[] { e.aValueUp, e.aValueLow }).ToList();
            Func<int, double> node = i => AbsMax(nodes.Select(n => n.aValue[i]));
            Func<int, double> elem = i => AbsMax(ends.Select(v => v[i]));
            var r = new T_FPSM_CS { strName = PileName(posifK, pileIdx) };
            r.aValue[(int)NORBEVIA_PILE_REACT._DX] = node(0);
            r.aValue[(int)NORBEVIA_PILE_REACT._DY] = node(1);
            r.aValue[(int)NORBEVIA_PILE_REACT._DZ] = node(2);
            r.aValue[(int)NORBEVIA_PILE_REACT._DXY] = node(3);
            r.aValue[(int)NORBEVIA_PILE_REACT._FX] = elem(0);
            r.aValue[(int)NORBEVIA_PILE_REACT._FY] = elem(1);
            r.aValue[(int)NORBEVIA_PILE_REACT._FZ] = elem(2);
            r.aValue[(int)NORBEVIA_PILE_REACT._FYZ] = elem(3);
            r.aValue[(int)NORBEVIA_PILE_REACT._MY] = elem(5);
            r.aValue[(int)NORBEVIA_PILE_REACT._MZ] = elem(6);
            r.aValue[(int)NORBEVIA_PILE_REACT._MYZ] = elem(7);
            return r;
        }

        /// <summary>Head values of a pile (NORBEVIA_PILE_R_HEAD order): its top node's displacements and the upper end forces of its top element.</summary>
        private T_FPSM_CS Head(uint posifK, int pileIdx)
        {
            uint[] keys;
            var nodes = new List<T_FPND_CS>();
            var elems = new List<T_FPEL_CS>();
            GetFPileNode(posifK, pileIdx, out keys, nodes);
            GetFPileElem(posifK, pileIdx, out keys, elems);
            double[] d = nodes.Count > 0 ? nodes[0].aValue : new double[7];
            double[] f = elems.Count > 0 ? elems[0].aValueUp : new double[8];
            var r = new T_FPSM_CS { strName = PileName(posifK, pileIdx) };
            r.aValue[(int)NORBEVIA_PILE_R_HEAD._DX] = d[0];
            r.aValue[(int)NORBEVIA_PILE_R_HEAD._DY] = d[1];
            r.aValue[(int)NORBEVIA_PILE_R_HEAD._DZ] = d[2];
            r.aValue[(int)NORBEVIA_PILE_R_HEAD._DXY] = d[3];
            r.aValue[(int)NORBEVIA_PILE_R_HEAD._FZ] = f[0];
            r.aValue[(int)NORBEVIA_PILE_R_HEAD._FX] = f[1];
            r.aValue[(int)NORBEVIA_PILE_R_HEAD._FY] = f[2];
            r.aValue[(int)NORBEVIA_PILE_R_HEAD._FXY] = f[3];
            r.aValue[(int)NORBEVIA_PILE_R_HEAD._MY] = f[5];
            r.aValue[(int)NORBEVIA_PILE_R_HEAD._MX] = f[6];
            r.aValue[(int)NORBEVIA_PILE_R_HEAD._MXY] = f[7];
            return r;
        }

        public int GetFPileMember(uint posifK, List<T_FPSM_CS> rows)
        {
            rows.Clear();
            rows.AddRange(Piles(posifK).Select(i => MemberMax(posifK, i)));
            return rows.Count;
        }

        public int GetFPileHead(uint posifK, List<T_FPSM_CS> rows)
        {
            rows.Clear();
            rows.AddRange(Piles(posifK).Select(i => Head(posifK, i)));
            return rows.Count;
        }

        /// <summary>Per pile, the value of largest magnitude of each entry over the foundation's cases of the load type.</summary>
        private int Envelope(uint fdniK, int loadType, Func<uint, int, T_FPSM_CS> row, List<T_FPSM_CS> rows)
        {
            rows.Clear();
            var all = FdniPOsifs(fdniK, loadType).SelectMany(p => Piles(p).Select(i => Tuple.Create(i, row(p, i))));
            foreach (var pile in all.GroupBy(t => t.Item1).OrderBy(g => g.Key))
            {
                var r = new T_FPSM_CS { strName = pile.First().Item2.strName };
                for (int v = 0; v < r.aValue.Length; v++) r.aValue[v] = AbsMax(pile.Select(t => t.Item2.aValue[v]));
                rows.Add(r);
            }
            return rows.Count;
        }

        public int GetFPileMemberByFdni(uint fdniK, int loadType, List<T_FPSM_CS> rows) => Envelope(fdniK, loadType, MemberMax, rows);
        public int GetFPileHeadByFdni(uint fdniK, int loadType, List<T_FPSM_CS> rows) => Envelope(fdniK, loadType, Head, rows);

        /// <summary>Points of the p-y curve of a pile node, by deflection.</summary>
        public int GetFPile_pyCurve(uint posifK, int pileIdx, uint nodeK, List<T_PYCURVE_RES_CS> points, int type)
        {
            points.Clear();
            points.AddRange(Tbl<T_PYCURVE_RES_CS>().Items.Select(p => p.Value)
                .Where(p => p.POsifK == posifK && p.nPileIdx == pileIdx && p.NodeK == nodeK && p.nType == type)
                .OrderBy(p => p.dy).Select(RecordCopy.Clone));
            return points.Count;
        }
    }
}
