/*
 * Exposes typed get, key-list, add, modify and delete calls for the load record tables of
 * CLoadAdapter. Each call is a one-line forward, either to the generic table returned by Tbl<T>()
 * or to the shared helpers AddRecord, AddRecords, ModifyRecords and KeysWhere. Every region offers
 * the same eight calls, and most add lookups that pick records by object type code and geometry
 * key, or by element key alone. Single-key modify first asks InSet, overridden at the end of the
 * class, whether the record is acceptable. InSet refuses null, accepts a record with no uint LsetK
 * member, and otherwise requires that the T_LSET_CS table holds that key.
 */
using System.Linq;

namespace gdbAdapter
{
    /// <summary>Load tables called by GarbeRex: loads by load set on nodes, elements, curves and surfaces.</summary>
    public partial class CLoadAdapter
    {
        #region CSLD

        /// <summary>
        /// Get takes a record instance made by the caller and returns only a bool; the key selects
        /// the T_CSLD_CS row.
        /// </summary>
        public bool GetCsld(uint key, T_CSLD_CS data) => Tbl<T_CSLD_CS>().Get(key, data);
        public int GetCsldKeyList(out uint[] keys) => Tbl<T_CSLD_CS>().KeyList(out keys);
        /// <summary>
        /// The single Add hands the new key back through out, while the array form takes keys by
        /// ref, so AddRecords may hand back a different array than the one passed in.
        /// </summary>
        public bool AddCsld(T_CSLD_CS data, out uint key) => AddRecord(data, out key);
        public bool AddCsld(T_CSLD_CS[] data, ref uint[] keys) => AddRecords(data, ref keys);
        /// <summary>
        /// The &amp;&amp; short-circuits, so the table's Modify is not called when InSet refuses.
        /// For example, a record whose LsetK is 3 while no set 3 exists makes ModifyCsld return
        /// false, and the call never reaches the T_CSLD_CS table.
        /// </summary>
        public bool ModifyCsld(uint key, T_CSLD_CS data) => InSet(data) && Tbl<T_CSLD_CS>().Modify(key, data);
        /// <summary>
        /// The batch form goes through ModifyRecords instead of the InSet &amp;&amp; Modify pair
        /// written out on the single form above.
        /// </summary>
        public bool ModifyCsld(uint[] keys, T_CSLD_CS[] data) => ModifyRecords(keys, data);
        /// <summary>
        /// Delete goes straight to the table with no InSet check, so a record can be deleted
        /// whatever its LsetK holds.
        /// </summary>
        public bool DelCsld(uint key) => Tbl<T_CSLD_CS>().Del(key);
        public bool DelCsld(uint[] keys) => Tbl<T_CSLD_CS>().Del(keys);

        #endregion

        #region CVLD

        public bool GetCvld(uint key, T_CVLD_CS data) => Tbl<T_CVLD_CS>().Get(key, data);
        /// <summary>
        /// CVLD has no geometry lookup here, so the full key list is the way to enumerate its
        /// records.
        /// </summary>
        public int GetCvldKeyList(out uint[] keys) => Tbl<T_CVLD_CS>().KeyList(out keys);
        public bool AddCvld(T_CVLD_CS data, out uint key) => AddRecord(data, out key);
        public bool AddCvld(T_CVLD_CS[] data, ref uint[] keys) => AddRecords(data, ref keys);
        /// <summary>
        /// Modify is guarded by the same load-set check as ModifyCsld.
        /// </summary>
        public bool ModifyCvld(uint key, T_CVLD_CS data) => InSet(data) && Tbl<T_CVLD_CS>().Modify(key, data);
        public bool ModifyCvld(uint[] keys, T_CVLD_CS[] data) => ModifyRecords(keys, data);
        public bool DelCvld(uint key) => Tbl<T_CVLD_CS>().Del(key);
        public bool DelCvld(uint[] keys) => Tbl<T_CVLD_CS>().Del(keys);

        #endregion

        #region ELTP

