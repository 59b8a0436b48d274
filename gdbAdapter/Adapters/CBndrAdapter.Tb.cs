/*
 * Gives each boundary table the same get, key-list, add, modify and delete operations, forwarded
 * to the generic record table and to helpers of the adapter base. Records tied to geometry carry
 * nObjectType and nGeomID, and their filtered key lists pick type 0 or type 1 with a given
 * geometry key; BEUN, DRNL and VBUD are filtered on ElemK instead. Single modifications first pass
 * InSet, which this class overrides: null data is refused, and so is a record whose uint BsetK
 * names no existing boundary set. The pole is one record stored under key 1.
 */
using System.Linq;

namespace gdbAdapter
{
    /// <summary>Boundary tables called by GarbeRex: boundary conditions by boundary set on nodes, elements, curves and surfaces.</summary>
    public partial class CBndrAdapter
    {
        #region BEUN

        /// <summary>
        /// The bool comes from the table's Get; GetPole below treats false as meaning no record is
        /// stored.
        /// </summary>
        public bool GetBeun(uint key, T_BEUN_CS data) => Tbl<T_BEUN_CS>().Get(key, data);
        public int GetBeunKeyList(out uint[] keys) => Tbl<T_BEUN_CS>().KeyList(out keys);
        /// <summary>
        /// Filters on the record's own ElemK field rather than on nObjectType: elemK 9 yields the
        /// key of every BEUN record whose ElemK is 9.
        /// </summary>
        public int GetBeunKeyListOnElem(uint elemK, out uint[] keys) => KeysWhere<T_BEUN_CS>(d => d.ElemK == elemK, out keys);
        /// <summary>
        /// Adds go to the base's AddRecord and AddRecords; only the Modify lines in this file call
        /// InSet directly.
        /// </summary>
        public bool AddBeun(T_BEUN_CS data, out uint key) => AddRecord(data, out key);
        public bool AddBeun(T_BEUN_CS[] data, ref uint[] keys) => AddRecords(data, ref keys);
        /// <summary>
        /// InSet runs first and &amp;&amp; stops there, so a refused record leaves the table
        /// untouched.
        /// </summary>
        public bool ModifyBeun(uint key, T_BEUN_CS data) => InSet(data) && Tbl<T_BEUN_CS>().Modify(key, data);
        /// <summary>
        /// The array form goes through ModifyRecords, not through the single overload above.
        /// </summary>
        public bool ModifyBeun(uint[] keys, T_BEUN_CS[] data) => ModifyRecords(keys, data);
        public bool DelBeun(uint key) => Tbl<T_BEUN_CS>().Del(key);
        /// <summary>
        /// Deleting several keys is a single table call with the whole array.
        /// </summary>
        public bool DelBeun(uint[] keys) => Tbl<T_BEUN_CS>().Del(keys);

        #endregion

        #region CHDP

        /// <summary>
        /// CHDP, like CHMT and TRSM, offers only the full key list, with no element or geometry
        /// filter.
        /// </summary>
        public bool GetChdp(uint key, T_CHDP_CS data) => Tbl<T_CHDP_CS>().Get(key, data);
        public int GetChdpKeyList(out uint[] keys) => Tbl<T_CHDP_CS>().KeyList(out keys);
        public bool AddChdp(T_CHDP_CS data, out uint key) => AddRecord(data, out key);
        public bool AddChdp(T_CHDP_CS[] data, ref uint[] keys) => AddRecords(data, ref keys);
        public bool ModifyChdp(uint key, T_CHDP_CS data) => InSet(data) && Tbl<T_CHDP_CS>().Modify(key, data);
        public bool ModifyChdp(uint[] keys, T_CHDP_CS[] data) => ModifyRecords(keys, data);
        public bool DelChdp(uint key) => Tbl<T_CHDP_CS>().Del(key);
        public bool DelChdp(uint[] keys) => Tbl<T_CHDP_CS>().Del(keys);

        #endregion

        #region CHMT

