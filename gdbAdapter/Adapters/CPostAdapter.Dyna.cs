using System.Collections.Generic;
using System.Linq;

namespace gdbAdapter
{
    /// <summary>FLIP result graphs called by TortaBex.</summary>
    public partial class CPostAdapter
    {
        public bool GetPGrph(uint key, T_PGRPH_CS data) => Tbl<T_PGRPH_CS>().Get(key, data);
        public int GetPGrphKeyList(out uint[] keys) => Tbl<T_PGRPH_CS>().KeyList(out keys);
        public bool ModifyPGrph(uint key, T_PGRPH_CS data) => Tbl<T_PGRPH_CS>().Modify(key, data);

        /// <summary>Puts the curve styles of the graphs back to their defaults.</summary>
        public void ResetPGrphThgo(uint[] keys)
        {
            var d = new T_PGRPH_CS();
            foreach (uint k in keys)
                if (GetPGrph(k, d))
                {
                    d.ThgoCS = new T_THGO_CS();
                    ModifyPGrph(k, d);
                }
        }

        /// <summary>
        /// FLIP time-history (or histogram) result of a graph: <paramref name="nKind"/> 1/2 is a plot graph
        /// (PGRPH key), 3 a node output set, 4 an element output set; 5 is a result function (THRD key) of
        /// THResultGraph. The curve is the result record (T_FTHR_CS) stored for that kind and key; false when
        /// there is none.
        /// </summary>
        public bool GetFLIPTimeHistoryData(int nKind, uint key, List<double> x, List<double> y)
        {
            var row = Tbl<T_FTHR_CS>().Items.Select(p => p.Value).FirstOrDefault(r => r.nKind == nKind && r.OutK == key);
            if (row == null) return false;
            x.Clear();
            x.AddRange(row.aX);
            y.Clear();
            y.AddRange(row.aY);
            return x.Count > 0;
        }
    }
}