        public bool GetEltp(uint key, T_ELTP_CS data) => Tbl<T_ELTP_CS>().Get(key, data);
        public int GetEltpKeyList(out uint[] keys) => Tbl<T_ELTP_CS>().KeyList(out keys);
        /// <summary>
        /// KeysWhere keeps records whose nObjectType and nGeomID both match. The three ELTP lookups
        /// differ only in the code they test (0, 1 or 2), so a record with code 1 and the same
        /// geometry key is not returned by this one.
        /// </summary>
        public int GetEltpKeyListOnElem(uint geomK, out uint[] keys) => KeysWhere<T_ELTP_CS>(d => d.nObjectType == 0 && d.nGeomID == geomK, out keys);
        public int GetEltpKeyListOnCurv(uint geomK, out uint[] keys) => KeysWhere<T_ELTP_CS>(d => d.nObjectType == 1 && d.nGeomID == geomK, out keys);
        public int GetEltpKeyListOnSurf(uint geomK, out uint[] keys) => KeysWhere<T_ELTP_CS>(d => d.nObjectType == 2 && d.nGeomID == geomK, out keys);
        public bool AddEltp(T_ELTP_CS data, out uint key) => AddRecord(data, out key);
        public bool AddEltp(T_ELTP_CS[] data, ref uint[] keys) => AddRecords(data, ref keys);
        public bool ModifyEltp(uint key, T_ELTP_CS data) => InSet(data) && Tbl<T_ELTP_CS>().Modify(key, data);
        public bool ModifyEltp(uint[] keys, T_ELTP_CS[] data) => ModifyRecords(keys, data);
        /// <summary>
        /// The array overload passes all keys to the table's Del in one call.
        /// </summary>
        public bool DelEltp(uint key) => Tbl<T_ELTP_CS>().Del(key);
        public bool DelEltp(uint[] keys) => Tbl<T_ELTP_CS>().Del(keys);

        #endregion

        #region FNDFL

        public bool GetFNdfl(uint key, T_FNDFL_CS data) => Tbl<T_FNDFL_CS>().Get(key, data);
        public int GetFNdflKeyList(out uint[] keys) => Tbl<T_FNDFL_CS>().KeyList(out keys);
        /// <summary>
        /// FNDFL offers lookups for codes 0 and 1 only. Its code-0 lookup is named OnNode while the
        /// ELTP one is named OnElem, yet both test nObjectType == 0.
        /// </summary>
        public int GetFNdflKeyListOnNode(uint geomK, out uint[] keys) => KeysWhere<T_FNDFL_CS>(d => d.nObjectType == 0 && d.nGeomID == geomK, out keys);
        public int GetFNdflKeyListOnCurv(uint geomK, out uint[] keys) => KeysWhere<T_FNDFL_CS>(d => d.nObjectType == 1 && d.nGeomID == geomK, out keys);
        public bool AddFNdfl(T_FNDFL_CS data, out uint key) => AddRecord(data, out key);
        public bool AddFNdfl(T_FNDFL_CS[] data, ref uint[] keys) => AddRecords(data, ref keys);
        /// <summary>
        /// A null FNDFL record makes InSet return false, so this returns false without touching the
        /// table.
        /// </summary>
        public bool ModifyFNdfl(uint key, T_FNDFL_CS data) => InSet(data) && Tbl<T_FNDFL_CS>().Modify(key, data);
        public bool ModifyFNdfl(uint[] keys, T_FNDFL_CS[] data) => ModifyRecords(keys, data);
        public bool DelFNdfl(uint key) => Tbl<T_FNDFL_CS>().Del(key);
        public bool DelFNdfl(uint[] keys) => Tbl<T_FNDFL_CS>().Del(keys);

        #endregion

        #region FSFFL

