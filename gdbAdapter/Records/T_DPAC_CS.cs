using System.Collections.Generic;

namespace gdbAdapter
{
    /// <summary>Drain spacing group: reference case and the cases computed with each drain spacing aValue.</summary>
    public class T_DPAC_CS
    {
        public string strName = "";
        public uint RefAcasK;
        public List<uint> aAcasK = new List<uint>();
        public List<double> aValue = new List<double>();
    }
}