        public bool GetChmt(uint key, T_CHMT_CS data) => Tbl<T_CHMT_CS>().Get(key, data);
        public int GetChmtKeyList(out uint[] keys) => Tbl<T_CHMT_CS>().KeyList(out keys);
        public bool AddChmt(T_CHMT_CS data, out uint key) => AddRecord(data, out key);
        public bool AddChmt(T_CHMT_CS[] data, ref uint[] keys) => AddRecords(data, ref keys);
        public bool ModifyChmt(uint key, T_CHMT_CS data) => InSet(data) && Tbl<T_CHMT_CS>().Modify(key, data);
        public bool ModifyChmt(uint[] keys, T_CHMT_CS[] data) => ModifyRecords(keys, data);
        public bool DelChmt(uint key) => Tbl<T_CHMT_CS>().Del(key);
        public bool DelChmt(uint[] keys) => Tbl<T_CHMT_CS>().Del(keys);

        #endregion

        #region DRAN

        public bool GetDran(uint key, T_DRAN_CS data) => Tbl<T_DRAN_CS>().Get(key, data);
        public int GetDranKeyList(out uint[] keys) => Tbl<T_DRAN_CS>().KeyList(out keys);
        /// <summary>
        /// Example: records 3 (type 0, geom 7), 4 (type 1, geom 7) and 5 (type 0, geom 8) give [3]
        /// for node 7 here, and [4] from GetDranKeyListOnCurv(7).
        /// </summary>
        public int GetDranKeyListOnNode(uint geomK, out uint[] keys) => KeysWhere<T_DRAN_CS>(d => d.nObjectType == 0 && d.nGeomID == geomK, out keys);
        /// <summary>
        /// Type 1 reads nGeomID as a curve key; a record with any other type value matches neither
        /// filter.
        /// </summary>
        public int GetDranKeyListOnCurv(uint geomK, out uint[] keys) => KeysWhere<T_DRAN_CS>(d => d.nObjectType == 1 && d.nGeomID == geomK, out keys);
        public bool AddDran(T_DRAN_CS data, out uint key) => AddRecord(data, out key);
        public bool AddDran(T_DRAN_CS[] data, ref uint[] keys) => AddRecords(data, ref keys);
        public bool ModifyDran(uint key, T_DRAN_CS data) => InSet(data) && Tbl<T_DRAN_CS>().Modify(key, data);
        public bool ModifyDran(uint[] keys, T_DRAN_CS[] data) => ModifyRecords(keys, data);
        public bool DelDran(uint key) => Tbl<T_DRAN_CS>().Del(key);
        public bool DelDran(uint[] keys) => Tbl<T_DRAN_CS>().Del(keys);

        #endregion

        #region DRNL

        public bool GetDrnl(uint key, T_DRNL_CS data) => Tbl<T_DRNL_CS>().Get(key, data);
        public int GetDrnlKeyList(out uint[] keys) => Tbl<T_DRNL_CS>().KeyList(out keys);
        /// <summary>
        /// Uses the same ElemK filter as BEUN, applied to the DRNL table.
        /// </summary>
        public int GetDrnlKeyListOnElem(uint elemK, out uint[] keys) => KeysWhere<T_DRNL_CS>(d => d.ElemK == elemK, out keys);
        public bool AddDrnl(T_DRNL_CS data, out uint key) => AddRecord(data, out key);
        public bool AddDrnl(T_DRNL_CS[] data, ref uint[] keys) => AddRecords(data, ref keys);
        public bool ModifyDrnl(uint key, T_DRNL_CS data) => InSet(data) && Tbl<T_DRNL_CS>().Modify(key, data);
        public bool ModifyDrnl(uint[] keys, T_DRNL_CS[] data) => ModifyRecords(keys, data);
        public bool DelDrnl(uint key) => Tbl<T_DRNL_CS>().Del(key);
        public bool DelDrnl(uint[] keys) => Tbl<T_DRNL_CS>().Del(keys);

        #endregion

        #region IFBN

        public bool GetIfbn(uint key, T_IFBN_CS data) => Tbl<T_IFBN_CS>().Get(key, data);
        public int GetIfbnKeyList(out uint[] keys) => Tbl<T_IFBN_CS>().KeyList(out keys);
        /// <summary>
        /// The predicate is the same as the node filter of NCON; only the method name reads type 0
        /// as an element.
        /// </summary>
        public int GetIfbnKeyListOnElem(uint geomK, out uint[] keys) => KeysWhere<T_IFBN_CS>(d => d.nObjectType == 0 && d.nGeomID == geomK, out keys);
        public int GetIfbnKeyListOnCurv(uint geomK, out uint[] keys) => KeysWhere<T_IFBN_CS>(d => d.nObjectType == 1 && d.nGeomID == geomK, out keys);
        public bool AddIfbn(T_IFBN_CS data, out uint key) => AddRecord(data, out key);
        public bool AddIfbn(T_IFBN_CS[] data, ref uint[] keys) => AddRecords(data, ref keys);
        public bool ModifyIfbn(uint key, T_IFBN_CS data) => InSet(data) && Tbl<T_IFBN_CS>().Modify(key, data);
        public bool ModifyIfbn(uint[] keys, T_IFBN_CS[] data) => ModifyRecords(keys, data);
        public bool DelIfbn(uint key) => Tbl<T_IFBN_CS>().Del(key);
        public bool DelIfbn(uint[] keys) => Tbl<T_IFBN_CS>().Del(keys);