        public bool GetFSffl(uint key, T_FSFFL_CS data) => Tbl<T_FSFFL_CS>().Get(key, data);
        public int GetFSfflKeyList(out uint[] keys) => Tbl<T_FSFFL_CS>().KeyList(out keys);
        /// <summary>
        /// FSFFL, like FNDFL, filters on codes 0 and 1 only, and both fields must match geomK and
        /// the code.
        /// </summary>
        public int GetFSfflKeyListOnElem(uint geomK, out uint[] keys) => KeysWhere<T_FSFFL_CS>(d => d.nObjectType == 0 && d.nGeomID == geomK, out keys);
        public int GetFSfflKeyListOnCurv(uint geomK, out uint[] keys) => KeysWhere<T_FSFFL_CS>(d => d.nObjectType == 1 && d.nGeomID == geomK, out keys);
        public bool AddFSffl(T_FSFFL_CS data, out uint key) => AddRecord(data, out key);
        public bool AddFSffl(T_FSFFL_CS[] data, ref uint[] keys) => AddRecords(data, ref keys);
        /// <summary>
        /// Single-key modify keeps the load-set guard, while the batch overload below relies on
        /// ModifyRecords.
        /// </summary>
        public bool ModifyFSffl(uint key, T_FSFFL_CS data) => InSet(data) && Tbl<T_FSFFL_CS>().Modify(key, data);
        public bool ModifyFSffl(uint[] keys, T_FSFFL_CS[] data) => ModifyRecords(keys, data);
        public bool DelFSffl(uint key) => Tbl<T_FSFFL_CS>().Del(key);
        public bool DelFSffl(uint[] keys) => Tbl<T_FSFFL_CS>().Del(keys);

        #endregion

        #region FPRS

        public bool GetFprs(uint key, T_FPRS_CS data) => Tbl<T_FPRS_CS>().Get(key, data);
        public int GetFprsKeyList(out uint[] keys) => Tbl<T_FPRS_CS>().KeyList(out keys);
        /// <summary>
        /// FPRS lookups follow the same two-code pattern as FSFFL; a record with code 2 appears in
        /// neither.
        /// </summary>
        public int GetFprsKeyListOnElem(uint geomK, out uint[] keys) => KeysWhere<T_FPRS_CS>(d => d.nObjectType == 0 && d.nGeomID == geomK, out keys);
        public int GetFprsKeyListOnCurv(uint geomK, out uint[] keys) => KeysWhere<T_FPRS_CS>(d => d.nObjectType == 1 && d.nGeomID == geomK, out keys);
        public bool AddFprs(T_FPRS_CS data, out uint key) => AddRecord(data, out key);
        public bool AddFprs(T_FPRS_CS[] data, ref uint[] keys) => AddRecords(data, ref keys);
        public bool ModifyFprs(uint key, T_FPRS_CS data) => InSet(data) && Tbl<T_FPRS_CS>().Modify(key, data);
        public bool ModifyFprs(uint[] keys, T_FPRS_CS[] data) => ModifyRecords(keys, data);
        public bool DelFprs(uint key) => Tbl<T_FPRS_CS>().Del(key);
        /// <summary>
        /// Batch delete is not filtered by load set either.
        /// </summary>
        public bool DelFprs(uint[] keys) => Tbl<T_FPRS_CS>().Del(keys);

        #endregion

        #region INST

        public bool GetInst(uint key, T_INST_CS data) => Tbl<T_INST_CS>().Get(key, data);
        public int GetInstKeyList(out uint[] keys) => Tbl<T_INST_CS>().KeyList(out keys);
        /// <summary>
        /// INST lookups filter on ElemK alone, with no object type code, so every INST record
        /// carrying that element key matches.
        /// </summary>
        public int GetInstKeyListOnElem(uint elemK, out uint[] keys) => KeysWhere<T_INST_CS>(d => d.ElemK == elemK, out keys);
        public bool AddInst(T_INST_CS data, out uint key) => AddRecord(data, out key);
        public bool AddInst(T_INST_CS[] data, ref uint[] keys) => AddRecords(data, ref keys);
        /// <summary>
        /// InSet reads LsetK by name through RecordCopy.GetMember. If that member is missing or
        /// does not yield a uint, the check passes for any non-null record.
        /// </summary>
        public bool ModifyInst(uint key, T_INST_CS data) => InSet(data) && Tbl<T_INST_CS>().Modify(key, data);
        public bool ModifyInst(uint[] keys, T_INST_CS[] data) => ModifyRecords(keys, data);
        public bool DelInst(uint key) => Tbl<T_INST_CS>().Del(key);
        public bool DelInst(uint[] keys) => Tbl<T_INST_CS>().Del(keys);

