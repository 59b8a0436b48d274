using System.Collections.Generic;

namespace gdbAdapter
{
    /// <summary>Analysis case: name, analysis type (D_ANAL_TYPE) and, for a time-history case, its load case.</summary>
    public class T_ACAS_CS
    {
        public string strName = "";
        public int nAnalysisType;
        public uint ThlcK;
        /// <summary>Foundations active in this case.</summary>
        public List<uint> aActiveFdniK = new List<uint>();
    }
}
