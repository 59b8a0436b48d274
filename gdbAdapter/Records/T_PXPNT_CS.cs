using System.Collections.Generic;

namespace gdbAdapter
{
    /// <summary>Check point of a 1D consolidation set at settlement location StlpK: surface settlement, degree of consolidation (%) and load at each time of the set.</summary>
    public class T_PXPNT_CS
    {
        public uint P1dcsK;
        public uint StlpK;
        public List<double> aSettle = new List<double>();
        public List<double> aCompac = new List<double>();
        public List<double> aLoad = new List<double>();
    }
}