        #endregion

        #region LBLD

        public bool GetLbld(uint key, T_LBLD_CS data) => Tbl<T_LBLD_CS>().Get(key, data);
        public int GetLbldKeyList(out uint[] keys) => Tbl<T_LBLD_CS>().KeyList(out keys);
        /// <summary>
        /// LBLD uses the same element-key filter as INST.
        /// </summary>
        public int GetLbldKeyListOnElem(uint elemK, out uint[] keys) => KeysWhere<T_LBLD_CS>(d => d.ElemK == elemK, out keys);
        public bool AddLbld(T_LBLD_CS data, out uint key) => AddRecord(data, out key);
        public bool AddLbld(T_LBLD_CS[] data, ref uint[] keys) => AddRecords(data, ref keys);
        /// <summary>
        /// Same load-set guard as the other single-key modifies.
        /// </summary>
        public bool ModifyLbld(uint key, T_LBLD_CS data) => InSet(data) && Tbl<T_LBLD_CS>().Modify(key, data);
        public bool ModifyLbld(uint[] keys, T_LBLD_CS[] data) => ModifyRecords(keys, data);
        public bool DelLbld(uint key) => Tbl<T_LBLD_CS>().Del(key);
        public bool DelLbld(uint[] keys) => Tbl<T_LBLD_CS>().Del(keys);

        #endregion

        #region LINS

        public bool GetLins(uint key, T_LINS_CS data) => Tbl<T_LINS_CS>().Get(key, data);
        public int GetLinsKeyList(out uint[] keys) => Tbl<T_LINS_CS>().KeyList(out keys);
        /// <summary>
        /// LINS also filters by ElemK only, like INST and LBLD.
        /// </summary>
        public int GetLinsKeyListOnElem(uint elemK, out uint[] keys) => KeysWhere<T_LINS_CS>(d => d.ElemK == elemK, out keys);
        public bool AddLins(T_LINS_CS data, out uint key) => AddRecord(data, out key);
        public bool AddLins(T_LINS_CS[] data, ref uint[] keys) => AddRecords(data, ref keys);
        public bool ModifyLins(uint key, T_LINS_CS data) => InSet(data) && Tbl<T_LINS_CS>().Modify(key, data);
        public bool ModifyLins(uint[] keys, T_LINS_CS[] data) => ModifyRecords(keys, data);
        public bool DelLins(uint key) => Tbl<T_LINS_CS>().Del(key);
        public bool DelLins(uint[] keys) => Tbl<T_LINS_CS>().Del(keys);

        #endregion

        #region NDTP

        public bool GetNdtp(uint key, T_NDTP_CS data) => Tbl<T_NDTP_CS>().Get(key, data);
        public int GetNdtpKeyList(out uint[] keys) => Tbl<T_NDTP_CS>().KeyList(out keys);
        /// <summary>
        /// NDTP provides all three codes (0, 1 and 2). A record is found only by the lookup whose
        /// code equals its nObjectType.
        /// </summary>
        public int GetNdtpKeyListOnNode(uint geomK, out uint[] keys) => KeysWhere<T_NDTP_CS>(d => d.nObjectType == 0 && d.nGeomID == geomK, out keys);
        public int GetNdtpKeyListOnCurv(uint geomK, out uint[] keys) => KeysWhere<T_NDTP_CS>(d => d.nObjectType == 1 && d.nGeomID == geomK, out keys);
        public int GetNdtpKeyListOnSurf(uint geomK, out uint[] keys) => KeysWhere<T_NDTP_CS>(d => d.nObjectType == 2 && d.nGeomID == geomK, out keys);
        public bool AddNdtp(T_NDTP_CS data, out uint key) => AddRecord(data, out key);
        public bool AddNdtp(T_NDTP_CS[] data, ref uint[] keys) => AddRecords(data, ref keys);
        /// <summary>
        /// Returns false on a null record or an unknown load set; otherwise the result is that of
        /// the table's Modify.
        /// </summary>
        public bool ModifyNdtp(uint key, T_NDTP_CS data) => InSet(data) && Tbl<T_NDTP_CS>().Modify(key, data);
        public bool ModifyNdtp(uint[] keys, T_NDTP_CS[] data) => ModifyRecords(keys, data);
        public bool DelNdtp(uint key) => Tbl<T_NDTP_CS>().Del(key);
        public bool DelNdtp(uint[] keys) => Tbl<T_NDTP_CS>().Del(keys);