        #endregion

        #region NCON

        public bool GetNcon(uint key, T_NCON_CS data) => Tbl<T_NCON_CS>().Get(key, data);
        public int GetNconKeyList(out uint[] keys) => Tbl<T_NCON_CS>().KeyList(out keys);
        /// <summary>
        /// A node and a curve that share key 7 stay apart here, since nObjectType is tested
        /// together with nGeomID.
        /// </summary>
        public int GetNconKeyListOnNode(uint geomK, out uint[] keys) => KeysWhere<T_NCON_CS>(d => d.nObjectType == 0 && d.nGeomID == geomK, out keys);
        public int GetNconKeyListOnCurv(uint geomK, out uint[] keys) => KeysWhere<T_NCON_CS>(d => d.nObjectType == 1 && d.nGeomID == geomK, out keys);
        public bool AddNcon(T_NCON_CS data, out uint key) => AddRecord(data, out key);
        public bool AddNcon(T_NCON_CS[] data, ref uint[] keys) => AddRecords(data, ref keys);
        public bool ModifyNcon(uint key, T_NCON_CS data) => InSet(data) && Tbl<T_NCON_CS>().Modify(key, data);
        public bool ModifyNcon(uint[] keys, T_NCON_CS[] data) => ModifyRecords(keys, data);
        public bool DelNcon(uint key) => Tbl<T_NCON_CS>().Del(key);
        public bool DelNcon(uint[] keys) => Tbl<T_NCON_CS>().Del(keys);

        #endregion

        #region NDFL

        public bool GetNdfl(uint key, T_NDFL_CS data) => Tbl<T_NDFL_CS>().Get(key, data);
        public int GetNdflKeyList(out uint[] keys) => Tbl<T_NDFL_CS>().KeyList(out keys);
        public int GetNdflKeyListOnNode(uint geomK, out uint[] keys) => KeysWhere<T_NDFL_CS>(d => d.nObjectType == 0 && d.nGeomID == geomK, out keys);
        public int GetNdflKeyListOnCurv(uint geomK, out uint[] keys) => KeysWhere<T_NDFL_CS>(d => d.nObjectType == 1 && d.nGeomID == geomK, out keys);
        public bool AddNdfl(T_NDFL_CS data, out uint key) => AddRecord(data, out key);
        public bool AddNdfl(T_NDFL_CS[] data, ref uint[] keys) => AddRecords(data, ref keys);
        /// <summary>
        /// Null data fails at InSet, so the table's Modify is never reached with null.
        /// </summary>
        public bool ModifyNdfl(uint key, T_NDFL_CS data) => InSet(data) && Tbl<T_NDFL_CS>().Modify(key, data);
        public bool ModifyNdfl(uint[] keys, T_NDFL_CS[] data) => ModifyRecords(keys, data);
        public bool DelNdfl(uint key) => Tbl<T_NDFL_CS>().Del(key);
        public bool DelNdfl(uint[] keys) => Tbl<T_NDFL_CS>().Del(keys);

        #endregion

        #region NDHD

