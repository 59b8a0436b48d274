using System.Linq;

namespace gdbAdapter
{
    /// <summary>Analysis cases, stages and stage functions called by GTS2D_adp.</summary>
    public partial class CStagAdapter
    {
        public bool GetAcas(uint key, T_ACAS_CS data) => Tbl<T_ACAS_CS>().Get(key, data);
        public int GetAcasKeyList(out uint[] keys) => Tbl<T_ACAS_CS>().KeyList(out keys);
        public bool GetStag(uint key, T_STAG_D_CS data) => Tbl<T_STAG_D_CS>().Get(key, data);
        public int GetStagKeyList(out uint[] keys) => Tbl<T_STAG_D_CS>().KeyList(out keys);
        public bool GetPaft(uint key, T_PAFT_D_CS data) => Tbl<T_PAFT_D_CS>().Get(key, data);
        public int GetPaftKeyList(out uint[] keys) => Tbl<T_PAFT_D_CS>().KeyList(out keys);
        public bool GetUlfc(uint key, T_ULFC_CS data) => Tbl<T_ULFC_CS>().Get(key, data);
        public int GetUlfcKeyList(out uint[] keys) => Tbl<T_ULFC_CS>().KeyList(out keys);

        /// <summary>True when analysis case <paramref name="acasK"/> was made by a K0 parameter analysis.</summary>
        public bool isKoacAcas(uint acasK) => Tbl<T_KOAC_CS>().Items.Any(p => p.Value.aAcasK.Contains(acasK));

        /// <summary>True when analysis case <paramref name="acasK"/> was made by a limit equilibrium parameter analysis.</summary>
        public bool isLempAcas(uint acasK) => Tbl<T_LEMP_CS>().Items.Any(p => p.Value.aAcasK.Contains(acasK));
    }
}