        #endregion

        #region NMAS

        public bool GetNmas(uint key, T_NMAS_CS data) => Tbl<T_NMAS_CS>().Get(key, data);
        public int GetNmasKeyList(out uint[] keys) => Tbl<T_NMAS_CS>().KeyList(out keys);
        /// <summary>
        /// NMAS mirrors NDTP: three lookups, each pairing one object type code with the geometry
        /// key.
        /// </summary>
        public int GetNmasKeyListOnNode(uint geomK, out uint[] keys) => KeysWhere<T_NMAS_CS>(d => d.nObjectType == 0 && d.nGeomID == geomK, out keys);
        public int GetNmasKeyListOnCurv(uint geomK, out uint[] keys) => KeysWhere<T_NMAS_CS>(d => d.nObjectType == 1 && d.nGeomID == geomK, out keys);
        public int GetNmasKeyListOnSurf(uint geomK, out uint[] keys) => KeysWhere<T_NMAS_CS>(d => d.nObjectType == 2 && d.nGeomID == geomK, out keys);
        public bool AddNmas(T_NMAS_CS data, out uint key) => AddRecord(data, out key);
        public bool AddNmas(T_NMAS_CS[] data, ref uint[] keys) => AddRecords(data, ref keys);
        /// <summary>
        /// Same guard; the T_LSET_CS table must hold the record's LsetK before the change is
        /// written.
        /// </summary>
        public bool ModifyNmas(uint key, T_NMAS_CS data) => InSet(data) && Tbl<T_NMAS_CS>().Modify(key, data);
        public bool ModifyNmas(uint[] keys, T_NMAS_CS[] data) => ModifyRecords(keys, data);
        public bool DelNmas(uint key) => Tbl<T_NMAS_CS>().Del(key);
        public bool DelNmas(uint[] keys) => Tbl<T_NMAS_CS>().Del(keys);

        #endregion

        #region PDIS

        public bool GetPdis(uint key, T_PDIS_CS data) => Tbl<T_PDIS_CS>().Get(key, data);
        public int GetPdisKeyList(out uint[] keys) => Tbl<T_PDIS_CS>().KeyList(out keys);
        /// <summary>
        /// PDIS has only codes 0 and 1, so no lookup of this region tests code 2.
        /// </summary>
        public int GetPdisKeyListOnNode(uint geomK, out uint[] keys) => KeysWhere<T_PDIS_CS>(d => d.nObjectType == 0 && d.nGeomID == geomK, out keys);
        public int GetPdisKeyListOnCurv(uint geomK, out uint[] keys) => KeysWhere<T_PDIS_CS>(d => d.nObjectType == 1 && d.nGeomID == geomK, out keys);
        public bool AddPdis(T_PDIS_CS data, out uint key) => AddRecord(data, out key);
        public bool AddPdis(T_PDIS_CS[] data, ref uint[] keys) => AddRecords(data, ref keys);
        /// <summary>
        /// Guarded single modify as in the other regions.
        /// </summary>
        public bool ModifyPdis(uint key, T_PDIS_CS data) => InSet(data) && Tbl<T_PDIS_CS>().Modify(key, data);
        public bool ModifyPdis(uint[] keys, T_PDIS_CS[] data) => ModifyRecords(keys, data);
        public bool DelPdis(uint key) => Tbl<T_PDIS_CS>().Del(key);
        public bool DelPdis(uint[] keys) => Tbl<T_PDIS_CS>().Del(keys);

        #endregion

        #region PNLD