        public bool GetNdhd(uint key, T_NDHD_CS data) => Tbl<T_NDHD_CS>().Get(key, data);
        public int GetNdhdKeyList(out uint[] keys) => Tbl<T_NDHD_CS>().KeyList(out keys);
        /// <summary>
        /// Type 0 is matched with a node key and type 1 with a curve key, as in DRAN.
        /// </summary>
        public int GetNdhdKeyListOnNode(uint geomK, out uint[] keys) => KeysWhere<T_NDHD_CS>(d => d.nObjectType == 0 && d.nGeomID == geomK, out keys);
        public int GetNdhdKeyListOnCurv(uint geomK, out uint[] keys) => KeysWhere<T_NDHD_CS>(d => d.nObjectType == 1 && d.nGeomID == geomK, out keys);
        public bool AddNdhd(T_NDHD_CS data, out uint key) => AddRecord(data, out key);
        public bool AddNdhd(T_NDHD_CS[] data, ref uint[] keys) => AddRecords(data, ref keys);
        public bool ModifyNdhd(uint key, T_NDHD_CS data) => InSet(data) && Tbl<T_NDHD_CS>().Modify(key, data);
        public bool ModifyNdhd(uint[] keys, T_NDHD_CS[] data) => ModifyRecords(keys, data);
        public bool DelNdhd(uint key) => Tbl<T_NDHD_CS>().Del(key);
        public bool DelNdhd(uint[] keys) => Tbl<T_NDHD_CS>().Del(keys);

        #endregion

        #region REBN

        public bool GetRebn(uint key, T_REBN_CS data) => Tbl<T_REBN_CS>().Get(key, data);
        public int GetRebnKeyList(out uint[] keys) => Tbl<T_REBN_CS>().KeyList(out keys);
        public int GetRebnKeyListOnNode(uint geomK, out uint[] keys) => KeysWhere<T_REBN_CS>(d => d.nObjectType == 0 && d.nGeomID == geomK, out keys);
        public int GetRebnKeyListOnCurv(uint geomK, out uint[] keys) => KeysWhere<T_REBN_CS>(d => d.nObjectType == 1 && d.nGeomID == geomK, out keys);
        public bool AddRebn(T_REBN_CS data, out uint key) => AddRecord(data, out key);
        public bool AddRebn(T_REBN_CS[] data, ref uint[] keys) => AddRecords(data, ref keys);
        public bool ModifyRebn(uint key, T_REBN_CS data) => InSet(data) && Tbl<T_REBN_CS>().Modify(key, data);
        public bool ModifyRebn(uint[] keys, T_REBN_CS[] data) => ModifyRecords(keys, data);
        public bool DelRebn(uint key) => Tbl<T_REBN_CS>().Del(key);
        public bool DelRebn(uint[] keys) => Tbl<T_REBN_CS>().Del(keys);

        #endregion

        #region SFFL

        public bool GetSffl(uint key, T_SFFL_CS data) => Tbl<T_SFFL_CS>().Get(key, data);
        public int GetSfflKeyList(out uint[] keys) => Tbl<T_SFFL_CS>().KeyList(out keys);
        /// <summary>
        /// As in IFBN, type 0 is taken here as an element key.
        /// </summary>
        public int GetSfflKeyListOnElem(uint geomK, out uint[] keys) => KeysWhere<T_SFFL_CS>(d => d.nObjectType == 0 && d.nGeomID == geomK, out keys);
        public int GetSfflKeyListOnCurv(uint geomK, out uint[] keys) => KeysWhere<T_SFFL_CS>(d => d.nObjectType == 1 && d.nGeomID == geomK, out keys);
        public bool AddSffl(T_SFFL_CS data, out uint key) => AddRecord(data, out key);
        public bool AddSffl(T_SFFL_CS[] data, ref uint[] keys) => AddRecords(data, ref keys);
        public bool ModifySffl(uint key, T_SFFL_CS data) => InSet(data) && Tbl<T_SFFL_CS>().Modify(key, data);
        public bool ModifySffl(uint[] keys, T_SFFL_CS[] data) => ModifyRecords(keys, data);
        public bool DelSffl(uint key) => Tbl<T_SFFL_CS>().Del(key);
        public bool DelSffl(uint[] keys) => Tbl<T_SFFL_CS>().Del(keys);

        #endregion

        #region SPPT