        public bool GetPnld(uint key, T_PNLD_CS data) => Tbl<T_PNLD_CS>().Get(key, data);
        public int GetPnldKeyList(out uint[] keys) => Tbl<T_PNLD_CS>().KeyList(out keys);
        /// <summary>
        /// PNLD matches PDIS: two geometry lookups, for codes 0 and 1.
        /// </summary>
        public int GetPnldKeyListOnNode(uint geomK, out uint[] keys) => KeysWhere<T_PNLD_CS>(d => d.nObjectType == 0 && d.nGeomID == geomK, out keys);
        public int GetPnldKeyListOnCurv(uint geomK, out uint[] keys) => KeysWhere<T_PNLD_CS>(d => d.nObjectType == 1 && d.nGeomID == geomK, out keys);
        public bool AddPnld(T_PNLD_CS data, out uint key) => AddRecord(data, out key);
        public bool AddPnld(T_PNLD_CS[] data, ref uint[] keys) => AddRecords(data, ref keys);
        /// <summary>
        /// InSet runs before Modify, so a record whose load set is absent is refused before the
        /// table sees it.
        /// </summary>
        public bool ModifyPnld(uint key, T_PNLD_CS data) => InSet(data) && Tbl<T_PNLD_CS>().Modify(key, data);
        public bool ModifyPnld(uint[] keys, T_PNLD_CS[] data) => ModifyRecords(keys, data);
        public bool DelPnld(uint key) => Tbl<T_PNLD_CS>().Del(key);
        public bool DelPnld(uint[] keys) => Tbl<T_PNLD_CS>().Del(keys);

        #endregion

        #region PRES

        public bool GetPres(uint key, T_PRES_CS data) => Tbl<T_PRES_CS>().Get(key, data);
        public int GetPresKeyList(out uint[] keys) => Tbl<T_PRES_CS>().KeyList(out keys);
        /// <summary>
        /// PRES offers codes 0 and 1. The OnElem lookup tests code 0, the same code the OnNode
        /// lookups test in other regions.
        /// </summary>
        public int GetPresKeyListOnElem(uint geomK, out uint[] keys) => KeysWhere<T_PRES_CS>(d => d.nObjectType == 0 && d.nGeomID == geomK, out keys);
        public int GetPresKeyListOnCurv(uint geomK, out uint[] keys) => KeysWhere<T_PRES_CS>(d => d.nObjectType == 1 && d.nGeomID == geomK, out keys);
        public bool AddPres(T_PRES_CS data, out uint key) => AddRecord(data, out key);
        public bool AddPres(T_PRES_CS[] data, ref uint[] keys) => AddRecords(data, ref keys);
        /// <summary>
        /// Single-key modify is guarded; the array overload below goes through ModifyRecords.
        /// </summary>
        public bool ModifyPres(uint key, T_PRES_CS data) => InSet(data) && Tbl<T_PRES_CS>().Modify(key, data);
        public bool ModifyPres(uint[] keys, T_PRES_CS[] data) => ModifyRecords(keys, data);
        public bool DelPres(uint key) => Tbl<T_PRES_CS>().Del(key);
        public bool DelPres(uint[] keys) => Tbl<T_PRES_CS>().Del(keys);

        #endregion

        #region PRST

        public bool GetPrst(uint key, T_PRST_CS data) => Tbl<T_PRST_CS>().Get(key, data);
        public int GetPrstKeyList(out uint[] keys) => Tbl<T_PRST_CS>().KeyList(out keys);
        /// <summary>
        /// PRST is one of the three regions, with ELTP, NDTP and NMAS, that also tests code 2.
        /// </summary>
        public int GetPrstKeyListOnElem(uint geomK, out uint[] keys) => KeysWhere<T_PRST_CS>(d => d.nObjectType == 0 && d.nGeomID == geomK, out keys);
        public int GetPrstKeyListOnCurv(uint geomK, out uint[] keys) => KeysWhere<T_PRST_CS>(d => d.nObjectType == 1 && d.nGeomID == geomK, out keys);
        public int GetPrstKeyListOnSurf(uint geomK, out uint[] keys) => KeysWhere<T_PRST_CS>(d => d.nObjectType == 2 && d.nGeomID == geomK, out keys);
        public bool AddPrst(T_PRST_CS data, out uint key) => AddRecord(data, out key);
        public bool AddPrst(T_PRST_CS[] data, ref uint[] keys) => AddRecords(data, ref keys);
        /// <summary>
        /// The same short-circuit applies: a refused record leaves the PRST table unaltered by this
        /// call.
        /// </summary>
        public bool ModifyPrst(uint key, T_PRST_CS data) => InSet(data) && Tbl<T_PRST_CS>().Modify(key, data);
        public bool ModifyPrst(uint[] keys, T_PRST_CS[] data) => ModifyRecords(keys, data);
        public bool DelPrst(uint key) => Tbl<T_PRST_CS>().Del(key);
        public bool DelPrst(uint[] keys) => Tbl<T_PRST_CS>().Del(keys);

        #endregion

        #region SOLD

        public bool GetSold(uint key, T_SOLD_CS data) => Tbl<T_SOLD_CS>().Get(key, data);
        /// <summary>
        /// SOLD, like CSLD and CVLD, has no filtered lookup; callers that need a subset must filter
        /// the full key list themselves.
        /// </summary>
        public int GetSoldKeyList(out uint[] keys) => Tbl<T_SOLD_CS>().KeyList(out keys);
        public bool AddSold(T_SOLD_CS data, out uint key) => AddRecord(data, out key);
        public bool AddSold(T_SOLD_CS[] data, ref uint[] keys) => AddRecords(data, ref keys);
        /// <summary>
        /// Guarded by InSet like every single-key modify in this class.
        /// </summary>
        public bool ModifySold(uint key, T_SOLD_CS data) => InSet(data) && Tbl<T_SOLD_CS>().Modify(key, data);
        public bool ModifySold(uint[] keys, T_SOLD_CS[] data) => ModifyRecords(keys, data);
        public bool DelSold(uint key) => Tbl<T_SOLD_CS>().Del(key);
        public bool DelSold(uint[] keys) => Tbl<T_SOLD_CS>().Del(keys);

        #endregion

        #region TPGR

        public bool GetTpgr(uint key, T_TPGR_CS data) => Tbl<T_TPGR_CS>().Get(key, data);
        public int GetTpgrKeyList(out uint[] keys) => Tbl<T_TPGR_CS>().KeyList(out keys);
        /// <summary>
        /// TPGR filters on codes 0 and 1 with the geometry key, like PRES.
        /// </summary>
        public int GetTpgrKeyListOnElem(uint geomK, out uint[] keys) => KeysWhere<T_TPGR_CS>(d => d.nObjectType == 0 && d.nGeomID == geomK, out keys);
        public int GetTpgrKeyListOnCurv(uint geomK, out uint[] keys) => KeysWhere<T_TPGR_CS>(d => d.nObjectType == 1 && d.nGeomID == geomK, out keys);
        public bool AddTpgr(T_TPGR_CS data, out uint key) => AddRecord(data, out key);
        public bool AddTpgr(T_TPGR_CS[] data, ref uint[] keys) => AddRecords(data, ref keys);
        /// <summary>
        /// The last guarded modify. The InSet override that follows is the one used by all of them.
        /// </summary>
        public bool ModifyTpgr(uint key, T_TPGR_CS data) => InSet(data) && Tbl<T_TPGR_CS>().Modify(key, data);
        public bool ModifyTpgr(uint[] keys, T_TPGR_CS[] data) => ModifyRecords(keys, data);
        public bool DelTpgr(uint key) => Tbl<T_TPGR_CS>().Del(key);
        /// <summary>
        /// Batch delete, unguarded like every delete in this class.
        /// </summary>
        public bool DelTpgr(uint[] keys) => Tbl<T_TPGR_CS>().Del(keys);

        #endregion

        /// <summary>A record of a load set (LsetK) is refused while that set does not exist.</summary>
        protected override bool InSet(object data) => data != null && (!(RecordCopy.GetMember(data, "LsetK") is uint k) || Tbl<T_LSET_CS>().Exist(k));
    }
}