        public bool GetSppt(uint key, T_SPPT_CS data) => Tbl<T_SPPT_CS>().Get(key, data);
        public int GetSpptKeyList(out uint[] keys) => Tbl<T_SPPT_CS>().KeyList(out keys);
        public int GetSpptKeyListOnNode(uint geomK, out uint[] keys) => KeysWhere<T_SPPT_CS>(d => d.nObjectType == 0 && d.nGeomID == geomK, out keys);
        public int GetSpptKeyListOnCurv(uint geomK, out uint[] keys) => KeysWhere<T_SPPT_CS>(d => d.nObjectType == 1 && d.nGeomID == geomK, out keys);
        public bool AddSppt(T_SPPT_CS data, out uint key) => AddRecord(data, out key);
        public bool AddSppt(T_SPPT_CS[] data, ref uint[] keys) => AddRecords(data, ref keys);
        public bool ModifySppt(uint key, T_SPPT_CS data) => InSet(data) && Tbl<T_SPPT_CS>().Modify(key, data);
        public bool ModifySppt(uint[] keys, T_SPPT_CS[] data) => ModifyRecords(keys, data);
        public bool DelSppt(uint key) => Tbl<T_SPPT_CS>().Del(key);
        public bool DelSppt(uint[] keys) => Tbl<T_SPPT_CS>().Del(keys);

        #endregion

        #region TRSM

        /// <summary>
        /// TRSM has no filtered key list, so callers get every key.
        /// </summary>
        public bool GetTrsm(uint key, T_TRSM_CS data) => Tbl<T_TRSM_CS>().Get(key, data);
        public int GetTrsmKeyList(out uint[] keys) => Tbl<T_TRSM_CS>().KeyList(out keys);
        public bool AddTrsm(T_TRSM_CS data, out uint key) => AddRecord(data, out key);
        public bool AddTrsm(T_TRSM_CS[] data, ref uint[] keys) => AddRecords(data, ref keys);
        public bool ModifyTrsm(uint key, T_TRSM_CS data) => InSet(data) && Tbl<T_TRSM_CS>().Modify(key, data);
        public bool ModifyTrsm(uint[] keys, T_TRSM_CS[] data) => ModifyRecords(keys, data);
        public bool DelTrsm(uint key) => Tbl<T_TRSM_CS>().Del(key);
        public bool DelTrsm(uint[] keys) => Tbl<T_TRSM_CS>().Del(keys);

        #endregion

        #region VBUD

        public bool GetVbud(uint key, T_VBUD_CS data) => Tbl<T_VBUD_CS>().Get(key, data);
        public int GetVbudKeyList(out uint[] keys) => Tbl<T_VBUD_CS>().KeyList(out keys);
        /// <summary>
        /// Uses the same ElemK filter as BEUN and DRNL.
        /// </summary>
        public int GetVbudKeyListOnElem(uint elemK, out uint[] keys) => KeysWhere<T_VBUD_CS>(d => d.ElemK == elemK, out keys);
        public bool AddVbud(T_VBUD_CS data, out uint key) => AddRecord(data, out key);
        public bool AddVbud(T_VBUD_CS[] data, ref uint[] keys) => AddRecords(data, ref keys);
        public bool ModifyVbud(uint key, T_VBUD_CS data) => InSet(data) && Tbl<T_VBUD_CS>().Modify(key, data);
        public bool ModifyVbud(uint[] keys, T_VBUD_CS[] data) => ModifyRecords(keys, data);
        public bool DelVbud(uint key) => Tbl<T_VBUD_CS>().Del(key);
        public bool DelVbud(uint[] keys) => Tbl<T_VBUD_CS>().Del(keys);

        #endregion

        #region pole of the infinite boundaries

        /// <summary>The pole (one record, key 1); the default (automatic, at the origin) when none is stored.</summary>
        public bool GetPole(T_POLE_CS data)
        {
            // A null record returns false before the table is read.
            if (data == null) return false;
            // When key 1 is missing, RecordCopy.Copy puts the values of a new T_POLE_CS into the
            // caller's record.
            if (!Tbl<T_POLE_CS>().Get(1, data)) RecordCopy.Copy(new T_POLE_CS(), data);
            // Returns true for any non-null record, whether it was stored or filled with the
            // default.
            return true;
        }

        /// <summary>
        /// Keeps the pole under key 1: the first save adds it and later saves modify it; null data
        /// returns false without touching the table.
        /// </summary>
        public bool ModifyPole(T_POLE_CS data) =>
            data != null && (Tbl<T_POLE_CS>().Exist(1) ? Tbl<T_POLE_CS>().Modify(1, data) : Tbl<T_POLE_CS>().Add(1, data));

        #endregion

        /// <summary>A record of a boundary set (BsetK) is refused while that set does not exist.</summary>
        protected override bool InSet(object data) => data != null && (!(RecordCopy.GetMember(data, "BsetK") is uint k) || Tbl<T_BSET_CS>().Exist(k));
    }
}
